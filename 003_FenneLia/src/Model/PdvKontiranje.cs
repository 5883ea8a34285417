/*
 * Stand-alone row with no relationship mapped; its nullable IDPorezDet is a plain column, not a
 * link to PorezDet, so nothing checks it in the model.
 */
using System;

namespace FenneLia.Model
{
    public class PdvKontiranje
    {
        public int ID { get; set; }
        public int PD { get; set; }
        public int? VPD { get; set; }
        public int? IDPorezDet { get; set; }
        public int? KONTODRZ { get; set; }
        public int IDKonto { get; set; }
        public int PROM { get; set; }
        public int SysUser { get; set; }
        public DateTime SysTime { get; set; }
        public byte[] SysVer { get; set; }
    }
}
