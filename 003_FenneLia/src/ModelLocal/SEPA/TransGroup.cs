/*
 * Holds one account's statement from a SEPA statement: header fields, totals and the Trans items
 * belonging to it. Transakcije starts as an empty list, so callers can add to it straight away
 * without a null check.
 */
using System;
using System.Collections.Generic;

namespace FenneLia.ModelLocal.SEPA
{
    /// <summary>
    /// Grupa (izvod jednog računa) iz SEPA izvatka
    /// </summary>
    public class TransGroup
    {
        public int RedniBroj { get; set; }
        public int RedniBrojGrupa { get; set; }
        public int PodBroj { get; set; }
        public DateTime DatumIzvoda { get; set; }
        public string IBAN { get; set; }
        public string Valuta { get; set; }
        public string NazivKlijenta { get; set; }
        public string SjedisteKlijenta { get; set; }
        public string OIB { get; set; }
        public string VBDI { get; set; }
        /// <summary>
        /// DugIznos, PotIznos and NovoStanjeIznos are stored as given. Nothing here checks them
        /// against the sums of Transakcije.
        /// </summary>
        public decimal DugIznos { get; set; }
        public decimal PotIznos { get; set; }
        public decimal NovoStanjeIznos { get; set; }
        public List<Trans> Transakcije { get; set; } = new List<Trans>();
    }
}
