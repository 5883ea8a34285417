using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations.Schema;

namespace FenneLia.Model
{
    /// <summary>
    /// Izlazni račun
    /// </summary>
    [Table("Rac")]
    public class Rac : ITecajPrim, ITecajSec, ISkPdv
    {
        /// <summary>
        /// EF also calls this parameterless constructor when it materializes a stored invoice, so
        /// RacDet starts as an empty list on both new and loaded instances instead of null.
        /// </summary>
        public Rac()
        {
            // BindingList raises ListChanged on every add and remove, so a grid bound to RacDet
            // refreshes as detail rows change.
            RacDet = new BindingList<RacDet>();
        }

        /// <summary>
        /// Primary key by EF's convention for a property named ID. It carries no ModelProperty.
        /// </summary>
        public int ID { get; set; }

        /// <summary>
        /// Podružnica
        /// </summary>
        [ModelProperty("Podružnica", ColKeys.Git + ColKeys.W4, Idx = 1, Flags = PF.Required | PF.FK | PF.STT, PkType = typeof(Pod))]
        public int IDPod { get; set; }

        /// <summary>
        /// Poslovni prostor
        /// </summary>
        [ModelProperty("Poslovni prostor", ColKeys.Git + ColKeys.W4, Idx = 3, Flags = PF.Required | PF.FK | PF.Hard, PkType = typeof(PProstor), Recom = RecomEx.ValSmartMem)]
        public int IDPProstor { get; set; }

        /// <summary>
        /// Blagajna
        /// </summary>
        [ModelProperty("Blagajna", ColKeys.Git + ColKeys.W4, Idx = 4, Flags = PF.Required | PF.FK | PF.Hard, PkType = typeof(Blagajna), DependsOn = nameof(IDPProstor))]
        public int IDBlagajna { get; set; }

        /// <summary>
        /// Godina izrade
        /// </summary>
        [ModelProperty("God", ColKeys.Git + ColKeys.W4, Idx = 5, Flags = PF.Required | PF.Date | PF.Hard)]
        public int Godina { get; set; }

        /// <summary>
        /// Vrsta stavke
        /// </summary>
        [ModelProperty("VS", ColKeys.Git + ColKeys.W4, Idx = 6, Flags = PF.Required | PF.FK | PF.Hard, PkType = typeof(Enums.VSDoc), Cb = true)]
        public int VS { get; set; }

        /// <summary>
        /// Radni nalog primke
        /// </summary>
        [ModelProperty("Radni nalog", ColKeys.Git + ColKeys.W4, Idx = 8, Flags = PF.Required | PF.FK | PF.Soft | PF.Hidden, PkType = typeof(RadNal))]
        public int RACSTS { get; set; }

        /// <summary>
        /// Vrsta stavke veznog računa
        /// </summary>
        [ModelProperty("Vez.VS", ColKeys.Git + ColKeys.W4, Idx = 10, Flags = PF.FK | PF.Soft | PF.Hidden, PkType = typeof(Enums.VSDoc), Cb = true)]
        public int? Veza_VS { get; set; }

        /// <summary>
        /// ID dokumenta veznog računa
        /// </summary>
        [ModelProperty("Vez.IDDoc", ColKeys.Git + ColKeys.W4, Idx = 10, Flags = PF.FK | PF.Soft | PF.Hidden, PkType = typeof(object))]
        public int? Veza_IDDoc { get; set; }

        /// <summary>
        /// Redni broj računa u godini
        /// </summary>
        [ModelProperty("Broj", ColKeys.Git4, Idx = 13, Flags = PF.Required | PF.Key | PF.Int)]
        public int Broj { get; set; }

        /// <summary>
        /// Poslovni prostor računa (2 znaka)
        /// </summary>
        [ModelProperty("Prostor", ColKeys.Git + ColKeys.W10, Idx = 11, Flags = PF.Required | PF.Hidden)]
        public string Prostor { get; set; }

        /// <summary>
        /// Blagajna računa
        /// </summary>
        [ModelProperty("Blagajna", ColKeys.Git  + ColKeys.W10, Idx = 12, Flags = PF.Required | PF.Hidden)]
        public int Blagajna { get; set; }

        /// <summary>
        /// Partner za isporuku
        /// </summary>
        [ModelProperty("Isporuka", ColKeys.Git + ColKeys.Partner, Idx = 14, Flags = PF.Required | PF.FK | PF.Chk700, PkType = typeof(Partner))]
        public int IDPartner_Isporuka { get; set; }

