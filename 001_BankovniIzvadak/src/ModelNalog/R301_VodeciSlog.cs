/*
 * Leading record 301 of a group in an order file: payer IBAN, currency, fee account, totals and
 * execution date at fixed positions. When writing, NalogCreator overwrites the count and total
 * from the group's transactions before serialising this record. When reading, the values come from
 * the parsed line.
 */
using BankovniIzvadak.Converters;
using BankovniIzvadak.Model;
using System;

namespace BankovniIzvadak.ModelNalog
{
    public class R301_VodeciSlog : LinijaTeksta
    {
        /// <summary>
        /// Positions: IBAN 1–21, currency 22–24, fee account 25–45, fee currency 46–48, count
        /// 49–53, total 54–73 (20 characters), date 74–81, reserve 82–997.
        /// </summary>
        [Polje(rbr: 1, naziv: "IBAN Platitelja", opis: "", _od: 1, _do: 21, tip: typeof(StringConverter), vrsta: TipPolja.Mandatory)]
        public string IBAN_Platitelja { get; set; }
        [Polje(rbr: 2, naziv: "Oznaka valute plaćanja", opis: "", _od: 22, _do: 24, tip: typeof(StringConverter), vrsta: TipPolja.Mandatory)]
        public string OznakaValutePlacanja { get; set; }
        [Polje(rbr: 3, naziv: "Račun naknade", opis: "", _od: 25, _do: 45, tip: typeof(StringConverter), vrsta: TipPolja.Optional)]
        public string RacunNaknade { get; set; }
        [Polje(rbr: 4, naziv: "Oznaka valute naknade", opis: "", _od: 46, _do: 48, tip: typeof(StringConverter), vrsta: TipPolja.Optional)]
        public string OznakaValuteNaknade { get; set; }
        [Polje(rbr: 5, naziv: "Ukupan broj naloga", opis: "", _od: 49, _do: 53, tip: typeof(IntConverter), vrsta: TipPolja.Mandatory)]
        public int UkupanBrojNaloga { get; set; }
        [Polje(rbr: 6, naziv: "Ukupan iznos naloga", opis: "", _od: 54, _do: 73, tip: typeof(DecimalNalogUkupniIznosConverter), vrsta: TipPolja.Mandatory)]
        public decimal UkupanIznosNaloga { get; set; }
        [Polje(rbr: 7, naziv: "Datum izvršenja", opis: "", _od: 74, _do: 81, tip: typeof(DatumConverter), vrsta: TipPolja.Optional)]
        public DateTime DatumIzvršenja { get; set; }
        [Polje(rbr: 8, naziv: "Rezerva", opis: "ZA BANKU", _od: 82, _do: 997, tip: typeof(StringConverter), vrsta: TipPolja.Mandatory)]
        public string Rezerva { get; set; }
        public R301_VodeciSlog()
        {
            TipSloga = TipSloga.TS_301_VodeciSloGrupe;
            Rezerva = "";
            // Both start at zero; NalogCreator replaces them with the group's real count and sum.
            UkupanBrojNaloga = 0;
            UkupanIznosNaloga = 0;
        }
        /// <summary>
        /// Chains to the parameterless constructor so the record type and reserve are set before
        /// the caller's values.
        /// </summary>
        public R301_VodeciSlog(string iban_platitelja, string oznakaValutePlacanja, string racunNaknade, string oznakaValuteNaknade,
            DateTime datumIzvrsenja):this()
        {
            IBAN_Platitelja = iban_platitelja;
            OznakaValutePlacanja = oznakaValutePlacanja;
            RacunNaknade = racunNaknade;
            OznakaValuteNaknade = oznakaValuteNaknade;
            DatumIzvršenja = datumIzvrsenja;
        }
        /// <summary>
        /// Parses a 1000-character line. The parameterless constructor is not run, so TipSloga
        /// comes from the line itself.
        /// </summary>
        public R301_VodeciSlog(LinijaTeksta li)
            : base(li)
        {
        }
    }
}
