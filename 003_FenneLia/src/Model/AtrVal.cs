/*
 * Holds one Name and Value pair linked through TIPATR and IDMaster, with Sort, Column and
 * ImportSpec extras and the Sys fields; every member is settable and carries no logic.
 */
using System;

namespace FenneLia.Model
{
    public class AtrVal
    {
        public int ID { get; set; }
        public int TIPATR { get; set; }
        public int IDMaster { get; set; }
        public string Name { get; set; }
        public string Value { get; set; }
        public int Sort { get; set; }
        public int SysUser { get; set; }
        public System.DateTime SysTime { get; set; }
        public byte[] SysVer { get; set; }
        public int Column { get; set; }
        public string ImportSpec { get; set; }
    }
}
