using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations.Schema;

namespace FenneLia.Model
{
    /// <summary>
    /// Zaglavlje temeljnice
    /// </summary>
    [Table("Stv")]
    public class Stv : ITecajPrim, ITecajSec
    {
        /// <summary>
        /// EF calls this constructor when it materializes a header too, so both detail lists start
        /// empty instead of null, and bound grids get ListChanged from them.
        /// </summary>
        public Stv()
        {
            // Ztv and Ztv1 hold the same entity type. With two collections to one type, EF treats
            // them as two separate relationships, each with its own foreign key on Ztv.
            Ztv = new BindingList<Ztv>();
            // Ztv1 is filled only through that second relationship. Adding a row here does not add
            // it to Ztv, and the reverse holds too.
            Ztv1 = new BindingList<Ztv>();
        }

        /// <summary>
        /// Primary key by EF convention for a property named ID. It carries no ModelProperty, so it
        /// is not among the indexed columns below.
        /// </summary>
        public int ID { get; set; }

        #region Filter
        /// <summary>
        /// Podružnica
        /// </summary>
        [ModelProperty("Podružnica", ColKeys.Git + ColKeys.W4, Idx = 1, Flags = PF.Required | PF.FK | PF.STT, PkType = typeof(Pod))]
        public int IDPod { get; set; }

        /// <summary>
        /// Godina dokumenta
        /// </summary>
        [ModelProperty("God", ColKeys.Git + ColKeys.W4, Idx = 3, Flags = PF.Required | PF.Date | PF.STT)]
        public int VS { get; set; }
        #endregion Filter
        #region ???
        /// <summary>
        /// Broj temeljnice
        /// </summary>
        [ModelProperty("Broj", ColKeys.Git + ColKeys.W8, Idx = 5 , Flags = PF.Required | PF.Key | PF.Int | PF.Hard)]
        public int RBT { get; set; }

        /// <summary>
        /// IDVeza is nullable and has no attribute. Null means the header is linked to nothing.
        /// </summary>
        public Nullable<int> IDVeza { get; set; }

        /// <summary>
        /// Smjer D=duguje, K=potražuje (nije bool; moguće buduće nevezani zapisi)
        /// </summary>
        [ModelProperty("Smjer", ColKeys.Git + ColKeys.W4, Idx = 7, Flags = PF.Required | PF.FK | PF.Readonly, Recom = RecomEx.PKDK, PkType = typeof(Enums.DK))]
        public int DK { get; set; }

        /// <summary>
        /// Vrsta posebne oznake u prometu (mora biti F=0, x=1...)
        /// </summary>
        [ModelProperty("Posebna oznaka", ColKeys.Git + ColKeys.W16, Idx = 9, Flags = PF.Required | PF.FK | PF.FK | PF.FKD, PkType = typeof(Enums.ITO))]
        public int ITO { get; set; }

        /// <summary>
        /// Idx 11 is also used by DatStavke, and IDKonto, declared later, uses 10. Idx values in
        /// this class are neither unique nor in declaration order.
        /// </summary>
        [ModelProperty("P", ColKeys.Hidden, PF.Hidden, 0, Idx = 11)]
        public int IDP { get; set; }
        #endregion ???
        #region Filter
        /// <summary>
        /// Konto
        /// </summary>
        [ModelProperty("Konto", ColKeys.Git + ColKeys.W16, Idx = 10, Flags = PF.Required | PF.FK | PF.STT, PkType = typeof(Konto))]
        public int IDKonto { get; set; }
        #endregion Filter
        #region ???
        /// <summary>
        /// Datum računovodstvene stavke
        /// </summary>
        [ModelProperty("Računovodstvo", ColKeys.Git12 + ColKeys.DatW, Idx = 11, Flags = PF.Required | PF.Date | PF.Readonly)]
        public DateTime DatStavke { get; set; }

        /// <summary>
        /// Datum nastanka poslovnog događaja
        /// </summary>
        [ModelProperty("Događaj", ColKeys.Git12 + ColKeys.DatW, Idx = 12, Flags = PF.Required | PF.Date)]
        public DateTime DatObveze { get; set; }

        /// <summary>
        /// Datum dospijeća stavke
        /// </summary>
        [ModelProperty("Dospijeće", ColKeys.Git12 + ColKeys.DatW, Idx = 13, Flags = PF.Required | PF.Date | PF.Readonly, Recom = RecomEx.ValCopyToPrim + RecomEx.ValCopyEditPrim)]
        public DateTime DatDospijeca { get; set; }

        /// <summary>
        /// Rok plaćanja u danima
        /// </summary>
        [ModelProperty("Rok", ColKeys.Git4, Idx = 14, Flags = PF.Required | PF.Int, Recom = RecomEx.ValCopyToPrim + RecomEx.ValCopyEditPrim)]
        public int Rok { get; set; }

        /// <summary>
        /// Broj dokumenta
        /// </summary>
        [ModelProperty("Dok.broj", ColKeys.Git + ColKeys.W12, Idx = 15,  Flags = PF.Text, Recom = RecomEx.ValCopyToPrim)]
        public string BrojDokumenta { get; set; }

