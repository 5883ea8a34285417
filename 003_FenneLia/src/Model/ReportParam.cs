/*
 * Describes one parameter of a Report, found through IDReport and numbered by Sn. It has a display
 * Name, an Activity int, the field, field type and table strings, the Editor and EditorSource
 * strings, and DefaultFrom and DefaultTo values stored as text.
 */
namespace FenneLia.Model
{
    using System;
    using Newtonsoft.Json;
    using Newtonsoft.Json.Converters;
    using System.Data.Entity.ModelConfiguration.Conventions;
    
    public partial class ReportParam
    {
        public int ID { get; set; }
        public int IDReport { get; set; }
        public int Sn { get; set; }
        public string Name { get; set; }
        public int Activity { get; set; }
        public string FieldID { get; set; }
        public string Field { get; set; }
        public string FieldType { get; set; }
        public string Table { get; set; }
        public string Editor { get; set; }
        public string EditorSource { get; set; }
        public string DefaultFrom { get; set; }
        public string DefaultTo { get; set; }
        public int SysUser { get; set; }
        public System.DateTime SysTime { get; set; }
        public byte[] SysVer { get; set; }
    }
}
