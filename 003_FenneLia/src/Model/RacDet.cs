/*
 * Describes one line of a Rac as a plain data row. It holds its order number Rbr, the source
 * document fields, and the Roba item with its tariff and packaging quantities. It also holds the
 * price, tax and discount rates, and amounts kept in three parallel groups prefixed Val, Prim and
 * Sec. The class is partial, so other files may add members to it, and it holds no logic of its
 * own.
 */
namespace FenneLia.Model
{
    using System;
    using Newtonsoft.Json;
    using Newtonsoft.Json.Converters;
    using System.Data.Entity.ModelConfiguration.Conventions;
    
    public partial class RacDet
    {
        public int ID { get; set; }
        public int IDRac { get; set; }
        public int Rbr { get; set; }
        public int DocVS { get; set; }
        public int DocID { get; set; }
        public int DocRb { get; set; }
        public System.DateTime DocDat { get; set; }
        public int IDRoba { get; set; }
        public string TarBroj { get; set; }
        public string TarOznaka { get; set; }
        public int IDRobaAmb { get; set; }
        public int IDRobaPak { get; set; }
        public int KolAmb { get; set; }
        public int KolPak { get; set; }
        public decimal KolDoc { get; set; }
        public decimal KolRac { get; set; }
        public decimal Cijena { get; set; }
        public int ICIJ { get; set; }
        /// <summary>
        /// IDKatCij and the three N_ fields are nullable, so null stays distinct from 0, which is
        /// what the plain int fields read when unset.
        /// </summary>
        public Nullable<int> IDKatCij { get; set; }
        public Nullable<int> N_IDKat { get; set; }
        public Nullable<int> N_UVJPOR { get; set; }
        public Nullable<System.DateTime> N_Dat { get; set; }
        public int IUCE { get; set; }
        public int IPOR { get; set; }
        public int IDPorDet { get; set; }
        public decimal PorStopa { get; set; }
        public decimal RabStopa { get; set; }
        public decimal ValIzn { get; set; }
        public decimal ValRab { get; set; }
        public decimal ValPor { get; set; }
        public decimal ValPorErr { get; set; }
        public decimal ValRac { get; set; }
        public decimal PrimRab { get; set; }
        public decimal PrimPor { get; set; }
        public decimal PrimRac { get; set; }
        public decimal SecRab { get; set; }
        public decimal SecPor { get; set; }
        public decimal SecRac { get; set; }
        public int SIZ { get; set; }
        public int IPRIK { get; set; }
        public string Napomena { get; set; }
        public int SysUser { get; set; }
        public System.DateTime SysTime { get; set; }
        public byte[] SysVer { get; set; }
    
        /// <summary>
        /// These are virtual, which lets Entity Framework override them in proxy types and load the
        /// related rows on first access.
        /// </summary>
        public virtual PorezDet PorezDet { get; set; }
        public virtual Rac Rac { get; set; }
        public virtual Roba Roba { get; set; }
    }
}
