/*
 * Holds one SklZal row for a Roba at an SklPoz, within an Org and an SklInv, as of DatStanja and
 * split by a VRSTA int. The Donos, Ulaz, Izlaz, Stanje and Predano amounts are kept three times:
 * bare, with a Prim prefix and with a Sec prefix. PrimCijena and SecCijena sit next to them.
 */
namespace FenneLia.Model
{
    using System;
    using Newtonsoft.Json;
    using Newtonsoft.Json.Converters;
    using System.Data.Entity.ModelConfiguration.Conventions;
    
    public partial class SklZal
    {
        public int ID { get; set; }
        public int IDOrg { get; set; }
        public int IDSklInv { get; set; }
        public System.DateTime DatStanja { get; set; }
        public int IDSklPoz { get; set; }
        public int IDRoba { get; set; }
        public int VRSTA { get; set; }
        /// <summary>
        /// Nothing in this class derives Stanje from the other amounts, so any relation among
        /// Donos, Ulaz, Izlaz and Stanje rests on the code that writes the row.
        /// </summary>
        public decimal Donos { get; set; }
        public decimal Ulaz { get; set; }
        public decimal Izlaz { get; set; }
        public decimal Stanje { get; set; }
        public decimal Predano { get; set; }
        public decimal PrimDonos { get; set; }
        public decimal PrimUlaz { get; set; }
        public decimal PrimIzlaz { get; set; }
        public decimal PrimStanje { get; set; }
        public decimal PrimPredano { get; set; }
        public decimal SecDonos { get; set; }
        public decimal SecUlaz { get; set; }
        public decimal SecIzlaz { get; set; }
        public decimal SecStanje { get; set; }
        public decimal SecPredano { get; set; }
        public decimal PrimCijena { get; set; }
        public decimal SecCijena { get; set; }
        public int SysUser { get; set; }
        public System.DateTime SysTime { get; set; }
        public byte[] SysVer { get; set; }
    
        public virtual Org Org { get; set; }
        public virtual Roba Roba { get; set; }
        public virtual SklInv SklInv { get; set; }
        public virtual SklPoz SklPoz { get; set; }
    }
}
