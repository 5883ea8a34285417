/*
 * Display row for one detail line with item identity, a service date, quantity, price and amount,
 * plus the code TRO_SERVIS with its text name. Nothing is computed here.
 */
using System;

namespace FenneLia.ModelLocal
{
    internal class RadNalDetDisp
    {
        public int Rbr { get; set; }
        public string IDENT { get; set; }
        public int IDRoba { get; set; }

        public string Naziv { get; set; }
        public string JMNaziv { get; set; }

        public DateTime DatServisa { get; set; }


        public decimal Kol { get; set; }
        public decimal Cijena { get; set; }
        public decimal Izn { get; set; }

        public int TRO_SERVIS { get; set; }
        public string TRO_SERVISNaziv { get; set; }
        public string Napomena { get; set; }
    }
}
