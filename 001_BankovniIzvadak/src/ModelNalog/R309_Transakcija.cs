using System;

namespace BankovniIzvadak.ModelNalog
{
    using BankovniIzvadak.Converters;
    using BankovniIzvadak.Model;

    //1 Dodatno
    // A - Naplatitelj ili njegova banka ne može se utvrditi na temelju ovih podataka
    // B - Ovlaštenik ili njegova banka ne mogu se utvrditi na temelju ovih podataka
    // AB - Nalogodavatelj i sudionici ne mogu se utvrditi na temelju ovih podataka

    //3 Zajednički pozivi na broj
    //3.1
    //S1, G1 u polju broja primatelja - u slogu 309 izostavlja se broj modela zaduženja i poziv na broj zaduženja, a u slogu 905 navodi se broj modela zaduženja i poziv na broj zaduženja.
    //3.2
    //S2, G2 u polju broja - u slogu 309 navodi se broj modela odobrenja i poziv na broj odobrenja, a u slogu  905 izostavlja se broj modela odobrenja i poziv na broj odobrenja.

    //4 Oznaka hitnosti
    //1-TRENUTNO
    //0- bez oznake (podešava se programski)

    public class R309_Transakcija : LinijaTeksta
    {
        /// <summary>
        /// Single transaction record 309. Fields run back to back from 1 to 997, each starting one
        /// position after the previous Do.
        /// </summary>
        [Polje(rbr: 1, naziv: "IBAN ili račun primatelja", opis: "", _od: 1, _do: 34, tip: typeof(StringConverter), vrsta: TipPolja.Mandatory)]
        public string IBAN_ili_RacunPrimatelja { get; set; }
        [Polje(rbr: 2, naziv: "Naziv primatelja", opis: "", _od: 35, _do: 104, tip: typeof(StringConverter), vrsta: TipPolja.Mandatory)]
        public string NazivPrimatelja { get; set; }
        /// <summary>
        /// DependentOnOtherFields marks fields whose need depends on other fields. The description
        /// ties address, seat and country to a recipient account in IBAN format.
        /// </summary>
        [Polje(rbr: 3, naziv: "Adresa primatelja", opis: "Ako je račun primatelja u IBAN formatu", _od: 105, _do: 139, tip: typeof(StringConverter), vrsta: TipPolja.DependentOnOtherFields)]
        public string Adresaprimatelja { get; set; }
        [Polje(rbr:4,naziv:"Sjedište primatelja",opis: "Ako je račun primatelja u IBAN formatu",_od: 140,_do: 174,tip: typeof(StringConverter),vrsta: TipPolja.DependentOnOtherFields)]
        public string SjedistePrimatelja { get; set; }
        /// <summary>
        /// The country code uses IntConverter over the three positions 175..177.
        /// </summary>
        [Polje(rbr:5,naziv:"Šifra zemlje primatelja", opis: "Ako je račun primatelja u IBAN formatu",_od: 175,_do: 177,tip: typeof (IntConverter), vrsta:TipPolja.DependentOnOtherFields)]
        public int SifraZemljePrimatelja { get; set; }
        /// <summary>
        /// The model and reference fields (4 and 22 characters) apply to Croatian residents without
        /// an IBAN, as the description states.
        /// </summary>
        [Polje(rbr:6,naziv:"Broj modela platitelja", opis: "Za hrvatske rezidente bez IBAN-a",_od: 178,_do: 181,tip: typeof(StringConverter),vrsta: TipPolja.Optional)]
        public string BrojModelPlatitelja { get; set; }
        [Polje(rbr:7,naziv:"Poziv na broj platitelja",opis: "Za hrvatske rezidente bez IBAN-a",_od: 182,_do: 203,tip: typeof(StringConverter),vrsta: TipPolja.Optional)]
        public string PozivNaBrojPlatitelja { get; set; }
        [Polje(rbr:8,naziv:"Šifra namjene", opis: "",_od: 204,_do: 207,tip:typeof (StringConverter), vrsta: TipPolja.Optional)]
        public string SifraNamjene { get; set; }
        [Polje(rbr:9,naziv:"Opis plaćanja", opis: "Plaćanjima na poseban račun proračuna, građanima i kućanstvima – poziv na broj odobrenja",_od: 208,_do: 347,tip:typeof (StringConverter), vrsta: TipPolja.Mandatory)]
        public string OpisPlacanja { get; set; }
        /// <summary>
        /// The amount fills 15 positions, 348..362. NalogCreator adds it into the group's total.
        /// </summary>
        [Polje(rbr:10,naziv:"Iznos",opis: "",_od: 348,_do: 362,tip: typeof(DecimalNalogIznosConverter), vrsta: TipPolja.Mandatory)]
        public decimal Iznos { get; set; }//Converter+ukupan iznos
        [Polje(rbr:11,naziv: "Broj modela primatelja", opis: "Za hrvatske rezidente bez IBAN-a", _od: 363, _do: 366, tip: typeof(StringConverter), vrsta: TipPolja.Optional)]
        public string BrojModelaPrimatelja { get; set; }
        [Polje(rbr:12,naziv:"Poziv na broj primatelja", opis: "Za hrvatske rezidente bez IBAN-a",_od: 367,_do: 388,tip:typeof (StringConverter), vrsta: TipPolja.Optional)]
        public string PozivNaBrojPrimatelja { get; set; }
        /// <summary>
        /// Fields 13–17 describe the recipient's bank, and all are DependentOnOtherFields.
        /// </summary>
        [Polje(rbr: 13, naziv: "BIC (SWIFT) adresa", opis: "", _od: 389, _do: 399, tip: typeof(StringConverter), vrsta: TipPolja.DependentOnOtherFields)]
        public string BIC_SWIFT_Adresa { get; set; }
        [Polje(rbr: 14, naziv: "Naziv banke primatelja", opis: "", _od: 400, _do: 469, tip: typeof(StringConverter), vrsta: TipPolja.DependentOnOtherFields)]
        public string NazivBankePrimatelja { get; set; }
        [Polje(rbr: 15, naziv: "Adresa banke primatelja", opis: "", _od: 470, _do: 504, tip: typeof(StringConverter), vrsta: TipPolja.DependentOnOtherFields)]
        public string AdresaBankePrimatelja { get; set; }
        [Polje(rbr: 16, naziv: "Sjedište banke primatelja", opis: "", _od: 505, _do: 539, tip: typeof(StringConverter), vrsta: TipPolja.DependentOnOtherFields)]
        public string SjedisteBankePrimatelja { get; set; }
        [Polje(rbr:17,naziv: "Šifra zemlje banke primatelja",opis: "",_od: 540,_do: 542,tip: typeof(IntConverter),vrsta:TipPolja.DependentOnOtherFields)]
        public int SifraZemljeBankePrimatelja { get; set; }
        /// <summary>
        /// Fields 18, 20 and 21 each use IntConverter over a single position. An int that is never
        /// set is written from 0.
        /// </summary>
        [Polje(rbr:18,naziv:"Vrsta strane osobe (obavlja se preko Finine šifre!)", opis: "Podatak se reportira temeljem rješenja Ministarstva financija",_od: 543,_do: 543,tip: typeof(IntConverter),vrsta: TipPolja.DependentOnOtherFields)]
        public int VrstaStraneOsobe { get; set; }
        [Polje(rbr: 19, naziv: "Valuta pokrića", opis: "Podatak se reportira temeljem rješenja Ministarstva financija", _od: 544, _do: 546, tip: typeof(StringConverter), vrsta: TipPolja.DependentOnOtherFields)]
        public string ValutaPokrica { get; set; }
        /// <summary>
        /// Per the field name, option values 1, 2 and 3 stand for SHA, OUR and BEN.
        /// </summary>
        [Polje(rbr: 20, naziv: "Troškovna opcija (značenje: Opcija 1–SHA, Opcija 2–OUR, Opcija 3–BEN)", opis: "Podatak se reportira temeljem rješenja Ministarstva financija", _od: 547, _do: 547, tip: typeof(IntConverter), vrsta: TipPolja.DependentOnOtherFields)]
        public int TroskovnaOpcija { get; set; }
        /// <summary>
        /// Per the notes above the class, 1 means immediate and 0 means no mark.
        /// </summary>
        [Polje(rbr: 21, naziv: "Oznaka hitnosti", opis: "", _od: 548, _do: 548, tip: typeof(IntConverter), vrsta: TipPolja.Optional)]
        public int OznakaHitnosti { get; set; }
        [Polje(rbr: 22, naziv: "Rezerva", opis: "ZA BANKU", _od: 549, _do: 997, tip: typeof(StringConverter), vrsta: TipPolja.Optional)]
        public string Rezerva { get; set; }
        /// <summary>
        /// The reserve starts empty; the other strings stay null until they are set.
        /// </summary>
        public R309_Transakcija()
        {
            TipSloga = TipSloga.TS_309_PojedinacnaTransakcija;
            Rezerva = "";
        }
        /// <summary>
        /// The base constructor fills every Polje property from the raw line.
        /// </summary>
        public R309_Transakcija(LinijaTeksta li)
                   : base(li)
        {
        }
    }
}
