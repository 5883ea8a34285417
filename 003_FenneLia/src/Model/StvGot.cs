/*
 * Holds one entry with DK, ITO, IDP, IDKonto, three dates, Rok, BrojDokumenta, partner and
 * organisation ids, IDDrz, an optional IDKasa, Izvod fields, IDVal with TecVal and TecSec triples,
 * and Izn and Saldo decimals in Val, Prim and Sec forms.
 */
using System;

namespace FenneLia.Model
{
    /// <summary>
    /// Unlike the other ITecajPrim and ITecajSec types here, it has no constructor and no child
    /// list.
    /// </summary>
    public class StvGot : ITecajPrim, ITecajSec
    {
        public int ID { get; set; }
        public int IDPod { get; set; }
        public int VS { get; set; }
        public int RBT { get; set; }
        /// <summary>
        /// IDVeza, IDKasa, IDPlatitelj and the three Izvod fields are nullable, so each may be
        /// unset independently of the rest.
        /// </summary>
        public Nullable<int> IDVeza { get; set; }
        public int DK { get; set; }
        public int ITO { get; set; }
        public int IDP { get; set; }
        public int IDKonto { get; set; }
        public System.DateTime DatStavke { get; set; }
        public System.DateTime DatObveze { get; set; }
        public System.DateTime DatDospijeca { get; set; }
        public int Rok { get; set; }
        public string BrojDokumenta { get; set; }
        public int ISCK { get; set; }
        public int IDPartnerKorp { get; set; }
        public int IDPartner { get; set; }
        public int IDOrg { get; set; }
        public int IDOKST { get; set; }
        public int SEKTOR { get; set; }
        public int IDDrz { get; set; }
        public int IZVOZ { get; set; }
        public Nullable<int> IDKasa { get; set; }
        public int NP { get; set; }
        public int OPK { get; set; }
        public string Opis { get; set; }
        public Nullable<int> IDPlatitelj { get; set; }
        public Nullable<int> IzvodBroj { get; set; }
        public Nullable<int> IzvodRedniBroj { get; set; }
        public Nullable<System.DateTime> IzvodDatum { get; set; }
        public int IDVal { get; set; }
        public int VRK { get; set; }
        public System.DateTime TecValDat { get; set; }
        public int TecValJed { get; set; }
        public decimal TecValIzn { get; set; }
        public System.DateTime TecSecDat { get; set; }
        public int TecSecJed { get; set; }
        public decimal TecSecIzn { get; set; }
        /// <summary>
        /// The Izn and Saldo decimals are stored as given; the class does not derive the Prim or
        /// Sec amounts from IznVal and the Tec fields, nor any Saldo from an Izn.
        /// </summary>
        public decimal IznVal { get; set; }
        public decimal IznPrim { get; set; }
        public decimal IznSec { get; set; }
        public decimal SaldoVal { get; set; }
        public decimal SaldoPrim { get; set; }
        public decimal SaldoSec { get; set; }
        public int SysUser { get; set; }
        public System.DateTime SysTime { get; set; }
        public byte[] SysVer { get; set; }
        /// <summary>
        /// The Drz, Partner and Val references are set separately from IDDrz, IDPartner and IDVal,
        /// and nothing here keeps them matched.
        /// </summary>
        public virtual Drz Drz { get; set; }
        public virtual Partner Partner { get; set; }
        public virtual Val Val { get; set; }
    }
}