        /// <summary>
        /// Partner za račun
        /// </summary>
        [ModelProperty("OIB", ColKeys.Git + ColKeys.Partner, Idx = 16, Flags = PF.Required | PF.FK | PF.Hard, PkType = typeof(Partner), PostEnter = "Partner")]
        public int IDPartner_Racun { get; set; }

        /// <summary>
        /// Datum izrade računa
        /// </summary>
        [ModelProperty("Izrada", ColKeys.Git12 + ColKeys.DatW, Idx = 18, Flags = PF.Required | PF.Date)]
        public DateTime DatIzrade { get; set; }

        /// <summary>
        /// Datum isporuke robe/usluge
        /// </summary>
        [ModelProperty("Isporuka", ColKeys.Git12 + ColKeys.DatW, Idx = 19, Flags = PF.Required | PF.Date)]
        public DateTime DatIsporuke { get; set; }

        /// <summary>
        /// Datum dospijeća
        /// </summary>
        [ModelProperty("Dospijeće", ColKeys.Git12 + ColKeys.DatW, Idx = 20, Flags = PF.Required | PF.Date | PF.Readonly, Recom = RecomEx.ValCopyToPrim + RecomEx.ValCopyEditPrim)]
        public DateTime DatDospijeca { get; set; }

        /// <summary>
        /// Rok plaćanja u danima
        /// </summary>
        [ModelProperty("Rok", ColKeys.Git4, Idx = 21 , Flags = PF.Required | PF.Int, Recom = RecomEx.ValRokPlac)]
        public int Rok { get; set; }

        /// <summary>
        /// IKASA has no attribute and is a separate value from the nullable IDKasa below. Setting
        /// one never changes the other.
        /// </summary>
        public int IKASA { get; set; }

        /// <summary>
        /// Način plaćanja
        /// </summary>
        [ModelProperty("Način pl.", ColKeys.Git + ColKeys.W10, Idx = 24, Flags = PF.FK | PF.Hard, PkType = typeof(Kasa))]
        public int? IDKasa { get; set; }

        /// <summary>
        /// Država
        /// </summary>
        [ModelProperty("Država", ColKeys.Git + ColKeys.W10, Idx = 26, Flags = PF.Required | PF.FK | PF.Hard, PkType = typeof(Drz))]
        public int IDDrz { get; set; }

        /// <summary>
        /// Valuta primarna dokumenta
        /// </summary>
        [ModelProperty("Val.Prim", ColKeys.Git + ColKeys.W10, Idx = 28, Flags = PF.Required | PF.FK | PF.STT, PkType = typeof(Val), Cb = true, Recom = RecomEx.ValCopyToSec)]
        public int IDVal { get; set; }

        /// <summary>
        /// Vrsta konverzije valute
        /// </summary>
        [ModelProperty("V.Kon", ColKeys.Git + ColKeys.W10, Idx = 30, Flags = PF.Required | PF.FK | PF.Hard, PkType = typeof(Enums.VRK), Recom = RecomEx.ValAddTrans + RecomEx.ForceValrac)]
        public int VRK { get; set; }

        /// <summary>
        /// Datum valute tečaja primarne valute
        /// </summary>
        [ModelProperty("Datum Teč", ColKeys.Git + ColKeys.DatW, Idx = 31, Flags = PF.DateTime, Recom = RecomEx.ForceValrac)]
        public DateTime TecValDat { get; set; }

        /// <summary>
        /// Jedinica za izračunavanje sekundarne valute
        /// </summary>
        [ModelProperty("Jedinica", ColKeys.Git + ColKeys.W10, Idx = 32, Flags = PF.Int, Recom = RecomEx.ValCopyToSec)]
        public int TecValJed { get; set; }

        /// <summary>
        /// Tečaj primarne valute za sekundarnu valutu dokumenta
        /// </summary>
        [ModelProperty("Teč", ColKeys.Git + ColKeys.W10, Idx = 33, Flags = PF.Decimal, Recom = RecomEx.ValCopyToSec)]
        public decimal TecValIzn { get; set; }

        /// <summary>
        /// Datum valute tečaja sekundarne valute
        /// </summary>
        [ModelProperty("Datum", ColKeys.Git + ColKeys.W20, Idx = 34, Flags = PF.Readonly)]
        public DateTime TecSecDat { get; set; }

