/*
 * Holds one report row for a received document: its identity, partner, three primary amounts, the
 * amount paid, several dates, a report number and a flag for inclusion. Several fields come in
 * pairs of a numeric code and its display text, such as VS with VSN and IPD with IPDN.
 */
using System;

namespace FenneLia.ModelLocal
{
    // DTO za izvještaj PDV Obrazac-Zaprimanje
    internal class PDVZaprimiItem
    {
        public bool IdeUZaprimanje { get; set; }

        public int ID { get; set; }

        public int IDDoc { get; set; }

        public int PD { get; set; }

        public string Knjiga { get; set; }

        public string Partner { get; set; }

        public int VS { get; set; }

        public string VSN { get; set; }

        public string BRDK { get; set; }

        public decimal PrimOsn { get; set; }

        public decimal PrimPor { get; set; }

        public decimal PrimIzn { get; set; }

        public decimal Placeno { get; set; }

        public DateTime DatDok { get; set; }

        public DateTime DatUpis { get; set; }

        public DateTime DatPerDojava { get; set; }

        public string DojavaBr { get; set; }

        /// <summary>
        /// The only nullable date in this row; the other DateTime fields default to
        /// DateTime.MinValue when unset.
        /// </summary>
        public DateTime? DojavaDat { get; set; }

        public int IPD { get; set; }

        public string IPDN { get; set; }

        public int VPD { get; set; }

        public string Vrsta { get; set; }
    }
}
