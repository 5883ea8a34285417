/*
 * Maps the R900_Labela record onto properties. Each Polje attribute gives a field's number, start
 * and end positions, converter type and whether it may be blank. The six fields cover positions 1
 * to 997 with no gap. The parameterless constructor sets the record type, VrstaIzvatka 1000 and an
 * empty Rezerva. The LinijaTeksta constructor hands an already read line to the base, and its own
 * body sets none of these.
 */
using BankovniIzvadak.Converters;
using BankovniIzvadak.Model;
using System;

namespace BankovniIzvadak.ModelIzvadak
{
    public class R900_Labela : LinijaTeksta
    {
        [Polje(rbr: 1, naziv: "VBDI pošiljatelja (banke)", opis: "", _od: 1, _do: 7, tip: typeof(IntConverter), vrsta: TipPolja.Mandatory)]
        public int VodeciBrojBanke { get; set; }
        [Polje(rbr: 2, naziv: "Naziv banke", opis: "", _od: 8, _do: 57, tip: typeof(StringConverter), vrsta: TipPolja.Mandatory)]
        public string NazivBanke { get; set; }
        [Polje(rbr: 3, naziv: "OIB banke", opis: "", _od: 58, _do: 68, tip: typeof(StringConverter), vrsta: TipPolja.Mandatory)]
        public string OIBBanke { get; set; }
        [Polje(rbr: 4, naziv: "Vrsta izvatka", opis: "1000 - duljina sloga", _od: 69, _do: 72, tip: typeof(IntConverter), vrsta: TipPolja.Optional)]
        public int VrstaIzvatka { get; set; }
        [Polje(rbr: 5, naziv: "Datum obrade", opis: "GGGGMMDD", _od: 73, _do: 80, tip: typeof(DatumIzvadakConverter), vrsta: TipPolja.Mandatory)]
        public DateTime DatumObrade { get; set; }
        [Polje(rbr: 6, naziv: "Rezerva", opis: "", _od: 81, _do: 997, tip: typeof(StringConverter), vrsta: TipPolja.Optional)]
        public string Rezerva { get; set; }
        public R900_Labela()
        {
            TipSloga = TipSloga.TS_900_Labela;
            VrstaIzvatka = 1000;
            Rezerva = "";
        }
        public R900_Labela(LinijaTeksta li)
            : base(li)
        {
        }
    }
}
