/*
 * Required child of both Pdv (IDPdv) and PorezDet (IDPorezDet). None of its decimal names start
 * with Tec, contain Cij or appear in the quantity list, so all of them, PorStopa included, are
 * stored at precision 18, scale 2.
 */
using System;

namespace FenneLia.Model
{
    public class PdvDet
    {
        public int ID { get; set; }
        public int IDPdv { get; set; }
        public int IDPorezDet { get; set; }
        public decimal PorStopa { get; set; }
        public int IDKonto { get; set; }
        public decimal ValIzn { get; set; }
        public decimal ValOsn { get; set; }
        public decimal ValPor { get; set; }
        public decimal PrimIznDok { get; set; }
        public decimal PrimIzn { get; set; }
        public decimal PrimOsn { get; set; }
        public decimal PrimPor { get; set; }
        public int SysUser { get; set; }
        public DateTime SysTime { get; set; }
        public byte[] SysVer { get; set; }
        public virtual Pdv Pdv { get; set; }
        public virtual PorezDet PorezDet { get; set; }
    }
}
