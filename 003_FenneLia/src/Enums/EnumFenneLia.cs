/*
 * Shared enums for document kinds, statuses, tax, fiscal, stock and report settings. Most members
 * carry explicit numbers, and many lists have gaps, start above zero or are declared out of
 * numeric order. The number, not the position, identifies a member, so changing a number changes
 * how any stored or cast integer is read. Enums without explicit numbers take 0, 1, 2 in
 * declaration order, so reordering those members changes their values. Where no member is 0, or 0
 * is not listed first, default(T) is an unnamed value or a member other than the first one.
 */
namespace FenneLia.Enums
{
    /// <summary>
    /// Declared out of numeric order: Dobavljaci is 1 and Kupci is 2, the same numbering as DK. No
    /// member is 0, so default(RobaEditType) is an unnamed value.
    /// </summary>
    public enum RobaEditType
    {
        Kupci = 2,
        Dobavljaci = 1
    }


    public enum TIPOJ
    {
        Poduzece = 1,
        Poslovnica = 2,
        RadnaJedinica = 3,
        SkladiSte = 4,
        Pogon = 5,
        MjestoTroska = 6,
        Diskont = 7
    }

    public enum TIPP
    {
        Korporacija = 1, PravnaOsoba = 2, DioPravneOsobe = 3
    }

    public enum TIPPDV
    {
        Nema_PDV_R0 = 0,
        Ima_PDV_R1 = 1,
        Ima_PDV_PoNaplati_R2 = 2
    }

    /// <summary>
    /// Nepoznato is -1, so default(TIZ) and any field that is never set are OK_IzmjenaRacuna (0),
    /// not Nepoznato.
    /// </summary>
    public enum TIZ
    {
        Nepoznato = -1,
        OK_IzmjenaRacuna = 0,
        StornoRacuna = 1,
        Bonus = 2,
        SuperRabat = 3
    }

    public enum RacunStatus
    {
        Racun = 0,
        Storno = 1,
        StorniranRacun = 2,
        PonudaPretvorenaURacun = 3
    }

    /// <summary>
    /// No member is 0, so an unset field holds a value with no name.
    /// </summary>
    public enum TRO_SERVIS
    {
        Na_teret_korisnika = 1,
        Na_teret_jamstva = 2,
        Na_nas_teret = 3
    }

    /// <summary>
    /// Only 0, 9 and 999 are named. Any other integer still casts without error, but it prints as a
    /// number and fails Enum.IsDefined.
    /// </summary>
    public enum TUSR
    {
        NijePoznato = 0,
        OstaliRadnici = 9,
        Admin = 999
    }
    
    public enum ReportType
    {
        PDF = 0,
        WORD = 1,
        EXCEL = 2
    }
    
    /// <summary>
    /// Members are listed out of numeric order. Enum.GetValues returns them sorted by value (10,
    /// 33, 35, 37, 40, 50, 60, 65, 70, 99), not as declared.
    /// </summary>
    public enum VKL
    {
        Oprema = 10,
        Proizvodi = 60,
        TrgovackaRoba = 65,
        Usluge = 70,
        Ambalaza = 99,
        UslugeTrosak = 33,
        RezervniDijelovi = 35,
        SitniInventar = 37,
        Materijal = 40,
        Sirovine = 50,

    }
    
    public enum ReportOutput
    {
        Report = 0,
        Email = 1,
        File = 2
    }

    public enum UVJPOR
    {
        Nepoznato = 0,
        OsnovniKatalog = 1

    }

    public enum SKL_VRC
    {
        ObracunskaCijena = 1,
        CijenaIzNarudzbeDobavljacu = 2,
        OstaleCijene = 3
    }

    public enum SKL_TIP
    {
        Skladiste = 1,
        Dobavljac = 2,
        Kupac = 3,
        RJ = 4,
        Radnik = 5
    }

    public enum SKL_UI
    {
        Ulaz = 1,
        Izlaz = 2
    }

