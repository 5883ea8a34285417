/*
 * Describes one numbered line (RB) of an SklDok. It has the SKL_UI int, the Roba item and its
 * IDSklPoz position, the packaging fields and a VRSTA int. It also holds the quantity and price,
 * the amounts in three groups, and the Neto, Bruto and Lit values.
 */
namespace FenneLia.Model
{
    using System;
    using Newtonsoft.Json;
    using Newtonsoft.Json.Converters;
    using System.Data.Entity.ModelConfiguration.Conventions;
    
    public partial class SklDokDet
    {
        public int ID { get; set; }
        public int IDSklDok { get; set; }
        public int RB { get; set; }
        public int SKL_UI { get; set; }
        public int IDRoba { get; set; }
        public int IDSklPoz { get; set; }
        /// <summary>
        /// IDRobaAmb and IDRobaPak are nullable like the same pair on Roba, while the counts KolP
        /// and KolA are plain ints that read 0 when unset.
        /// </summary>
        public Nullable<int> IDRobaAmb { get; set; }
        public int BJTP { get; set; }
        public Nullable<int> IDRobaPak { get; set; }
        public int IDKlas { get; set; }
        public int TBJTP { get; set; }
        public int VRSTA { get; set; }
        public int KolP { get; set; }
        public int KolA { get; set; }
        public decimal Kol { get; set; }
        public decimal Cijena { get; set; }
        public decimal Izn { get; set; }
        public decimal PrimCijena { get; set; }
        public decimal PrimIzn { get; set; }
        public decimal SecCijena { get; set; }
        public decimal SecIzn { get; set; }
        public decimal Neto { get; set; }
        public decimal Bruto { get; set; }
        public decimal Lit { get; set; }
        public int SysUser { get; set; }
        public System.DateTime SysTime { get; set; }
        public byte[] SysVer { get; set; }
    
        public virtual SklDok SklDok { get; set; }
    }
}
