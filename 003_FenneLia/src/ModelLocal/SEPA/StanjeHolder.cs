/*
 * Holds one balance of kind Pocetno or Zavrsno, with its amount and date; the constructor sets all
 * three together.
 */
using System;

namespace FenneLia.ModelLocal.SEPA
{
    class StanjeHolder
    {
        public enum Stanje { Pocetno, Zavrsno }

        public StanjeHolder(Stanje tipStanja, decimal iznos, DateTime datum)
        {
            TipStanja = tipStanja;
            Iznos = iznos;
            Datum = datum;
        }

        public Stanje TipStanja { get; set; }

        public DateTime Datum { get; set; }

        public decimal Iznos { get; set; }
    }
}