    /// <summary>
    /// Internal, so it is usable only inside this assembly.
    /// </summary>
    internal enum SKL_INVPER
    {
        Godisnja = 1,
        Mjesecna = 2,
        Dnevna = 3
    }



    public enum SKL_IAMB
    {
        AutomatskoVodjenjeAmbalaze_Ne = 0,
        AutomatskoVodjenjeAmbalaze_Da = 1
    }

    /// <summary>
    /// Pocetno is 9, which leaves 3 to 8 unnamed.
    /// </summary>
    public enum SKL_TPS
    {
        Tekuce = 0,
        Proslo = 1,
        ProsloZatvoreno = 2,
        Pocetno = 9
    }

    public enum SKL_ISKL
    {
        Nabava = 1,
        Prodaja = 2,
        Nabava_i_Prodaja = 3
    }







    public enum UfaUnos
    {
        UnosPoreznihRazreda = 0,
        UnosRobe = 1
    }

    public enum VRUFA
    {
        NabavaRobe = 1
    }

    public enum Upis_Ufa
    {
        NeDefinirano = 0
    }

    /// <summary>
    /// Values rise in declaration order from 0 to 100 with gaps, so less-than or greater-than tests
    /// follow the listed sequence. A new state needs a number inside the gap at its place.
    /// </summary>
    public enum RNSTS
    {
        Nije_poznato = 0,
        Planiran = 1,
        Otvoren = 2,
        Izvrsenje_u_tijeku = 10,
        Izvrsen_pregled = 12,
        Naruceni_dijelovi = 14,
        Izvrsen_pregled_naruceni_dijelovi = 16,
        Nema_nikog_na_adresi = 30,
        Rijesen = 40,
        Obracunat = 50,
        Fakturiran = 60,
        Storniran = 100
    }

    /// <summary>
    /// Storno kinds are the base kind plus one: Racun 710 and RacunStorno 711, RacunUlazni 200 and
    /// 201, RadniNalog 500 and 501. Master is 0 and is therefore the default. SviSkladisni is the
    /// largest value, 1000.
    /// </summary>
    public enum VSDoc
    {
        Master = 0,
        Ponuda = 705,
        Racun = 710,
        RacunStorno = 711,
        RacunUlazni = 200,
        RacunUlazniStorno = 201,
        Isplata = 210,
        Uplata = 100,
        UplataZbirna = 110,
        TecajnaRazlikaRacun = 751,
        TecajnaRazlikaRacunUlazni = 251,
        KalkulacijaUlaza = 315,
        PrimkaDobavljaca = 310,
        PovratDobavljacu = 320,
        Izdatnica = 330,
        Povratnica = 340,
        IzdatnicaSitnogInventara = 350,
        PovratSitnogInventara = 360,
        Zapisnik_U_Skladistu = 370,
        MedjuskladisniList = 380,
        PrimkaTrgovackeRobe = 650,
        PovratTrgovacekeRobe = 660,
        Otpremnica = 760,
        PovratKupca = 780,
        RadniNalog = 500,
        RadniNalog_Storno = 501,
        SviSkladisni = 1000,
    }

    public enum SKL_IDOK
    {
        Nedojavljeno = 0,
        Dojavljeno = 1,
        Fakturirano = 2,
        NeFakturiraSe = 3,
        Odobreno = 4,
        Iskalkulirano = 5
    }

    /// <summary>
    /// The default value 0 is AllowedChange, even though InitialLoadNoChange is listed first.
    /// </summary>
    public enum Prom
    {
        InitialLoadNoChange = 3,
        AllowedChange = 0
    }

    internal enum VTXT
    {
        Kupac_oslobodjen_PDV = 0,
        Ponuda = 5,
        Racun = 9
    }

    public enum VALPRIKAZ
    {
        PrikaziSvugdje = 0,
        NePrikazujKodTecaja = 1
    }

    public enum XPD4
    {
        Redovno = 0,
        Iznimka = 1
    }

