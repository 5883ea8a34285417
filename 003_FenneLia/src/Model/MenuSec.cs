/*
 * Holds a Data string with SysTime, SysUser and SysVer; it has no ID.
 */
using System;

namespace FenneLia.Model
{
    public class MenuSec
    {
        public string Data { get; set; }
        public System.DateTime SysTime { get; set; }
        public int SysUser { get; set; }
        public byte[] SysVer { get; set; }
    }
}
