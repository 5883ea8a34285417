/*
 * Describes one numbered line of a RadNal: a DatServisa date, the Roba item with packaging
 * quantities, the KolDoc quantity, the price, the ValIzn and PrimIzn amounts, a TRO_SERVIS int and
 * a note. Only RadNal is a navigation property; IDRoba has no matching Roba link here.
 */
namespace FenneLia.Model
{
    using System;
    using Newtonsoft.Json;
    using Newtonsoft.Json.Converters;
    using System.Data.Entity.ModelConfiguration.Conventions;
    
    public partial class RadNalDet
    {
        public int ID { get; set; }
        public int IDRadNal { get; set; }
        public int Rbr { get; set; }
        public System.DateTime DatServisa { get; set; }
        public int IDRoba { get; set; }
        public int IDRobaAmb { get; set; }
        public int IDRobaPak { get; set; }
        public int KolAmb { get; set; }
        public int KolPak { get; set; }
        public decimal KolDoc { get; set; }
        public decimal Cijena { get; set; }
        public int ICIJ { get; set; }
        public decimal ValIzn { get; set; }
        public decimal PrimIzn { get; set; }
        public int TRO_SERVIS { get; set; }
        public string Napomena { get; set; }
        public int SysUser { get; set; }
        public System.DateTime SysTime { get; set; }
        public byte[] SysVer { get; set; }
    
        public virtual RadNal RadNal { get; set; }
    }
}
