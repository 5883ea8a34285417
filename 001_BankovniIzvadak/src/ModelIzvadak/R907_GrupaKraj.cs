/*
 * Describes R907_GrupaKraj, the record closing a data group. It holds the client account,
 * statement numbers and dates, previous balance, reservation, overdraft and seized amounts,
 * available balance, debit and credit turnover, new balance, group number, item count and a text
 * message. Its 20 fields cover positions 1 to 997 without gap. Signed 16-position amounts use
 * DecimalIzvadakIznosConverter, and the two 15-position amounts use the unsigned
 * DecimalNalogIznosConverter. The parameterless constructor sets the record type and empty
 * TekstualnaPoruka and Rezerva.
 */
using BankovniIzvadak.Converters;
using BankovniIzvadak.Model;
using System;

namespace BankovniIzvadak.ModelIzvadak
{
    public class R907_GrupaKraj : LinijaTeksta
    {
        /// <summary>
        /// 21 positions, the same width as RacunKlijenta in R903_GrupaPocetak.
        /// </summary>
        [Polje(rbr: 1, naziv: "Transakcijski račun klijenta", opis: "", _od: 1, _do: 21, tip: typeof(StringConverter), vrsta: TipPolja.Mandatory)]
        public string RacunKlijenta { get; set; }
        [Polje(rbr: 2, naziv: "Valuta transakcijskog računa", opis: "", _od: 22, _do: 24, tip: typeof(StringConverter), vrsta: TipPolja.Mandatory)]
        public string ValutaRacuna { get; set; }
        [Polje(rbr: 3, naziv: "Naziv klijenta", opis: "", _od: 25, _do: 94, tip: typeof(StringConverter), vrsta: TipPolja.Mandatory)]
        public string NazivKlijenta { get; set; }
        [Polje(rbr: 4, naziv: "Redni broj izvatka", opis: "", _od: 95, _do: 97, tip: typeof(IntConverter), vrsta: TipPolja.Mandatory)]
        public int RedniBrojIzvatka { get; set; }
        [Polje(rbr: 5, naziv: "Redni broj prethodnog izvatka", opis: "", _od: 98, _do: 100, tip: typeof(IntConverter), vrsta: TipPolja.Optional)]
        public int RedniBrojPrethodnogIzvatka { get; set; }
        [Polje(rbr: 6, naziv: "Datum izvatka", opis: "GGGGMMDD", _od: 101, _do: 108, tip: typeof(DatumIzvadakConverter), vrsta: TipPolja.Mandatory)]
        public DateTime DatumIzvatka { get; set; }
        /// <summary>
        /// Optional: a blank field reads as DateTime.MinValue, and MinValue writes back as blanks
        /// of the field's width.
        /// </summary>
        [Polje(rbr: 7, naziv: "Datum prethodnog stanja", opis: "GGGGMMDD", _od: 109, _do: 116, tip: typeof(DatumIzvadakConverter), vrsta: TipPolja.Optional)]
        public DateTime DatumPrethodnogStanja { get; set; }
        /// <summary>
        /// Sixteen positions with a leading sign, so a previous balance of -50.00 is written
        /// "-000000000005000".
        /// </summary>
        [Polje(rbr: 8, naziv: "Prethodno stanje", opis: "predznak i iznos", _od: 117, _do: 132, tip: typeof(DecimalIzvadakIznosConverter), vrsta: TipPolja.Mandatory)]
        public decimal PrethodnoStanje { get; set; }
        [Polje(rbr: 9, naziv: "Iznos rezervacije", opis: "predznak i iznos", _od: 133, _do: 148, tip: typeof(DecimalIzvadakIznosConverter), vrsta: TipPolja.Optional)]
        public decimal IznosRezervacije { get; set; }
        [Polje(rbr: 10, naziv: "Datum dozvoljenog prekoračenja", opis: "GGGGMMDD", _od: 149, _do: 156, tip: typeof(DatumIzvadakConverter), vrsta: TipPolja.Optional)]
        public DateTime DatumDozvoljenogPrekoracenja { get; set; }
        /// <summary>
        /// Unsigned 15 digits with no sign position. Writing a negative value throws
        /// ArgumentOutOfRangeException, and the largest value is 9999999999999.99.
        /// </summary>
        [Polje(rbr: 11, naziv: "Dozvoljeno prekoračenje (okvirni kredit)", opis: "", _od: 157, _do: 171, tip: typeof(DecimalNalogIznosConverter), vrsta: TipPolja.Optional)]
        public decimal DozvoljenoPrekoracenje { get; set; }
        [Polje(rbr: 12, naziv: "Iznos zaplijenjenih sredstava", opis: "", _od: 172, _do: 186, tip: typeof(DecimalNalogIznosConverter), vrsta: TipPolja.Optional)]
        public decimal IznosZaplijenjenihSredstava { get; set; }
        /// <summary>
        /// Optional signed amount; a fully blank field reads as 0.
        /// </summary>
        [Polje(rbr: 13, naziv: "Raspoloživo stanje", opis: "predznak i iznos", _od: 187, _do: 202, tip: typeof(DecimalIzvadakIznosConverter), vrsta: TipPolja.Optional)]
        public decimal RaspolozivoStanje { get; set; }
        /// <summary>
        /// Mandatory signed amount: blank digits reach Convert.ToDecimal in the base converter and
        /// throw FormatException.
        /// </summary>
        [Polje(rbr: 14, naziv: "Ukupni dugovni promet", opis: "predznak i iznos", _od: 203, _do: 218, tip: typeof(DecimalIzvadakIznosConverter), vrsta: TipPolja.Mandatory)]
        public decimal UkupniDugovniPromet { get; set; }
        [Polje(rbr: 15, naziv: "Ukupni potražni promet", opis: "predznak i iznos", _od: 219, _do: 234, tip: typeof(DecimalIzvadakIznosConverter), vrsta: TipPolja.Mandatory)]
        public decimal UkupniPotrazniPromet { get; set; }
        [Polje(rbr: 16, naziv: "Novo stanje", opis: "predznak i iznos", _od: 235, _do: 250, tip: typeof(DecimalIzvadakIznosConverter), vrsta: TipPolja.Mandatory)]
        public decimal NovoStanje { get; set; }
        [Polje(rbr: 17, naziv: "Redni broj grupe u paketu", opis: "", _od: 251, _do: 254, tip: typeof(IntConverter), vrsta: TipPolja.Optional)]
        public int RedniBrojGrupe { get; set; }
        /// <summary>
        /// Six digits, so at most 999999 items.
        /// </summary>
        [Polje(rbr: 18, naziv: "Broj stavaka u grupi", opis: "", _od: 255, _do: 260, tip: typeof(IntConverter), vrsta: TipPolja.Optional)]
        public int BrojStavaka { get; set; }
        /// <summary>
        /// 420 positions of free text; the parameterless constructor sets it to an empty string
        /// rather than leaving it null.
        /// </summary>
        [Polje(rbr: 19, naziv: "Tekstualna poruka", opis: "", _od: 261, _do: 680, tip: typeof(StringConverter), vrsta: TipPolja.Optional)]
        public string TekstualnaPoruka { get; set; }
        [Polje(rbr: 20, naziv: "Rezerva", opis: "", _od: 681, _do: 997, tip: typeof(StringConverter), vrsta: TipPolja.Optional)]
        public string Rezerva { get; set; }
        public R907_GrupaKraj()
        {
            TipSloga = TipSloga.TS_907_ZakljucniSlogGrupePodataka;
            TekstualnaPoruka = "";
            Rezerva = "";
        }
        public R907_GrupaKraj(LinijaTeksta li)
            : base(li)
        {
        }
    }
}
