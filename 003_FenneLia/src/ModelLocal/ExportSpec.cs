/*
 * Plain holder for one export row: a document name, a date, SIFF, Broj, a partner and an amount;
 * it computes nothing.
 */
using System;

namespace FenneLia.ModelLocal
{
    public class ExportSpec
    {
        public string DocName { get; set; }

        public DateTime Datum { get; set; }

        public string SIFF { get; set; }

        public string Broj { get; set; }

        public string Partner { get; set; }    

        public decimal Iznos { get; set; }
    }
}
