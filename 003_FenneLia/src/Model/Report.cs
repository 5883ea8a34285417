/*
 * Holds one Report definition inside a ReportGroup given by IDReportGroup. It has Code, Class and
 * Name strings, a description, an Activity int, a SortOrder, and UserControl and UserCode strings,
 * and ReportParam rows point back to it through IDReport.
 */
namespace FenneLia.Model
{
    using System;
    using Newtonsoft.Json;
    using Newtonsoft.Json.Converters;
    using System.Data.Entity.ModelConfiguration.Conventions;
    
    public partial class Report
    {
        public int ID { get; set; }
        public int IDReportGroup { get; set; }
        public string Code { get; set; }
        public string Class { get; set; }
        public string Name { get; set; }
        public string Desc { get; set; }
        public int Activity { get; set; }
        public int SortOrder { get; set; }
        public string UserControl { get; set; }
        public string UserCode { get; set; }
        public int SysUser { get; set; }
        public System.DateTime SysTime { get; set; }
        public byte[] SysVer { get; set; }
    }
}
