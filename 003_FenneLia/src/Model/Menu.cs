/*
 * Holds Order and Level ints, TreeCaption, FastRun, Desc and PicName strings, PrgCode, PrgName and
 * PrgDesc, and GetAuth, MenuKind and DefaultMenuKind ints; it has SysTime but no SysUser.
 */
using System;

namespace FenneLia.Model
{
    public class Menu
    {
        public int ID { get; set; }
        public int Order { get; set; }
        public int Level { get; set; }
        public string TreeCaption { get; set; }
        public string FastRun { get; set; }
        public string Desc { get; set; }
        public string PicName { get; set; }
        public string PrgCode { get; set; }
        public string PrgName { get; set; }
        public string PrgDesc { get; set; }
        public int GetAuth { get; set; }
        public int MenuKind { get; set; }
        public int DefaultMenuKind { get; set; }
        public System.DateTime SysTime { get; set; }
    }
}
