/*
 * ID is the key by convention; the context maps PRG1 onto the column PRG, so the property name and
 * the column name differ.
 */
using System;

namespace FenneLia.Model
{
    public class Prg
    {
        public int ID { get; set; }
        public string PRG1 { get; set; }
        public string Naziv { get; set; }
        public int OVL { get; set; }
        public string Opis { get; set; }
        public int SysUser { get; set; }
        public DateTime SysTime { get; set; }
        public byte[] SysVer { get; set; }
    }
}
