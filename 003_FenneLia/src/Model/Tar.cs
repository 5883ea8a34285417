/*
 * Holds a Tar row with Broj, Oznaka, Opis, a decimal Stopa, and RZU and RZI ints. RacDet carries
 * TarBroj and TarOznaka as strings, with no navigation to this class.
 */
namespace FenneLia.Model
{
    using System;
    using Newtonsoft.Json;
    using Newtonsoft.Json.Converters;
    using System.Data.Entity.ModelConfiguration.Conventions;
    
    public partial class Tar
    {
        public int ID { get; set; }
        public string Broj { get; set; }
        public string Oznaka { get; set; }
        public string Opis { get; set; }
        public decimal Stopa { get; set; }
        public int RZU { get; set; }
        public int RZI { get; set; }
        public int SysUser { get; set; }
        public System.DateTime SysTime { get; set; }
        public byte[] SysVer { get; set; }
    }
}
