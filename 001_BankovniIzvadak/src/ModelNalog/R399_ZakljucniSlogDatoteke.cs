/*
 * Closing record 399 of an order file, holding the total number of orders in positions 1–7 and a
 * reserve up to position 997.
 */
namespace BankovniIzvadak.ModelNalog
{
    using BankovniIzvadak.Converters;
    using BankovniIzvadak.Model;
    public class R399_ZakljucniSlogDatoteke : LinijaTeksta
    {
        [Polje(1, "Broj naloga", "", 1, 7, typeof(IntConverter), TipPolja.Mandatory)]
        public int UkupanBrojNaloga { get; set; }
        [Polje(2, "Rezerva", "ZA BANKU", 8, 997, typeof(StringConverter), TipPolja.Optional)]
        public string Rezerva { get; set; }
        public R399_ZakljucniSlogDatoteke()
        {
            TipSloga = TipSloga.TS_399_ZakljucnjiSlog;
            Rezerva = "";
            // Stays zero until NalogCreator sets it to the number of transactions across all
            // groups.
            UkupanBrojNaloga = 0;
        }
        public R399_ZakljucniSlogDatoteke(LinijaTeksta li)
            : base(li)
        {
        }
    }
}
