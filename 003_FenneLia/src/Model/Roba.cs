/*
 * Holds one Roba item under an IDPod. It has the IDENT, EAN and EAN_PRO codes, a name and unit,
 * the NETO, BRUTO and LIT values, and packaging, partner and tariff links. It also holds
 * collections of the related RacDet, RacUlazniDet, SklCij, SklZal, Uvj and RadNal rows.
 */
namespace FenneLia.Model
{
    using System;
    using System.ComponentModel;
    using Newtonsoft.Json;
    using Newtonsoft.Json.Converters;
    using System.Data.Entity.ModelConfiguration.Conventions;
    
    public partial class Roba
    {
        /// <summary>
        /// Creates all six collections as empty BindingLists, so rows can be added to a new Roba
        /// without null checks; BindingList raises ListChanged for bound controls.
        /// </summary>
        public Roba()
        {
            this.RacDet = new BindingList<RacDet>();
            this.RacUlazniDet = new BindingList<RacUlazniDet>();
            this.SklCij = new BindingList<SklCij>();
            this.SklZal = new BindingList<SklZal>();
            this.Uvj = new BindingList<Uvj>();
            this.RadNal = new BindingList<RadNal>();
        }
    
        public int ID { get; set; }
        public int IDPod { get; set; }
        public int VKL { get; set; }
        public string IDENT { get; set; }
        public string Naziv { get; set; }
        public int JM { get; set; }
        public int IAKT { get; set; }
        public int IDKlas { get; set; }
        public decimal NETO { get; set; }
        public decimal BRUTO { get; set; }
        public decimal LIT { get; set; }
        /// <summary>
        /// IDRobaAmb, IDRobaPak, IDOrg, both IDPartner_ fields and IDTar are nullable, so null
        /// stays distinct from 0.
        /// </summary>
        public Nullable<int> IDRobaAmb { get; set; }
        public int BJTP { get; set; }
        public Nullable<int> IDRobaPak { get; set; }
        public int TBJTP { get; set; }
        public int ROK { get; set; }
        public Nullable<int> IDOrg { get; set; }
        public int IASR { get; set; }
        public int PET { get; set; }
        public int ATEST { get; set; }
        public Nullable<int> IDPartner_DOB { get; set; }
        public Nullable<int> IDPartner_PRO { get; set; }
        public string EAN { get; set; }
        public string EAN_PRO { get; set; }
        public Nullable<int> IDTar { get; set; }
        public string Opis { get; set; }
        public int SysUser { get; set; }
        public System.DateTime SysTime { get; set; }
        public byte[] SysVer { get; set; }
    
        /// <summary>
        /// Partner and Partner1 are two separate links to Partner; their names do not show which of
        /// IDPartner_DOB or IDPartner_PRO each one follows.
        /// </summary>
        public virtual Partner Partner { get; set; }
        public virtual Partner Partner1 { get; set; }
        public virtual BindingList<RacDet> RacDet { get; set; }
        public virtual BindingList<RacUlazniDet> RacUlazniDet { get; set; }
        public virtual BindingList<SklCij> SklCij { get; set; }
        public virtual BindingList<SklZal> SklZal { get; set; }
        public virtual BindingList<Uvj> Uvj { get; set; }
        public virtual BindingList<RadNal> RadNal { get; set; }
    }
}
