/*
 * Describes one numbered line (Rbr) of a RacUlazni. It holds the Roba item, quantity, price and
 * tax rate, and amounts in Val, Prim and Sec groups, plus optional links to other documents
 * through the Veza_ fields. It navigates virtually to its RacUlazni and Roba.
 */
namespace FenneLia.Model
{
    using System;
    using Newtonsoft.Json;
    using Newtonsoft.Json.Converters;
    using System.Data.Entity.ModelConfiguration.Conventions;
    
    public partial class RacUlazniDet
    {
        public int ID { get; set; }
        public int IDRacUlazni { get; set; }
        public int Rbr { get; set; }
        /// <summary>
        /// Each Veza_ VS and IDDoc value is nullable on its own, so code reading a pair should not
        /// assume one is set because the other is.
        /// </summary>
        public Nullable<int> Veza_Nar_VS { get; set; }
        public Nullable<int> Veza_Nar_IDDoc { get; set; }
        public Nullable<int> Veza_Prim_VS { get; set; }
        public Nullable<int> Veza_Prim_IDDoc { get; set; }
        public int IDRoba { get; set; }
        public decimal Kol { get; set; }
        public decimal Cijena { get; set; }
        public int IDPorezDet { get; set; }
        public decimal Stopa { get; set; }
        public decimal ValRac { get; set; }
        public decimal ValOsn { get; set; }
        public decimal ValPor { get; set; }
        public decimal ValPorErr { get; set; }
        public decimal PrimRac { get; set; }
        public decimal PrimOsn { get; set; }
        public decimal PrimPor { get; set; }
        public decimal SecRac { get; set; }
        public string Napomena { get; set; }
        public int SysUser { get; set; }
        public System.DateTime SysTime { get; set; }
        public byte[] SysVer { get; set; }
        public decimal ValRab { get; set; }
        public decimal PrimRab { get; set; }
    
        public virtual RacUlazni RacUlazni { get; set; }
        public virtual Roba Roba { get; set; }
    }
}
