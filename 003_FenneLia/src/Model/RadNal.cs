/*
 * Holds one record with Broj and RNSTS, two partner ids, IDRoba, two dates, IDVal with TecVal and
 * TecSec triples, PRIJ_KVAR with its text fields, ZavrsniOpis, IDRad and links to other documents,
 * and owns a RadNalDet list.
 */
using System;
using System.ComponentModel;

namespace FenneLia.Model
{
    /// <summary>
    /// Implements both ITecajPrim and ITecajSec, so every member either interface declares must
    /// exist among these properties.
    /// </summary>
    public class RadNal : ITecajPrim, ITecajSec
    {
        /// <summary>
        /// Starts RadNalDet empty so rows can be added to a new instance at once.
        /// </summary>
        public RadNal()
        {
            this.RadNalDet = new BindingList<RadNalDet>();
        }
        public int ID { get; set; }
        public int IDPod { get; set; }
        public int VS { get; set; }
        public int Broj { get; set; }
        public int RNSTS { get; set; }
        /// <summary>
        /// Two partner ids are kept here and two Partner references below; the class does not tie
        /// either reference to either id.
        /// </summary>
        public int IDPartner_RadniNalog { get; set; }
        public int IDPartner_Isporuka { get; set; }
        public int IDRoba { get; set; }
        public System.DateTime DatDokumenta { get; set; }
        public System.DateTime DatIsporuke { get; set; }
        public int IDVal { get; set; }
        public int NP { get; set; }
        public int VRK { get; set; }
        public System.DateTime TecValDat { get; set; }
        public int TecValJed { get; set; }
        public decimal TecValIzn { get; set; }
        public System.DateTime TecSecDat { get; set; }
        public int TecSecJed { get; set; }
        public decimal TecSecIzn { get; set; }
        public int PRIJ_KVAR { get; set; }
        public string PrijavaKvaraDet { get; set; }
        public System.DateTime DatPrijava { get; set; }
        public string Prijava_Opis { get; set; }
        public string ZavrsniOpis { get; set; }
        public int IDRad { get; set; }
        public string Doc_Veza { get; set; }
        public Nullable<int> Veza_VS { get; set; }
        public Nullable<int> Veza_IDDoc { get; set; }
        public int SysUser { get; set; }
        public System.DateTime SysTime { get; set; }
        public byte[] SysVer { get; set; }
        /// <summary>
        /// IDRac is nullable, as are Veza_VS and Veza_IDDoc above; a record may carry none of these
        /// links.
        /// </summary>
        public Nullable<int> IDRac { get; set; }
        public string RnBrSer { get; set; }
        public virtual Partner Partner { get; set; }
        public virtual Partner Partner1 { get; set; }
        public virtual Roba Roba { get; set; }
        public virtual BindingList<RadNalDet> RadNalDet { get; set; }
    }
}
