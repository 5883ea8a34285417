/*
 * Describes the file's closing record, whose single optional Rezerva field spans positions 1 to
 * 997. The parameterless constructor sets its record type and an empty Rezerva.
 */
using BankovniIzvadak.Converters;
using BankovniIzvadak.Model;

namespace BankovniIzvadak.ModelIzvadak
{
    public class R999_ZakljucniSlogDatoteke : LinijaTeksta
    {
        [Polje(1, "Rezerva", "", 1, 997, typeof(StringConverter), TipPolja.Optional)]
        public string Rezerva { get; set; }
        public R999_ZakljucniSlogDatoteke()
        {
            TipSloga = TipSloga.TS_999_ZakljucnjiSlogDatoteke;
            Rezerva = "";
        }
        public R999_ZakljucniSlogDatoteke(LinijaTeksta li)
            : base(li)
        {
        }
    }
}
