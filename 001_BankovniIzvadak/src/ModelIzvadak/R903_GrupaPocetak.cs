/*
 * Describes R903_GrupaPocetak, the record opening a data group: bank, client account and currency,
 * client name and seat, registry numbers, statement number, sub-number and date, group number and
 * statement kind. The fields run without gap from position 1 to 997, and each is read and written
 * through its converter type. Optional fields may be blank. The parameterless constructor sets the
 * record type, VrstaIzvatka 1000 and an empty Rezerva. The LinijaTeksta constructor passes an
 * already read line to the base and its body sets none of these.
 */
using BankovniIzvadak.Converters;
using BankovniIzvadak.Model;
using System;

namespace BankovniIzvadak.ModelIzvadak
{
    public class R903_GrupaPocetak : LinijaTeksta
    {
        [Polje(rbr: 1, naziv: "Vodeći broj banke", opis: "", _od: 1, _do: 7, tip: typeof(IntConverter), vrsta: TipPolja.Mandatory)]
        public int VodeciBrojBanke { get; set; }
        [Polje(rbr: 2, naziv: "BIC", opis: "Identifikacijska šifra banke", _od: 8, _do: 18, tip: typeof(StringConverter), vrsta: TipPolja.Optional)]
        public string BIC { get; set; }
        /// <summary>
        /// 21 positions, the same width as RacunKlijenta in R907_GrupaKraj, which closes the same
        /// group in GrupaPodataka.
        /// </summary>
        [Polje(rbr: 3, naziv: "Transakcijski račun klijenta", opis: "IBAN", _od: 19, _do: 39, tip: typeof(StringConverter), vrsta: TipPolja.Mandatory)]
        public string RacunKlijenta { get; set; }
        [Polje(rbr: 4, naziv: "Valuta transakcijskog računa", opis: "", _od: 40, _do: 42, tip: typeof(StringConverter), vrsta: TipPolja.Mandatory)]
        public string ValutaRacuna { get; set; }
        [Polje(rbr: 5, naziv: "Naziv klijenta", opis: "", _od: 43, _do: 112, tip: typeof(StringConverter), vrsta: TipPolja.Mandatory)]
        public string NazivKlijenta { get; set; }
        [Polje(rbr: 6, naziv: "Sjedište klijenta", opis: "", _od: 113, _do: 147, tip: typeof(StringConverter), vrsta: TipPolja.Mandatory)]
        public string SjedisteKlijenta { get; set; }
        [Polje(rbr: 7, naziv: "Matični broj", opis: "", _od: 148, _do: 155, tip: typeof(StringConverter), vrsta: TipPolja.Optional)]
        public string MaticniBroj { get; set; }
        [Polje(rbr: 8, naziv: "OIB klijenta", opis: "", _od: 156, _do: 166, tip: typeof(StringConverter), vrsta: TipPolja.Optional)]
        public string OIB { get; set; }
        /// <summary>
        /// Three digits, so only 0 to 999 fit; PodbrojIzvatka next to it has the same width.
        /// </summary>
        [Polje(rbr: 9, naziv: "Redni broj izvatka", opis: "", _od: 167, _do: 169, tip: typeof(IntConverter), vrsta: TipPolja.Mandatory)]
        public int RedniBrojIzvatka { get; set; }
        [Polje(rbr: 10, naziv: "Podbroj izvatka", opis: "", _od: 170, _do: 172, tip: typeof(IntConverter), vrsta: TipPolja.Mandatory)]
        public int PodbrojIzvatka { get; set; }
        /// <summary>
        /// Year first through DatumIzvadakConverter. The field is mandatory, so a blank date makes
        /// ParseExact throw instead of giving MinValue.
        /// </summary>
        [Polje(rbr: 11, naziv: "Datum izvatka", opis: "GGGGMMDD", _od: 173, _do: 180, tip: typeof(DatumIzvadakConverter), vrsta: TipPolja.Mandatory)]
        public DateTime DatumIzvatka { get; set; }
        [Polje(rbr: 12, naziv: "Redni broj grupe paketa", opis: "", _od: 181, _do: 184, tip: typeof(IntConverter), vrsta: TipPolja.Mandatory)]
        public int RedniBrojGrupePaketa { get; set; }
        /// <summary>
        /// Four digits. The parameterless constructor fills in 1000; the LinijaTeksta constructor
        /// does not set it here.
        /// </summary>
        [Polje(rbr: 13, naziv: "Vrsta izvatka", opis: "1000", _od: 185, _do: 188, tip: typeof(IntConverter), vrsta: TipPolja.Mandatory)]
        public int VrstaIzvatka { get; set; }
        [Polje(rbr: 14, naziv: "Rezerva", opis: "", _od: 189, _do: 997, tip: typeof(StringConverter), vrsta: TipPolja.Optional)]
        public string Rezerva { get; set; }
        public R903_GrupaPocetak()
        {
            TipSloga = TipSloga.TS_903_VodeciSlogGrupePodataka;
            VrstaIzvatka = 1000;
            Rezerva = "";
        }
        public R903_GrupaPocetak(LinijaTeksta li)
            : base(li)
        {
        }
    }
}