    public enum PRIJ_KVAR
    {
        Nije_poznato = 0,
        Telefon = 1,
        Mobitel = 2,
        Fax = 3,
        Mail_poruka = 4,
        Osobno = 5,
        Dokument_korisnika = 6,
        Ostalo = 9
    }

    public enum RACISP
    {
        RedovnaIsporuka = 0,
    }

    public enum RACPOR
    {
        Oslobodjen_NeRacunaSe = 0,
        RacunaSe = 1,
    }

    /// <summary>
    /// 4 is skipped, so Rabat is 5 and Trošak is 6.
    /// </summary>
    public enum SIZ
    {
        NijeIzmjenaRacuna = 0,
        PogresanKupac = 1,
        PogresanProizvod = 2,
        Razlika_u_Cijeni = 3,
        Rabat = 5,
        Trošak = 6,
        Iznos = 7
    }

    /// <summary>
    /// OtvorenoDijelom is 3, and 2 has no member.
    /// </summary>
    public enum StvStatus
    {
        Otvoreno = 0,
        Zatvoreno = 1,
        OtvorenoDijelom = 3
    }

    internal enum Vrsta
    {
        Roba_Za_Isporuku = 1,
    }

    public enum TIPATR
    {
        AtributRobe = 1,
        AtributPartnera = 2
    }

    internal enum TipMulti
    {
        Picture = 0,
        HyperLink = 1
    }

    /// <summary>
    /// TuzPrijenosObveze is 8, and 4 to 7 are unnamed.
    /// </summary>
    public enum VIFE
    {
        Nije = 0,
        EksterniRacun = 1,
        DiskontRačun = 2,
        Usluge = 3,
        TuzPrijenosObveze = 8
    }

    internal enum VRK
    {
        GARROBEXKupovni = 100,
        GARROBEXSrednji = 101,
        GARROBEXProdajni = 102
    }

    public enum ReportParamDesc
    {
        REPPAR_POD = 0,
        REPPAR_TYPE = 1,
        REPPAR_NAZSTAV = 2,
        REPPAR_NAZSTAV1 = 3,
        REPPAR_AKTIVNOSTI = 4,
        REPPAR_ZAPHODE = 5,
    }

    public enum RepParamFromScreentype
    {
        ForReport = 0,
        ForQuery = 1,
    }

    public enum FormOpenMode
    {
        NewForm = 0,
        ActiveForm = 1
    }

    /// <summary>
    /// No member is 2, because ReportName is 3, so the values are not consecutive indexes.
    /// </summary>
    public enum ParamValue
    {
        PeriodStart = 0,
        PeriodEnd = 1,
        ReportName = 3,
        ReportSigniture = 4,
    }

    /// <summary>
    /// Values mix 0 to 12 with 100, 110, 120 and 130, and are not declared in numeric order.
    /// </summary>
    public enum Transakcije
    {
        TransPrihodOstali = 0,
        TransPrihodiOstvareni = 1,
        TransPrihodOstaliNarucitelj = 100,
        TransPrihodiOstvareniDobavljaci = 110,
        TransRashodiOstvareni = 2,
        TransRashodOstali = 3,
        TransRashodOstaliDobavljac = 120,
        TransRashodiOstvareniNarucitelj = 130,
        TransObracunPDV = 4,
        TransPlacenPDV = 5,
        TransObracunPMPRacunSe = 6,
        TransObracunPMPRacun = 7,
        TransPSNaUlazu = 8,
        TransPKNaUlazu = 9,
        TransPDVNaUlazu = 10,
        TransObracunPDVDobavljaca = 11,
        TransRashodiAmortizacije = 12,

    }
    public enum ITO
    {
        Izlazna = 0,
        Ulazna = 1,
        Placen = 2,
        Storno = 3,
        Terecenje = 4,
        Odobrenje = 5,
    }

    /// <summary>
    /// Pod.DigCertType
    /// </summary>
    public enum CertType
    {
        /// <summary>
        /// NoCert is -1, so default(CertType) is Test, not NoCert.
        /// </summary>
        NoCert = -1,
        Test = 0,
        Production = 1
    }

