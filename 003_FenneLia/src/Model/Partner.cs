/*
 * Partner is the principal of many links: KatPartner, PartnerIBAN, PartnerKontakt, PartnerPor,
 * Pdv, RacUlazni, Stv and StvGot point to it through IDPartner, Rac through IDPartner_Racun, and
 * RadNal and Roba each through two different columns. Because cascade delete is off, removing a
 * Partner that still has rows in a required link leaves those rows for the program to delete
 * first. PartnerGotovina shares the file but has no link mapped to Partner.
 */
using System;
using System.ComponentModel;

namespace FenneLia.Model
{
    public class Partner
    {
        /// <summary>
        /// All thirteen collections start empty, so a new Partner can take children before it is
        /// saved.
        /// </summary>
        public Partner()
        {
            this.KatPartner = new BindingList<KatPartner>();
            this.PartnerIBAN = new BindingList<PartnerIBAN>();
            this.PartnerKontakt = new BindingList<PartnerKontakt>();
            this.PartnerPor = new BindingList<PartnerPor>();
            this.Pdv = new BindingList<Pdv>();
            this.Rac = new BindingList<Rac>();
            this.RacUlazni = new BindingList<RacUlazni>();
            this.Roba = new BindingList<Roba>();
            this.Roba1 = new BindingList<Roba>();
            this.Stv = new BindingList<Stv>();
            this.StvGot = new BindingList<StvGot>();
            this.RadNal = new BindingList<RadNal>();
            this.RadNal1 = new BindingList<RadNal>();
        }
        public int ID { get; set; }
        public string SIFF { get; set; }
        public string Naziv { get; set; }
        public string NazivKratki { get; set; }
        public int IDKlas { get; set; }
        public int IAKT { get; set; }
        public string Ulica { get; set; }
        public string Mjesto { get; set; }
        public string PTT { get; set; }
        public string PTTNaziv { get; set; }
        public int IDDrz { get; set; }
        public int IDOrg { get; set; }
        public string OIB { get; set; }
        public int TIP { get; set; }
        public int TIPPDV { get; set; }
        public int RACPOR { get; set; }
        public int SEKTOR { get; set; }
        /// <summary>
        /// Nullable and not mapped to any navigation, so nothing in the model ties it to another
        /// Partner.
        /// </summary>
        public int? IDPartner_Korp { get; set; }
        public string Napomena { get; set; }
        public string URL { get; set; }
        public string Email { get; set; }
        public bool IsMax { get; set; }
        public int SysUser { get; set; }
        public DateTime SysTime { get; set; }
        public byte[] SysVer { get; set; }

        public int ERACPAR { get; set; }

        public virtual BindingList<KatPartner> KatPartner { get; set; }
        public virtual BindingList<PartnerIBAN> PartnerIBAN { get; set; }
        public virtual BindingList<PartnerKontakt> PartnerKontakt { get; set; }
        public virtual BindingList<PartnerPor> PartnerPor { get; set; }
        public virtual BindingList<Pdv> Pdv { get; set; }
        public virtual BindingList<Rac> Rac { get; set; }
        public virtual BindingList<RacUlazni> RacUlazni { get; set; }
        public virtual BindingList<Roba> Roba { get; set; }
        /// <summary>
        /// Roba collects rows whose optional IDPartner_DOB points here, and Roba1 those whose
        /// IDPartner_PRO does; one Roba row appears in both when both columns hold this ID.
        /// </summary>
        public virtual BindingList<Roba> Roba1 { get; set; }
        public virtual BindingList<Stv> Stv { get; set; }
        public virtual BindingList<StvGot> StvGot { get; set; }
        public virtual BindingList<RadNal> RadNal { get; set; }
        /// <summary>
        /// RadNal is split the same way: RadNal via IDPartner_RadniNalog and RadNal1 via
        /// IDPartner_Isporuka, both required.
        /// </summary>
        public virtual BindingList<RadNal> RadNal1 { get; set; }
    }

    public class PartnerGotovina
    {
        public int ID { get; set; }
        public int IDPartner { get; set; }
        public string NazivuIzvodu { get; set; }
        public int SysUser { get; set; }
        public DateTime SysTime { get; set; }
        public byte[] SysVer { get; set; }
        public int IDPod { get; set; }
        public int NP { get; set; }
    }
}
