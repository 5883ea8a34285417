/*
 * Holds one BrojDana and Postotak pair under IDKasa, with a Kasa reference that is set
 * independently of IDKasa.
 */
using System;

namespace FenneLia.Model
{
    public class KasaDet
    {
        public int ID { get; set; }
        public int IDKasa { get; set; }
        public int BrojDana { get; set; }
        public decimal Postotak { get; set; }
        public int SysUser { get; set; }
        public System.DateTime SysTime { get; set; }
        public byte[] SysVer { get; set; }
        public virtual Kasa Kasa { get; set; }
    }
}