    /// <summary>
    /// Gumbi liste koje izvor podataka skriva (MasterSource.GetDisableButtonList)
    /// </summary>
    public enum DataListButtons
    {
        /// <summary>
        /// These have no explicit numbers, so Ispis_Export is 0 and Info is 5. Reordering them
        /// changes every shifted value.
        /// </summary>
        Ispis_Export,
        New,
        Edit,
        Del,
        Refresh,
        Info
    }

    public enum DrillType
    {
        Grid = 0,
        Form = 1
    }

    public enum KLSTIP
    {
        Roba = 1,
        Partneri = 2
    }

    public enum KPISts
    {
        Tekuca = 0,
        Prosla = 1,
        Zakljucena = 2
    }

    /// <summary>
    /// Status učitavanja stavke izvoda u SK
    /// </summary>
    public enum IZVSTS
    {
        NijeU_SK = 0,
        UcitanU_SK = 1,
        UcitanDijelomU_SK = 2,
        NeUcitavaSeU_SK = 3,
        ZatvorenU_SK = 4
    }

    public enum PLASTS
    {
        NijePlacen = 0,
        Placen = 1,
        PlacenRucno = 2,
        PlacenDjelomicno = 3
    }

    /// <summary>
    /// Rac.FISTS
    /// </summary>
    public enum FisStatus
    {
        /// <summary>
        /// NijeFiskaliziran is -1, so default(FisStatus) is NefiskalanRačun (0).
        /// </summary>
        NijeFiskaliziran = -1,
        NefiskalanRačun = 0,
        Fiskaliziran = 1,
        FiskalnaGreska = 2
    }

    /// <summary>
    /// PdvPer.PER
    /// </summary>
    public enum FlagZatvorenosti
    {
        Otvoren = 0,
        ZatvorenNakonPrvogProlaza = 1,
        ZatvorenPotpuno = 2
    }

    public enum IdeUZatvaranje
    {
        NeIde = 0,
        Ide = 1,
        Djelomicno = 2
    }

    public enum IPD
    {
        NijeDojavljen = 0,
        Dojavljen = 1
    }

    public enum ERacPoslan
    {
        NijePoslan = 0,
        Poslan = 1,
        NeSaljeSe = 2
    }

    /// <summary>
    /// PorezDet.PORTIP
    /// </summary>
    public enum PORTIP
    {
        Skip = 0,
        PoreznaStopa = 1,
        Iznos = 2
    }

    /// <summary>
    /// The only member is Includes (0), which is also the default.
    /// </summary>
    public enum FilterType
    {
        Includes
    }

    public enum NameFormat
    {
        Pretty,
        FileName,
        PDFOutput
    }

    public enum FISNUM
    {
        NemaFiskalizacije = 0
    }

    public enum FISBRTIP
    {
        Automatski = 0,
        Rucni = 1
    }

    public enum FISRACSLA
    {
        NemaFiskalizacije = 0,
        SaljuSeSviRacuni = 1,
        SaljuSeSamoGotvinskiRacuni = 2
    }

    public enum FisDostava
    {
        Redovna = 0,
        Nakdnadna = 1
    }

    /// <summary>
    /// PProstor.StatusPrijave (0 = nije prijavljen)
    /// </summary>
    public enum PPPrijava
    {
        /// <summary>
        /// No member is 0. A cast from 0 gives an unnamed value, and Enum.IsDefined returns false
        /// for it.
        /// </summary>
        Prijava = 1,
        Odjava = 2
    }

    public enum BrojacFetchType
    {
        Inital,
        Save
    }

    public enum Move
    {
        Up,
        Down
    }

    /// <summary>
    /// Implicit values: Insert 0, Update 1, Delete 2.
    /// </summary>
    public enum DbOp
    {
        Insert,
        Update,
        Delete
    }

    /// <summary>
    /// Stv.DK
    /// </summary>
    public enum DK
    {
        Dobavljac = 1,
        Kupac = 2
    }

