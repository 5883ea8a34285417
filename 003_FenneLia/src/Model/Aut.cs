/*
 * Links IDPod, IDUsr and IDPrg numbers in one row with SysUser, SysTime and SysVer; it holds ids
 * only, not object references.
 */
using System;

namespace FenneLia.Model
{
    public class Aut
    {
        public int ID { get; set; }
        public int IDPod { get; set; }
        public int IDUsr { get; set; }
        public int IDPrg { get; set; }
        public int SysUser { get; set; }
        public System.DateTime SysTime { get; set; }
        public byte[] SysVer { get; set; }
    }
}
