/*
 * Holds five SKL_ int values for an Org with a virtual Org link. SKL_IAMB is declared after the
 * Sys columns, which matters only where declaration order does.
 */
namespace FenneLia.Model
{
    using System;
    using Newtonsoft.Json;
    using Newtonsoft.Json.Converters;
    using System.Data.Entity.ModelConfiguration.Conventions;
    
    public partial class SklMod
    {
        public int ID { get; set; }
        public int IDOrg { get; set; }
        public int SKL_ISKL { get; set; }
        public int SKL_INVPER { get; set; }
        public int SKL_IZAL { get; set; }
        public int SKL_IPOZIC { get; set; }
        public int SysUser { get; set; }
        public System.DateTime SysTime { get; set; }
        public byte[] SysVer { get; set; }
        public int SKL_IAMB { get; set; }
    
        public virtual Org Org { get; set; }
    }
}
