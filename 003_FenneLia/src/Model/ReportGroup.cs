/*
 * Holds a report group as an ID, Code and Name with the Sys columns; Report rows refer to it by
 * IDReportGroup, though no navigation links the two.
 */
namespace FenneLia.Model
{
    using System;
    using Newtonsoft.Json;
    using Newtonsoft.Json.Converters;
    using System.Data.Entity.ModelConfiguration.Conventions;
    
    public partial class ReportGroup
    {
        public int ID { get; set; }
        public string Code { get; set; }
        public string Name { get; set; }
        public int SysUser { get; set; }
        public System.DateTime SysTime { get; set; }
        public byte[] SysVer { get; set; }
    }
}
