/*
 * Keyed by the string ID, which EF never generates, so each new row needs a unique ID set before
 * saving.
 */
using System;

namespace FenneLia.Model
{
    public class Opc
    {
        public string ID { get; set; }
        public string Val { get; set; }
        public string Def { get; set; }
        public int SYSPOS { get; set; }
        public DateTime SysTime { get; set; }
        public int SysUser { get; set; }
        public byte[] SysVer { get; set; }

    }
}
