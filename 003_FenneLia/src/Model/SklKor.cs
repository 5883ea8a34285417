/*
 * Links an IDUsr to an SklInv by IDSklInv, with the Sys columns and no navigation properties.
 */
namespace FenneLia.Model
{
    using System;
    using Newtonsoft.Json;
    using Newtonsoft.Json.Converters;
    using System.Data.Entity.ModelConfiguration.Conventions;
    
    public partial class SklKor
    {
        public int ID { get; set; }
        public int IDSklInv { get; set; }
        public int IDUsr { get; set; }
        public int SysUser { get; set; }
        public System.DateTime SysTime { get; set; }
        public byte[] SysVer { get; set; }
    }
}
