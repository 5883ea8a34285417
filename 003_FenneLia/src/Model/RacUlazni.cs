using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace FenneLia.Model
{
    /// <summary>
    /// Ulazni račun
    /// </summary>
    [Table("RacUlazni")]
    public class RacUlazni : ITecajPrim, ITecajSec, ISkPdv
    {
        /// <summary>
        /// Also runs when EF materializes a stored incoming invoice, so the detail list starts
        /// empty instead of null.
        /// </summary>
        public RacUlazni()
        {
            // BindingList raises ListChanged for each added or removed detail, which bound grids
            // use to refresh.
            RacUlazniDet = new BindingList<RacUlazniDet>();
        }

        /// <summary>
        /// Primary key by EF convention for a property named ID. It has no ModelProperty.
        /// </summary>
        public int ID { get; set; }

        /// <summary>
        /// Podružnica
        /// </summary>
        [ModelProperty("Podružnica", ColKeys.Git + ColKeys.W4, Idx = 3, Flags = PF.Required | PF.FK | PF.STT, PkType = typeof(Pod))]
        public int IDPod { get; set; }

        /// <summary>
        /// Sifra partnera
        /// </summary>
        [ModelProperty("OIB", ColKeys.Git + ColKeys.W10, Idx = 5, Flags = PF.Required | PF.FK | PF.STT, PkType = typeof(Partner), PostEnter = "Partner")]
        public int IDPartner { get; set; }

        /// <summary>
        /// Unlike Rac.VS, this member is declared with ColKeys.Ignore, though it is still flagged
        /// Required.
        /// </summary>
        [ModelProperty("VS", ColKeys.Ignore, Idx = 6, Flags = PF.Required | PF.FK | PF.STT, PkType = typeof(Partner))]
        public int VS { get; set; }

        /// <summary>
        /// UFA broj
        /// </summary>
        [ModelProperty("Ulazni račun", ColKeys.Git, Idx = 7, Flags = PF.Required, PostEnter = "Broj")]
        public string Broj { get; set; }

        /// <summary>
        /// Organizacijski dio 
        /// </summary>
        [IgnoreProperty]
        public int IDOK { get; set; }

        /// <summary>
        /// Datum izrade
        /// </summary>
        [ModelProperty("Izrada", ColKeys.Git12 + ColKeys.DatW, Idx = 13, Flags = PF.Required | PF.Date)]
        public DateTime DatIzrade { get; set; }

        /// <summary>
        /// Datum isporuke
        /// </summary>
        [ModelProperty("Isporuka", ColKeys.Git12 + ColKeys.DatW, Idx = 14, Flags = PF.Required | PF.Date, PostEnter = "DatIsporuke")]
        public DateTime DatIsporuke { get; set; }

        /// <summary>
        /// Datum dospijeća
        /// </summary>
        [ModelProperty("Dospijeće", ColKeys.Git12 + ColKeys.DatW, Idx = 15, Flags = PF.Required | PF.Date, Recom = RecomEx.ValCopyToPrim + RecomEx.ValCopyEditPrim)]
        public DateTime DatDospijeca { get; set; }
        /// <summary>
        /// Datum urudžbiranja
        /// </summary>
        [ModelProperty("Urudžbiranja", ColKeys.Git12 + ColKeys.DatW, Idx = 16, Flags = PF.Required | PF.Date)]
        public DateTime DatUrudzbiranja { get; set; }

        /// <summary>
        /// Carries no Recom rule, unlike Rac.Rok, which uses RecomEx.ValRokPlac. Nothing in this
        /// class ties Rok to DatDospijeca.
        /// </summary>
        [ModelProperty("Rok", ColKeys.Git4, Idx = 17, Flags = PF.Required | PF.Int)]
        public int Rok { get; set; }

        /// <summary>
        /// Način plaćanja
        /// </summary>
        [ModelProperty("Način pl.", ColKeys.Git + ColKeys.W10, Idx = 18, Flags = PF.FK | PF.STT, PkType = typeof(Kasa))]
        public int? IDKasa { get; set; }

        /// <summary>
        /// Država
        /// </summary>
        [ModelProperty("Država", ColKeys.Git + ColKeys.W10, Idx = 19, Flags = PF.Required | PF.FK | PF.STT, PkType = typeof(Drz))]
        public int IDDrz { get; set; }

        /// <summary>
        /// Valuta primarna dokumenta
        /// </summary>
        [ModelProperty("Val.Prim", ColKeys.Git + ColKeys.W10, Idx = 20, Flags = PF.Required | PF.FK | PF.STT, PkType = typeof(Val), Cb = true, Recom = RecomEx.ValCopyToSec)]
        public int IDVal { get; set; }

        /// <summary>
        /// Vrsta konverzije valute
        /// </summary>
        [ModelProperty("V.Kon", ColKeys.Git + ColKeys.W12, Idx = 21, Flags = PF.Required | PF.FK | PF.Hard, PkType = typeof(Enums.VRK))]
        public int VRK { get; set; }

        /// <summary>
        /// Datum valute tečaja primarne valute
        /// </summary>
        [ModelProperty("Datum Teč", ColKeys.Git + ColKeys.DatW, Idx = 22, Flags = PF.Date, Recom = RecomEx.ValCopyToSec + RecomEx.ForceValrac)]
        public DateTime TecValDat { get; set; }

        /// <summary>
        /// Jedinica za izračunavanje sekundarne valute
        /// </summary>
        [ModelProperty("Jedinica", ColKeys.Git + ColKeys.W10, Idx = 23, Flags = PF.Readonly)]
        public int TecValJed { get; set; }

        /// <summary>
        /// Tečaj primarne valute za sekundarnu valutu dokumenta
        /// </summary>
        [ModelProperty("Teč", ColKeys.Git + ColKeys.W10, Idx = 24, Flags = PF.Readonly)]
        public decimal TecValIzn { get; set; }

        /// <summary>
        /// Datum valute tečaja sekundarne valute
        /// </summary>
        [ModelProperty("Datum", ColKeys.Git + ColKeys.W10, Idx = 25, Flags = PF.Readonly)]
        public DateTime TecSecDat { get; set; }

        /// <summary>
        /// Jedinica za izračunavanje primarne valute
        /// </summary>
        [ModelProperty("Jedinica", ColKeys.Git + ColKeys.W10, Idx = 26, Flags = PF.Readonly)]
        public int TecSecJed { get; set; }

        /// <summary>
        /// Dokument primarne valute za sekundarnu valutu dokumenta
        /// </summary>
        [ModelProperty("Teč", ColKeys.Git + ColKeys.W10, Idx = 27, Flags = PF.Readonly)]
        public decimal TecSecIzn { get; set; }

        /// <summary>
        /// Model za tuzemno plaćanje
        /// </summary>
        [IgnoreProperty]
        public string Model { get; set; }

        /// <summary>
        /// Poziv na broj tuzemnog plaćanja
        /// </summary>
        [IgnoreProperty]
        public string Poziv { get; set; }

        /// <summary>
        /// Tekst napomene
        /// </summary>
        [ModelProperty("Napomena", ColKeys.Git, Idx = 32, Flags = PF.Text)]
        public string Napomena { get; set; }

        /// <summary>
        /// Ukupna vrijednost dokumenta u valuti dokumenta sa PDV-om
        /// </summary>
        [ModelProperty("V.R.", ColKeys.Git + ColKeys.Money12, Idx = 33, Flags = PF.Readonly | PF.Money, Recom = RecomEx.RacDetSumVal + RecomEx.ForceValrac)]
        public decimal ValRac { get; set; }

        /// <summary>
        /// Ukupna vrijednost PDV u valuti dokumenta
        /// </summary>
        [ModelProperty("V.Por", ColKeys.Git + ColKeys.Money12, Idx = 33, Flags = PF.Readonly | PF.Money, Recom = RecomEx.RacDetSumVal + RecomEx.ForceValrac)]
        public decimal ValPor { get; set; }

        /// <summary>
        /// Ukupna vrijednost osnovice u valuti dokumenta
        /// </summary>
        [ModelProperty("V.Osn", ColKeys.Git + ColKeys.Money12, Idx = 33, Flags = PF.Readonly | PF.Money, Recom = RecomEx.RacDetSumVal + RecomEx.ForceValrac)]
        public decimal ValOsn { get; set; }

        /// <summary>
        /// Ukupna vrijednost stavke u primarnoj valuti sa uključenim PDV-om
        /// </summary>
        [ModelProperty("P.R.", ColKeys.Git + ColKeys.Money12, Idx = 35, Flags = PF.Readonly | PF.Money, Recom = RecomEx.RacDetSumPrim + RecomEx.ForceValrac)]
        public decimal PrimRac { get; set; }

        /// <summary>
        /// Ukupna vrijednost PDV u valuti dokumenta
        /// </summary>
        [ModelProperty("P.Por", ColKeys.Git + ColKeys.Money12, Idx = 33, Flags = PF.Readonly | PF.Money, Recom = RecomEx.RacDetSumPrim + RecomEx.ForceValrac)]
        public decimal PrimPor { get; set; }

        /// <summary>
        /// Ukupna vrijednost osnovice u valuti dokumenta
        /// </summary>
        [ModelProperty("P.Osn", ColKeys.Git + ColKeys.Money12, Idx = 33, Flags = PF.Readonly | PF.Money, Recom = RecomEx.RacDetSumPrim + RecomEx.ForceValrac)]
        public decimal PrimOsn { get; set; }

        /// <summary>
        /// Ukupna vrijednost u sekundarnoj valuti sa uključenim porezom
        /// </summary>
        [ModelProperty("S.R.", ColKeys.Git12 + ColKeys.Money12, Idx = 37, Flags = PF.Readonly, Recom = RecomEx.RacDetSumSec + RecomEx.ForceValrac)]
        public decimal SecRac { get; set; }

        /// <summary>
        /// Samo preko izlaznog računa se računa skladište, tako da se stanje skladišta izračunava 
        /// preko izlaznih računa i skladište ima svoje račune u povijesti kalkulacije. Ovo polje u 
        /// Statu je reband za ka Org kroz koje ostali korisnici kroz organizacijsko obrise postavljaju 
        /// svoj pristup Izlaznim računima.
        /// </summary>
        [IgnoreProperty]
        public int IDOrg { get; set; }

        /// <summary>
        /// Dokument dobavljača
        /// </summary>
        [IgnoreProperty]
        public string DokumDob { get; set; }

        /// <summary>
        /// Posebne oznake u prometu
        /// </summary>
        [IgnoreProperty]
        public int ITO { get; set; }

        /// <summary>
        /// Vrsta računa
        /// </summary>
        [IgnoreProperty]
        public int NP { get; set; }

        /// <summary>
        /// Vrsta računa file
        /// </summary>
        [ModelProperty("Vrsta", ColKeys.Git12, Idx = 43, Flags = PF.Required)]
        public int VRUFA { get; set; }

        [IgnoreProperty]
        public int PD { get; set; }

        /// <summary>
        /// Pdv način unosa i obrade
        /// </summary>
        [ModelProperty("Pdv način", ColKeys.Git12, Idx = 45, Flags = PF.Required | PF.FK | PF.FKD, PkType = typeof(Mpc))]
        public int? VPD { get; set; }

        /// <summary>
        /// OIB partnera na dokumentu
        /// </summary>
        [ModelProperty("OIB", ColKeys.Git + ColKeys.W16, Idx = 46, Flags = PF.Required | PF.Readonly)]
        public string OIB { get; set; }
        /// <summary>
        /// Veza_VS and Veza_IDDoc are ignored here but are hidden FK columns on Rac, so the same
        /// property name is handled differently per class.
        /// </summary>
        [IgnoreProperty]
        public Nullable<int> Veza_VS { get; set; }
        [IgnoreProperty]
        public Nullable<int> Veza_IDDoc { get; set; }

        /// <summary>
        /// ID ulaznog računa vezanog za ovaj ulazni račun (ne izlazni!);
        /// </summary>
        [IgnoreProperty]
        public Nullable<int> IDRacUlazni { get; set; }

        /// <summary>
        /// Here IDPdv and IDStv carry hidden env attributes, unlike the same properties on Rac.
        /// </summary>
        [ModelProperty("IDPDV", ColKeys.Hidden, PF.Hidden | PF.Env, 0)]
        public Nullable<int> IDPdv { get; set; }

        /// <summary>
        /// The caption "SKSTCK" and the property name IDStv differ. Renaming one does not rename
        /// the other.
        /// </summary>
        [ModelProperty("SKSTCK", ColKeys.Hidden, PF.Hidden | PF.Env, 0)]
        public Nullable<int> IDStv { get; set; }

        /// <summary>
        /// Dokument unesen preko Pos-a
        /// </summary>
        [IgnoreProperty]
        public int UFAUNOS { get; set; }

        #region Sistemski podaci
        /// <summary>
        /// Korisnik koji je unio
        /// </summary>
        [ModelProperty("SysUser", ColKeys.Hidden, PF.Hidden | PF.Env, 0)]
        public int SysUser { get; set; }

        /// <summary>
        /// Datuma i vrijeme unosa/promjene
        /// </summary>
        [ModelProperty("Promjena", ColKeys.Git + ColKeys.TimeW, Idx = 901, Flags = PF.DateTime)]
        public DateTime SysTime { get; set; }

        /// <summary>
        /// Poziv na testiranje optimističnih konkurencija
        /// </summary>
        [ModelProperty("SYSVER", ColKeys.Ignore, PF.Hidden, 0)]
        public byte[] SysVer { get; set; }

        /// <summary>
        /// ValRab and PrimRab are read-only decimals under ColKeys.Ignore. On a new instance they
        /// are 0.
        /// </summary>
        [ModelProperty("VALRAB", ColKeys.Ignore, PF.Readonly, 0)]
        public decimal ValRab { get; set; }

        [ModelProperty("PRIMRAB", ColKeys.Ignore, PF.Readonly, 0)]
        public decimal PrimRab { get; set; }

        [ModelProperty("IDKPI_DET", ColKeys.Hidden, PF.Hidden | PF.Env, 0)]
        public Nullable<int> IDKpiDet { get; set; }

        /// <summary>
        /// The caption "IDKALK" differs from the property name Veza_IDKalk. Null means no link is
        /// stored.
        /// </summary>
        [ModelProperty("IDKALK", ColKeys.Hidden, PF.Hidden | PF.Env, 0)]
        public Nullable<int> Veza_IDKalk { get; set; }

        /// <summary>
        /// PLASTS also appears on Rac with the same caption and flags.
        /// </summary>
        [ModelProperty("PLASTS", ColKeys.Hidden, PF.Hidden | PF.Env, 0)]
        public int PLASTS { get; set; }

        #endregion Sistemski podaci

        #region Navigacijska svojstva

        /// <summary>
        /// Država
        /// </summary>
        public virtual Drz Drz { get; set; }

        /// <summary>
        /// Poslovni partner
        /// </summary>
        public virtual Partner Partner { get; set; }

        /// <summary>
        /// Valuta
        /// </summary>
        public virtual Val Val { get; set; }

        /// <summary>
        /// Stavke ulaznog računa
        /// </summary>
        public virtual BindingList<RacUlazniDet> RacUlazniDet { get; set; }

        #endregion Navigacijska svojstva
    }
}