    /// <summary>
    /// Stv.IDP
    /// </summary>
    public enum IDP
    {
        /// <summary>
        /// Duguje and Potrazuje are 1 and 2 here but 10 and 20 in OznTrans. An integer cast between
        /// the two enums therefore lands on the wrong or an unnamed member.
        /// </summary>
        Duguje = 1,
        Potrazuje = 2
    }

    /// <summary>
    /// Ztv.IZAP
    /// </summary>
    public enum IZAP
    {
        MASTER_VEZA = 1,
        VEZA = 2
    }

    /// <summary>
    /// Ztv.IADD, množitelj salda
    /// </summary>
    public enum IADD
    {
        /// <summary>
        /// As an integer factor, (int)RAZLICITE_STRANE times 250 gives -250, while JEDNAKE_STRANE
        /// keeps 250.
        /// </summary>
        JEDNAKE_STRANE = 1,
        RAZLICITE_STRANE = -1
    }

    /// <summary>
    /// Stv.OPK (0 = nije posebnog karaktera)
    /// </summary>
    public enum OPK
    {
        TecajnaRazlika = 1
    }

    /// <summary>
    /// IzvadakTransakcija.OznTrans
    /// </summary>
    public enum OznTrans
    {
        Duguje = 10,
        Potrazuje = 20,
        ZbirnaUplata = 30
    }

    /// <summary>
    /// Način plaćanja (Ozn NP)
    /// </summary>
    public enum NacinPlacanja
    {
        /// <summary>
        /// Gotovina is 0 and so is the value of an unset field.
        /// </summary>
        Gotovina = 0,
        Kartice = 1,
        Cek = 2,
        TransakcijskiRacun = 3,
        Ostalo = 4,
        Avansni = 5
    }

    /// <summary>
    /// Implicit values 0 to 2, so inserting or reordering members shifts the later values.
    /// </summary>
    public enum HRTaxType
    {
        Standard_PDV,
        Oslobodjeno,
        Neoporezivo
    }

    /// <summary>
    /// Implicit values 0 to 4 in declaration order. PPO is 4.
    /// </summary>
    public enum PDVTipDok
    {
        PDV,
        PDV_ZP,
        PDV_S,
        URA,
        PPO
    }

    public enum PDVZaprimanjeNacin
    {
        OtvoriPeriod
    }

    public enum ExportOpType
    {
        IFA,
        UFA
    }

    public enum AppType
    {
        Pupilla
    }

    public enum SEKTOR
    {
        IFT_FriUpravniODnosiTrgovackaDrustva = 2
    }

    public enum TBJTP
    {
        FenneLia = 1
    }

    public enum BJTP_VRSTA_JED_POD
    {
        SerijskiBroj = 1
    }

    public enum IzvodPartnerConflict
    {
        NemaKonflikta,
        NemaIBANa,
        ViseIBANa
    }

    public enum NVR
    {
        Nema = 0
    }

    public enum IASR
    {
        AsortimanmPrimarno = 1
    }

    public enum IAKT
    {
        Aktivan = 1
    }

    public enum JM
    {
        KOM = 1,
        KG = 2
    }

    public enum DN
    {
        Ne = 0
    }

    public enum OJ
    {
        Nepoznato = 0
    }

    public enum ArchiveOp
    {
        Backup,
        Restore
    }

    /// <summary>
    /// Ključevi ikona gumba (ToString().ToLower())
    /// </summary>
    public enum ECommerceToolbarButton
    {
        /// <summary>
        /// With the lower-casing, the keys are "ponudatoracun" and "pdvclose". Renaming a member
        /// changes its key.
        /// </summary>
        PonudaToRacun,
        PDVClose
    }

    /// <summary>
    /// Opcija PD_OBRPDV
    /// </summary>
    public enum OBRTIP
    {
        /// <summary>
        /// Only 3 is named, so the default 0 has no member.
        /// </summary>
        Kvartalni = 3
    }
}