        /// <summary>
        /// Stavka se obračunava u PDV-u
        /// </summary>
        [ModelProperty("ISCK", ColKeys.Hidden, PF.Hidden | PF.Env, 0)]
        public int ISCK { get; set; }
        /// <summary>
        /// Korisnik računovodstva (mora biti PP pravne osobe)
        /// </summary>
        [ModelProperty("IDPartnerKorp", ColKeys.Hidden, PF.Hidden | PF.Env, 0)]
        public int IDPartnerKorp { get; set; }

        /// <summary>
        /// Poslovni partner dokumenta
        /// </summary>
        [ModelProperty("Partner", ColKeys.Git + ColKeys.W16, Idx = 16, Flags = PF.Required | PF.FK | PF.Hard, PkType = typeof(Partner))]
        public int IDPartner { get; set; }

        /// <summary>
        /// Organizacijski dio koji obavlja dokument
        /// </summary>
        [ModelProperty("Org.dio", ColKeys.Hidden, PF.Hidden | PF.Env, 0)]
        public int IDOrg { get; set; }

        /// <summary>
        /// Mjesto troška
        /// </summary>
        [ModelProperty("Mjesto tros.", ColKeys.Git + ColKeys.W16, Idx = 17, Flags = PF.FK + PF.Hard, PkType = typeof(Org))]
        public int IDOKST { get; set; }

        /// <summary>
        /// Prihod/rashod (sektor)
        /// </summary>
        [ModelProperty("Prihod/Rashod", ColKeys.Git + ColKeys.W16, Idx = 18, Flags = PF.Int + PF.Hard, PkType = typeof(PR))]
        public int SEKTOR { get; set; }

        /// <summary>
        /// Države partnera
        /// </summary>
        [ModelProperty("Država", ColKeys.Git + ColKeys.W16, Idx = 19, Flags = PF.Required | PF.FK | PF.Hard, PkType = typeof(Drz))]
        public int IDDrz { get; set; }

        /// <summary>
        /// Promet izvoza i isporuka u EU
        /// </summary>
        [ModelProperty("Posebna oznaka", ColKeys.Git + ColKeys.W16, Idx = 20, Flags = PF.Int + PF.Hard, PkType = typeof(IZVOZ))]
        public int IZVOZ { get; set; }

        /// <summary>
        /// Način plaćanja (moguće null vrijednosti)
        /// </summary>
        [ModelProperty("Način plaćanja", ColKeys.Git12 + ColKeys.W16, Idx = 21, Flags = PF.FK | PF.Hard, PkType = typeof(Kasa))]
        public int? IDKasa { get; set; }

        /// <summary>
        /// Vrsta transakcije
        /// </summary>
        [ModelProperty("Vrsta transak.", ColKeys.Git + ColKeys.W16, Idx = 22, Flags = PF.Int + PF.Hard, PkType = typeof(NP))]
        public int NP { get; set; }

        /// <summary>
        /// Šifra operacije iz kontnog plana koja sadrži standardiziranu strukturu knjiženja
        /// </summary>
        [ModelProperty("Šifra opera.", ColKeys.Git + ColKeys.W16, Idx = 23, Flags = PF.Int)]
        public int OPK { get; set; }
        #endregion ???
        /// <summary>
        /// Opis sa dokumenta
        /// </summary>
        [ModelProperty("Opis", ColKeys.Git + ColKeys.W20, Idx = 24, Flags = PF.Text)]
        public string Opis { get; set; }

        /// <summary>
        /// Platitelj i primatelj novca
        /// </summary>
        [ModelProperty("Platitelj", ColKeys.Hidden, PF.Hidden, 0)]
        public Nullable<int> IDPlatitelj { get; set; }

        /// <summary>
        /// Broj IOD-a
        /// </summary>
        [ModelProperty("Izvod", ColKeys.Git + ColKeys.W12, Idx = 25, Flags = PF.Int + PF.Readonly)]
        public Nullable<int> IzvodBroj { get; set; }

        /// <summary>
        /// Redni broj u IOD-u
        /// </summary>
        [ModelProperty("Broj u izvodu", ColKeys.Git + ColKeys.W12, Idx = 26, Flags = PF.Int + PF.Readonly)]
        public Nullable<int> IzvodRedniBroj { get; set; }

        /// <summary>
        /// Datum IOD-a
        /// </summary>
        [ModelProperty("Datum izv", ColKeys.Git + ColKeys.W12, Idx = 27, Flags = PF.Date + PF.Readonly)]
        public Nullable<DateTime> IzvodDatum { get; set; }
        #region Tečaj
        /// <summary>
        /// Valuta primarna dokumenta
        /// </summary>
        [ModelProperty("Val.Prim", ColKeys.Git + ColKeys.W10, Idx = 28, Flags = PF.Required | PF.FK | PF.STT, PkType = typeof(Val), Cb = true)]
        public int IDVal { get; set; }

        /// <summary>
        /// Vrsta konverzije valute
        /// </summary>
        [ModelProperty("V.Kon", ColKeys.Git + ColKeys.W10, Idx = 28, Flags = PF.Required | PF.FK | PF.Hard, PkType = typeof(Enums.VRK))]
        public int VRK { get; set; }

