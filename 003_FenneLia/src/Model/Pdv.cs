/*
 * Holds one row against an IDDoc of a given VS: dates, partner, OIB and account ids, IDVal with a
 * TecVal triple, and Val and Prim groups of Izn, Osn and Por decimals, and owns a PdvDet list.
 */
using System;
using System.ComponentModel;

namespace FenneLia.Model
{
    /// <summary>
    /// Because it implements ITecajPrim, any member that interface declares must exist here;
    /// renaming or removing a matching property breaks compilation.
    /// </summary>
    public class Pdv : ITecajPrim
    {
        /// <summary>
        /// Starts PdvDet empty so rows can be added to a new instance.
        /// </summary>
        public Pdv()
        {
            this.PdvDet = new BindingList<PdvDet>();
        }
        public int ID { get; set; }
        public int IDPod { get; set; }
        public int VS { get; set; }
        public int IDDoc { get; set; }
        public string BRDK { get; set; }
        public int RB { get; set; }
        /// <summary>
        /// Veza_VS and Veza_IDDoc are both nullable and set independently, so one can have a value
        /// while the other is null.
        /// </summary>
        public Nullable<int> Veza_VS { get; set; }
        public Nullable<int> Veza_IDDoc { get; set; }
        public int IDPdvPer { get; set; }
        public System.DateTime DatUpis { get; set; }
        public System.DateTime DatPerDojava { get; set; }
        public int IPD { get; set; }
        public int PD { get; set; }
        public int VPD { get; set; }
        public System.DateTime DatDok { get; set; }
        public string DojavaBr { get; set; }
        /// <summary>
        /// DojavaDat is nullable while the other dates are not; unset non-nullable dates read as
        /// DateTime.MinValue.
        /// </summary>
        public Nullable<System.DateTime> DojavaDat { get; set; }
        public int IDPartner { get; set; }
        public int IDPartner_Korp { get; set; }
        public int IDOrg { get; set; }
        public string OIB { get; set; }
        public int IDKonto { get; set; }
        public int NP { get; set; }
        public int IDDrz { get; set; }
        public int IDVal { get; set; }
        public int VRK { get; set; }
        public System.DateTime TecValDat { get; set; }
        public int TecValJed { get; set; }
        public decimal TecValIzn { get; set; }
        public decimal ValIzn { get; set; }
        public decimal ValOsn { get; set; }
        public decimal ValPor { get; set; }
        public decimal PrimIznDok { get; set; }
        public decimal PrimIzn { get; set; }
        public decimal PrimOsn { get; set; }
        public decimal PrimPor { get; set; }
        public int UPIS_UFA { get; set; }
        public int SysUser { get; set; }
        public System.DateTime SysTime { get; set; }
        public byte[] SysVer { get; set; }
        /// <summary>
        /// These four references sit beside IDDrz, IDPartner, IDPdvPer and IDVal; nothing in this
        /// class keeps a reference and its id in step.
        /// </summary>
        public virtual Drz Drz { get; set; }
        public virtual Partner Partner { get; set; }
        public virtual PdvPer PdvPer { get; set; }
        public virtual Val Val { get; set; }
        public virtual BindingList<PdvDet> PdvDet { get; set; }
    }
}
