/*
 * Sets a Cijena, a RabatPosto and an IDPorezDet for an IDPod, IDKat and Roba as of a Datum, with
 * virtual links to Kat, Pod, PorezDet and Roba. RabatPosto is stored as given; nothing here bounds
 * it or applies it to Cijena.
 */
namespace FenneLia.Model
{
    using System;
    using Newtonsoft.Json;
    using Newtonsoft.Json.Converters;
    using System.Data.Entity.ModelConfiguration.Conventions;
    
    public partial class Uvj
    {
        public int ID { get; set; }
        public int IDPod { get; set; }
        public int IDKat { get; set; }
        public System.DateTime Datum { get; set; }
        public int IDRoba { get; set; }
        public decimal Cijena { get; set; }
        public decimal RabatPosto { get; set; }
        public int IDPorezDet { get; set; }
        public int SysUser { get; set; }
        public System.DateTime SysTime { get; set; }
        public byte[] SysVer { get; set; }
    
        public virtual Kat Kat { get; set; }
        public virtual Pod Pod { get; set; }
        public virtual PorezDet PorezDet { get; set; }
        public virtual Roba Roba { get; set; }
    }
}
