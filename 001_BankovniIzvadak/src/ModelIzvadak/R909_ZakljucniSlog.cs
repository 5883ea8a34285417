/*
 * Describes R909_ZakljucniSlog, which closes the package with the processing date and totals.
 * UkupanBrojGrupa has five digits and UkupanBrojSlogova six. By its description, UkupanBrojSlogova
 * counts 900, 903, 905, 907 and 909 records, so one group with three transactions gives 1 + 1 + 3
 * + 1 + 1 = 7. The parameterless constructor sets the record type and an empty Rezerva.
 */
using BankovniIzvadak.Converters;
using BankovniIzvadak.Model;
using System;

namespace BankovniIzvadak.ModelIzvadak
{
    public class R909_ZakljucniSlog : LinijaTeksta
    {
        [Polje(rbr: 1, naziv: "Datum obrade", opis: "GGGGMMDD", _od: 1, _do: 8, tip: typeof(DatumIzvadakConverter), vrsta: TipPolja.Mandatory)]
        public DateTime DatumObrade { get; set; }
        [Polje(rbr: 2, naziv: "Ukupan broj grupa u paketu", opis: "", _od: 9, _do: 13, tip: typeof(IntConverter), vrsta: TipPolja.Mandatory)]
        public int UkupanBrojGrupa { get; set; }
        [Polje(rbr: 3, naziv: "Ukupan broj slogova u paketu", opis: "900 + 903 + 905 + 907 + 909", _od: 14, _do: 19, tip: typeof(IntConverter), vrsta: TipPolja.Mandatory)]
        public int UkupanBrojSlogova { get; set; }
        [Polje(rbr: 4, naziv: "Rezerva", opis: "", _od: 20, _do: 997, tip: typeof(StringConverter), vrsta: TipPolja.Optional)]
        public string Rezerva { get; set; }
        public R909_ZakljucniSlog()
        {
            TipSloga = TipSloga.TS_909_ZakljucniSlogPaketa;
            Rezerva = "";
        }
        public R909_ZakljucniSlog(LinijaTeksta li)
            : base(li)
        {
        }
    }
}
