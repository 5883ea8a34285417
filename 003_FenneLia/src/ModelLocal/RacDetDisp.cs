/*
 * Flat display row for one document line: position, item identity, tax detail id, names, quantity,
 * price, amount, discount as a percent and as an amount, tax name and percent, and a total. It
 * computes nothing; whoever fills the row supplies every figure.
 */
using FenneLia.Enums;

namespace FenneLia.ModelLocal
{
    /// <summary>
    /// Klasa za SBRC, za prikaz iz RAC odabranog dok-a RacDet u sbrc
    /// </summary>
    internal class RacDetDisp
    {
        public int Rbr { get; set; }

        public string IDENT { get; set; }

        public int IDRoba { get; set; }


        public int IDPorezDet { get; set; }

        public string Naziv { get; set; }

        public string Napomena { get; set; }

        public string JMNaziv { get; set; }

        public decimal Kol { get; set; }

        public decimal Cijena { get; set; }

        public decimal Izn { get; set; }

        public decimal RabPosto { get; set; }

        public decimal RabIznos { get; set; }

        public string PorNaziv { get; set; }

        public decimal PorPosto { get; set; }

        public decimal Tot { get; set; }

    }
}