        /// <summary>
        /// Jedinica za izračunavanje primarne valute
        /// </summary>
        [ModelProperty("Jedinica", ColKeys.Git + ColKeys.W10, Idx = 35, Flags = PF.Readonly)]
        public int TecSecJed { get; set; }

        /// <summary>
        /// Dokument primarne valute za sekundarnu valutu dokumenta
        /// </summary>
        [ModelProperty("Teč", ColKeys.Git + ColKeys.W10, Idx = 36, Flags = PF.Readonly)]
        public decimal TecSecIzn { get; set; }

        /// <summary>
        /// Poslovni partner dokumenta
        /// </summary>
        [IgnoreProperty]
        public int NP { get; set; }

        /// <summary>
        /// Način plaćanja za trgovinjski posao
        /// </summary>
        [ModelProperty("Način", ColKeys.Git + ColKeys.W10, Idx = 38, Flags = PF.Int + PF.Env, Recom = RecomEx.PartnerKasa)]
        public int RACISP { get; set; }

        /// <summary>
        /// Država prvog porijekla
        /// </summary>
        [IgnoreProperty]
        public int VIFE { get; set; }

        /// <summary>
        /// Posebne oznake u prometu
        /// </summary>
        [ModelProperty("Posebne o.pl.", ColKeys.Git + ColKeys.W10, Idx = 40, Flags = PF.FK + PF.Env)]
        public int ITO { get; set; }

        /// <summary>
        /// Načina reklamacije
        /// </summary>
        [IgnoreProperty]
        public int NVR { get; set; }

        /// <summary>
        /// Vrsta prijevoza
        /// </summary>
        [ModelProperty("Prijevoz", ColKeys.Git + ColKeys.W10, Idx = 42, Flags = PF.Int + PF.Env)]
        public int TIZ { get; set; }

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
        [ModelProperty("Napomena", ColKeys.Git, Idx = 44, Flags = PF.Text + PF.Env)]
        public string Napomena { get; set; }

        /// <summary>
        /// Ukupna vrijednost stavke u valuti računa sa uključenim PDV-om
        /// </summary>
        [ModelProperty("V.R.", ColKeys.Git + ColKeys.Money, Idx = 45, Flags = PF.Money, Recom = RecomEx.RacDetSumVal + RecomEx.ValRacAddPor + RecomEx.ValRacAddRab)]
        public decimal ValRac { get; set; }

        /// <summary>
        /// Ukupna vrijednost stavke u primarnoj valuti sa uključenim PDV-om
        /// </summary>
        [ModelProperty("P.R.", ColKeys.Git + ColKeys.Money, Idx = 47, Flags = PF.Money, Recom = RecomEx.RacDetSumPrim + RecomEx.ForceValrac)]
        public decimal PrimRac { get; set; }
        
        /// <summary>
        /// Ukupna vrijednost u sekundarnoj valuti sa uključenim porezom
        /// </summary>
        [ModelProperty("S.R.", ColKeys.Git + ColKeys.Money, Idx = 49, Flags = PF.Money, Recom = RecomEx.RacDetSumSec + RecomEx.ForceValrac)]
        public decimal SecRac { get; set; }

        /// <summary>
        /// Mjesto troška
        /// </summary>
        public int IDOKST { get; set; }

        /// <summary>
        /// IDPdv and IDStv have no ModelProperty here, while RacUlazni marks the same properties as
        /// hidden env columns. Null means no reference is set.
        /// </summary>
        public Nullable<int> IDPdv { get; set; }

        public Nullable<int> IDStv { get; set; }

        /// <summary>
        /// Samo preko ovog računa računa se skladiste i skladište ima svoje račune u povijesti
        /// kalkulacije. Ovo polje u Statu je reband za ka Org kroz koje ostali korisnici kroz 
        /// organizacijsko obrise postavljaju svoj pristup računima.
        /// </summary>
        [IgnoreProperty]
        public int IDOrg { get; set; }

        /// <summary>
        /// Vrsta kontiranja PDV-a
        /// </summary>
        [ModelProperty("Kontiranje", ColKeys.Git + ColKeys.W10, Idx = 52, Flags = PF.Int + PF.Env)]
        public int TIPPDV { get; set; }

        /// <summary>
        /// Captions in this hidden block do not always match the property name; RACPOR uses "RN". A
        /// search by caption must use the caption, not the property name.
        /// </summary>
        [ModelProperty("RN", ColKeys.Hidden, PF.Hidden | PF.Env, 0)]
        public int RACPOR { get; set; }

