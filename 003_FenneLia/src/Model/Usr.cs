/*
 * Holds one Usr row: the USR1 string, which FakeIFACfg and FakeUFACfg search for "demo", plus
 * Naziv, Lozinka, OIB, a TUSR int and the Sys columns.
 */
namespace FenneLia.Model
{
    using System;
    using Newtonsoft.Json;
    using Newtonsoft.Json.Converters;
    using System.Data.Entity.ModelConfiguration.Conventions;
    
    public partial class Usr
    {
        public int ID { get; set; }
        public string USR1 { get; set; }
        public string Naziv { get; set; }
        public string Lozinka { get; set; }
        public string OIB { get; set; }
        public int TUSR { get; set; }
        public int SysUser { get; set; }
        public System.DateTime SysTime { get; set; }
        public byte[] SysVer { get; set; }
    }
}
