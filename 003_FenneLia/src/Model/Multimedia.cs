/*
 * Plain row of the Multimedia table with no relationships mapped in the context; ID becomes its
 * identity key by convention, and SysVer its row version.
 */
using System;

namespace FenneLia.Model
{
    public class Multimedia
    {
        public int ID { get; set; }
        public int TIPMULTI { get; set; }
        public int IDMaster { get; set; }
        public string Path { get; set; }
        public string Desc { get; set; }
        public string Reserved { get; set; }
        public int Sort { get; set; }
        public int Column { get; set; }
        public int SysUser { get; set; }
        public DateTime SysTime { get; set; }
        public byte[] SysVer { get; set; }
    }
}