        /// <summary>
        /// Datum valute tečaja primarne valute
        /// </summary>
        [ModelProperty("Datum Teč", ColKeys.Git + ColKeys.W10, Idx = 29, Flags = PF.Date, Recom = RecomEx.ValCopyToSec)]
        public DateTime TecValDat { get; set; }

        /// <summary>
        /// Jedinica za izračunavanje sekundarne valute
        /// </summary>
        [ModelProperty("Jedinica", ColKeys.Git + ColKeys.W10, Idx = 30, Flags = PF.Readonly)]
        public int TecValJed { get; set; }

        /// <summary>
        /// Tečaj primarne valute za sekundarnu valutu dokumenta
        /// </summary>
        [ModelProperty("Teč", ColKeys.Git + ColKeys.W10, Idx = 31, Flags = PF.Decimal, Recom = RecomEx.ValCopyEditPrim + RecomEx.ValCopyToSec)]
        public decimal TecValIzn { get; set; }

        /// <summary>
        /// Datum valute tečaja sekundarne valute
        /// </summary>
        [ModelProperty("Datum", ColKeys.Git + ColKeys.W10, Idx = 32, Flags = PF.Readonly)]
        public DateTime TecSecDat { get; set; }

        /// <summary>
        /// Jedinica za izračunavanje primarne valute
        /// </summary>
        [ModelProperty("Jedinica", ColKeys.Git + ColKeys.W10, Idx = 33, Flags = PF.Readonly)]
        public int TecSecJed { get; set; }

        /// <summary>
        /// Dokument primarne valute za sekundarnu valutu dokumenta
        /// </summary>
        [ModelProperty("Teč", ColKeys.Git + ColKeys.W10, Idx = 34, Flags = PF.Readonly)]
        public decimal TecSecIzn { get; set; }
        /// <summary>
        /// Iznos dokumenta u valuti
        /// </summary>
        [ModelProperty("Izn.Val", ColKeys.Git + ColKeys.Money, Idx = 35, Flags = PF.Money, Recom = RecomEx.ForceValStv)]
        public decimal IznVal { get; set; }

        /// <summary>
        /// Duguje iznos dokumenta u primarnoj valuti
        /// </summary>
        [ModelProperty("Iznos P", ColKeys.Git + ColKeys.Money, Idx = 36, Flags = PF.Money | PF.STT, Recom = RecomEx.ValStvSetIznosEnv)]
        public decimal IznPrim { get; set; }

        /// <summary>
        /// Iznos u sekundarnoj valuti dokumenta
        /// </summary>
        [ModelProperty("Iznos S", ColKeys.Git + ColKeys.Money, Idx = 37, Flags = PF.Money, Recom = RecomEx.ForceValStv)]
        public decimal IznSec { get; set; }

        /// <summary>
        /// Saldo dokumenta u valuti
        /// </summary>
        [ModelProperty("Saldo.Val", ColKeys.Git + ColKeys.Money, Idx = 38, Flags = PF.Money)]
        public decimal SaldoVal { get; set; }

        /// <summary>
        /// Saldo u primarnoj valuti dokumenta
        /// </summary>
        [ModelProperty("Saldo.Prim", ColKeys.Git + ColKeys.Money, Idx = 39, Flags = PF.Money)]
        public decimal SaldoPrim { get; set; }

        /// <summary>
        /// Saldo u sekundarnoj valuti dokumenta
        /// </summary>
        [ModelProperty("Saldo.Sec", ColKeys.Git + ColKeys.Money, Idx = 40, Flags = PF.Money)]
        public decimal SaldoSec { get; set; }
        #endregion Tečaj
        /// <summary>
        /// Korisnik koji je unio
        /// </summary>
        [ModelProperty("SysUser", ColKeys.Hidden, PF.Hidden | PF.Env, 0)]
        public int SysUser { get; set; }

        /// <summary>
        /// Datuma i vrijeme promjene
        /// </summary>
        [ModelProperty("Promjena", ColKeys.Git + ColKeys.TimeW, Idx = 901, Flags = PF.DateTime)]
        public DateTime SysTime { get; set; }

        /// <summary>
        /// Poziv na testiranje optimističnih konkurencija
        /// </summary>
        [ModelProperty("SYSVER", ColKeys.Ignore, PF.Hidden, 0)]
        public byte[] SysVer { get; set; }

        #region Navigacijska svojstva
        /// <summary>
        /// Država
        /// </summary>
        public virtual Drz Drz { get; set; }
        /// <summary>
        /// Partner
        /// </summary>
        public virtual Partner Partner { get; set; }

        /// <summary>
        /// Valuta
        /// </summary>
        public virtual Val Val { get; set; }

        /// <summary>
        /// Stavke dokumenta
        /// </summary>
        public virtual BindingList<Ztv> Ztv { get; set; }

        /// <summary>
        /// Stavke zeznog dokumenta
        /// </summary>
        public virtual BindingList<Ztv> Ztv1 { get; set; }

        #endregion Navigacijska svojstva
    }
}