        [ModelProperty("FISTS", ColKeys.Hidden, PF.Hidden | PF.Env, 0)]
        public int FISTS { get; set; }

        [ModelProperty("PLASTS", ColKeys.Hidden, PF.Hidden | PF.Env, 0)]
        public int PLASTS { get; set; }

        /// <summary>
        /// A non-nullable DateTime, so a new invoice holds DateTime.MinValue here until a value is
        /// assigned. If it is saved to a SQL Server datetime column, that value is out of range.
        /// </summary>
        [ModelProperty("FISDATLAST", ColKeys.Hidden, PF.Hidden | PF.Env, 0)]
        public DateTime FisDatLast { get; set; }

        /// <summary>
        /// The fiscal strings start as null on a new invoice. Nothing in this class gives them a
        /// default.
        /// </summary>
        [ModelProperty("FISJIR", ColKeys.Hidden, PF.Hidden | PF.Env, 0)]
        public string FisJIR { get; set; }

        [ModelProperty("FISZKOD", ColKeys.Hidden, PF.Hidden | PF.Env, 0)]
        public string FisZKod { get; set; }

        /// <summary>
        /// OIB values are kept as strings, which preserves any leading zero of the 11-digit number.
        /// </summary>
        [ModelProperty("FISOIB_OP", ColKeys.Hidden, PF.Hidden | PF.Env, 0)]
        public string FisOIB_Op { get; set; }

        [ModelProperty("FISOIB_POD", ColKeys.Hidden, PF.Hidden | PF.Env, 0)]
        public string FisOIB_Pod { get; set; }

        [ModelProperty("FISERR", ColKeys.Hidden, PF.Hidden | PF.Env, 0)]
        public string FisErr { get; set; }

        [ModelProperty("FISCNT", ColKeys.Hidden, PF.Hidden | PF.Env, 0)]
        public int FisCnt { get; set; }

        /// <summary>
        /// Dokument izdat i overuzet
        /// </summary>
        [ModelProperty("Izradio", ColKeys.Git + ColKeys.W20, Idx = 61, Flags = PF.Hard + PF.Username)]
        public string Doc_Nas { get; set; }

        /// <summary>
        /// Dokument zatvorio
        /// </summary>
        [ModelProperty("Zatvor.", ColKeys.Git + ColKeys.W20, Idx = 62, Flags = PF.Hard + PF.Username)]
        public string Doc_Vas { get; set; }

        /// <summary>
        /// Korisnik koji je unio
        /// </summary>
        [IgnoreProperty]
        public int SysUser { get; set; }

        /// <summary>
        /// Datuma i vrijeme promjene
        /// </summary>
        [ModelProperty("Promjena", ColKeys.Git + ColKeys.TimeW, Idx = 64, Flags = PF.DateTime + PF.Hard)]
        public DateTime SysTime { get; set; }

        /// <summary>
        /// Poziv na testiranje optimističnih konkurencija
        /// </summary>
        [ModelProperty("", ColKeys.Hidden, PF.Hidden, 0)]
        public byte[] SysVer { get; set; }

        /// <summary>
        /// Skl_VS and Skl_ID are nullable, so an invoice may carry no reference here. They are
        /// separate properties, and nothing in this class keeps them set together.
        /// </summary>
        [ModelProperty("SK_VS", ColKeys.Hidden, PF.Hidden | PF.Env, 0)]
        public Nullable<int> Skl_VS { get; set; }

        [ModelProperty("SK_ID", ColKeys.Hidden, PF.Hidden | PF.Env, 0)]
        public Nullable<int> Skl_ID { get; set; }

        [ModelProperty("IDKPI_DET", ColKeys.Hidden, PF.Hidden | PF.Env, 0)]
        public Nullable<int> IDKpiDet { get; set; }

        /// <summary>
        /// RACSTS above also points at RadNal but is a required int. This nullable IDRadNal is an
        /// independent property, so the two values can differ.
        /// </summary>
        [ModelProperty("IDRADNAL", ColKeys.Hidden, PF.Hidden | PF.Env, 0)]
        public Nullable<int> IDRadNal { get; set; }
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
        /// Stavke računa
        /// </summary>
        public virtual BindingList<RacDet> RacDet { get; set; }

        #endregion Navigacijska svojstva
    }
}
