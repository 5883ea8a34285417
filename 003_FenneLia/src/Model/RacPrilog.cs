/*
 * Ties a Path string and a Napomena note to a Rac through IDRac, one row per Path, with the usual
 * SysUser, SysTime and SysVer columns.
 */
namespace FenneLia.Model
{
    using System;
    using Newtonsoft.Json;
    using Newtonsoft.Json.Converters;
    using System.Data.Entity.ModelConfiguration.Conventions;
    
    public partial class RacPrilog
    {
        public int ID { get; set; }
        public int IDRac { get; set; }
        public string Path { get; set; }
        public string Napomena { get; set; }
        public int SysUser { get; set; }
        public System.DateTime SysTime { get; set; }
        public byte[] SysVer { get; set; }
    }
}
