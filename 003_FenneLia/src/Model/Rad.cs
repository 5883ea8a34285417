/*
 * Holds a Rad record under an IDPod: a RAD1 number, a Naziv, phone and e-mail strings, TUSR and
 * IDOj ints and the shared Sys columns. It has no navigation properties.
 */
namespace FenneLia.Model
{
    using System;
    using Newtonsoft.Json;
    using Newtonsoft.Json.Converters;
    using System.Data.Entity.ModelConfiguration.Conventions;
    
    public partial class Rad
    {
        public int ID { get; set; }
        public int IDPod { get; set; }
        public int RAD1 { get; set; }
        public string Naziv { get; set; }
        public string Tel { get; set; }
        public string EMail { get; set; }
        public int TUSR { get; set; }
        public int IDOj { get; set; }
        public int SysUser { get; set; }
        public System.DateTime SysTime { get; set; }
        public byte[] SysVer { get; set; }
    }
}
