/*
 * Holds one SklInv header for an Org, with a DatStanja date, an SKL_TPS int, a DatZavrsetka date
 * and the SklZal rows that belong to it.
 */
namespace FenneLia.Model
{
    using System;
    using System.ComponentModel;
    using Newtonsoft.Json;
    using Newtonsoft.Json.Converters;
    using System.Data.Entity.ModelConfiguration.Conventions;
    
    public partial class SklInv
    {
        /// <summary>
        /// The SklZal list starts empty, not null, on every new instance.
        /// </summary>
        public SklInv()
        {
            this.SklZal = new BindingList<SklZal>();
        }
    
        public int ID { get; set; }
        public int IDOrg { get; set; }
        public System.DateTime DatStanja { get; set; }
        public int SKL_TPS { get; set; }
        public System.DateTime DatZavrsetka { get; set; }
        public int SysUser { get; set; }
        public System.DateTime SysTime { get; set; }
        public byte[] SysVer { get; set; }
    
        public virtual Org Org { get; set; }
        public virtual BindingList<SklZal> SklZal { get; set; }
    }
}
