using FenneLia.Enums;

namespace FenneLia.ModelLocal
{
    /// <summary>
    /// Porez item za racdet
    /// </summary>
    public class PorezItem
    {
        public decimal Stopa { get; set; }

        /// <summary>
        /// Suma poreza za sve stavke za koje se isti primjenjuje
        /// </summary>
        public decimal SumPorPerLine { get; set; }

        /// <summary>
        /// Suma osnovica od svih artikala za koji se aktivan ovaj porez - primjenjje se za avansne, jer podlogu cini osn.stavka osnovnog racuna
        /// </summary>
        public decimal Osnovica { get; set; }

        /// <summary>
        /// Suma svih poreza lokalno, ne nuzno svih posebnih i posebnih poreza
        /// </summary>
        public decimal Porez { get; set; }

        public int idPorezDet { get; set; }

        public string Kod { get; set; }

        /// <summary>
        /// Set only in corr invoice
        /// </summary>
        public object RacDetToCorrect { get; set; }

        /// <summary>
        /// PORTIP
        /// </summary>
        public PORTIP PORTIP { get; set; }

        public override string ToString()
        {
            // Porez and SumPorPerLine are left out of this text.
            return string.Format("Stopa: {0} Osnovica:{1} ID:{2} KOD:{3} IPOR:{4}", Stopa, Osnovica, idPorezDet, Kod, PORTIP);
        }
    }

    /// <summary>
    /// One cached tax rate with its validity range Od–Do. PORTIP is a plain int here, unlike the
    /// PORTIP enum in PorezItem.
    /// </summary>
    public class CachePorItem
    {
        public string PorName { get; set; }
        public string Kod { get; set; }
        public System.DateTime Od { get; set; }
        public System.DateTime Do { get; set; }
        public decimal Stopa { get; set; }
        public int IDPorDet { get; set; }
        public int IDPor { get; set; }
        public int PORTIP { get; set; }
    }
}
