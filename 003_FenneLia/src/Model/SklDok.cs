/*
 * Holds a document with Broj, DatDokumenta and Napomena, a U_ and an I_ group of optional Org,
 * Partner and User ids, SKL_ type numbers, optional Veza_ links, and TecVal and TecSec triples,
 * and owns a SklDokDet list.
 */
using System;
using System.ComponentModel;

namespace FenneLia.Model
{
    /// <summary>
    /// As a class implementing ITecajPrim and ITecajSec, it must keep whatever members those
    /// interfaces declare, or it stops compiling.
    /// </summary>
    public class SklDok : ITecajPrim, ITecajSec
    {
        public SklDok()
        {
            this.SklDokDet = new BindingList<SklDokDet>();
        }
        public int ID { get; set; }
        public int IDPod { get; set; }
        public int VS { get; set; }
        public string Broj { get; set; }
        public System.DateTime DatDokumenta { get; set; }
        /// <summary>
        /// All eight U_ and I_ ids are nullable and unrelated in code, so any mix of them may be
        /// set; check HasValue before reading Value.
        /// </summary>
        public Nullable<int> U_IDOrg_Skl { get; set; }
        public Nullable<int> U_IDOrg_Oj { get; set; }
        public Nullable<int> U_IDPartner { get; set; }
        public Nullable<int> U_IDUser { get; set; }
        public Nullable<int> I_IDOrg_Skl { get; set; }
        public Nullable<int> I_IDOrg_Oj { get; set; }
        public Nullable<int> I_IDPartner { get; set; }
        public Nullable<int> I_IDUser { get; set; }
        public int SKL_TIPU { get; set; }
        public int SKL_TIPI { get; set; }
        /// <summary>
        /// The Veza_ ids, including Veza_IDRac_VS and Veza_IDKalk near the end, are nullable;
        /// nothing here requires one to be set.
        /// </summary>
        public Nullable<int> Veza_IDSklDok { get; set; }
        public Nullable<int> Veza_IDNarDok { get; set; }
        public Nullable<int> Veza_IDRac { get; set; }
        public string BrojDokumentaTudjeg { get; set; }
        public int SKL_IDOK { get; set; }
        public int IDVal { get; set; }
        public System.DateTime TecValDat { get; set; }
        public int TecValJed { get; set; }
        public decimal TecValIzn { get; set; }
        public System.DateTime TecSecDat { get; set; }
        public int TecSecJed { get; set; }
        public decimal TecSecIzn { get; set; }
        public int SysUser { get; set; }
        public System.DateTime SysTime { get; set; }
        public byte[] SysVer { get; set; }
        public string Napomena { get; set; }
        public Nullable<int> Veza_IDRac_VS { get; set; }
        public Nullable<int> Veza_IDKalk { get; set; }
        public virtual BindingList<SklDokDet> SklDokDet { get; set; }
    }
}
