/*
 * Plain settable data: a DateTime, URL and Desc text, SysUser, SysTime and a SysVer byte array
 * that stays null until assigned.
 */
using System;

namespace FenneLia.Model
{
    public class AppMsg
    {
        public int ID { get; set; }
        public System.DateTime DateTime { get; set; }
        public string URL { get; set; }
        public string Desc { get; set; }
        public int SysUser { get; set; }
        public System.DateTime SysTime { get; set; }
        public byte[] SysVer { get; set; }
    }
}
