/*
 * Keyed by VS, IDDoc and Rb together, so each VS and IDDoc pair may hold many rows told apart by
 * Rb.
 */
using System;

namespace FenneLia.Model
{
    public class PorukaDoc
    {
        public int VS { get; set; }
        public int IDDoc { get; set; }
        public int Rb { get; set; }
        public string Tekst { get; set; }
        public int SysUser { get; set; }
        public DateTime SysTime { get; set; }
        public byte[] SysVer { get; set; }
    }
}
