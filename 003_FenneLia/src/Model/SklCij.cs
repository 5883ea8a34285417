/*
 * Records a PrimCij and a SecCij price for one Roba as of DatCijene, with an SKL_VRC int, the Sys
 * columns and a virtual Roba link.
 */
namespace FenneLia.Model
{
    using System;
    using Newtonsoft.Json;
    using Newtonsoft.Json.Converters;
    using System.Data.Entity.ModelConfiguration.Conventions;
    
    public partial class SklCij
    {
        public int ID { get; set; }
        public int IDRoba { get; set; }
        public System.DateTime DatCijene { get; set; }
        public int SKL_VRC { get; set; }
        public decimal PrimCij { get; set; }
        public decimal SecCij { get; set; }
        public int SysUser { get; set; }
        public System.DateTime SysTime { get; set; }
        public byte[] SysVer { get; set; }
    
        public virtual Roba Roba { get; set; }
    }
}
