/*
 * Flat row that combines fields from the sources marked in its comments: item identity, name and
 * unit, position, the StanjeProslo, VisakManjak and Donos quantities, and price and Donos in
 * primary and secondary variants. PrevIDSklZal holds the id of another such row. Nothing is
 * computed here.
 */
namespace FenneLia.ModelLocal
{
    internal class SklZalItem
    {
        public int IDSklZal { get; set; }

        public int PrevIDSklZal { get; set; }

        public int Vrsta { get; set; }

        public string VrstaN { get; set; }

        public int VKL { get; set; }

        public string VKLN { get; set; }

        // sklroba
        public int IDRoba { get; set; }

        public string IDENT { get; set; }

        public string Roba { get; set; }

        public string JM { get; set; }

        // sklpoz
        public int IDSklPoz { get; set; }


        public string Pozicija { get; set; }


        // sklzal
        public decimal StanjeProslo { get; set; }

        public decimal VisakManjak { get; set; }

        public decimal Donos { get; set; }

        // Primary
        public decimal PrimCijena { get; set; }

        public decimal PrimDonos { get; set; }

        // Secundary
        public decimal SecCijena { get; set; }


        public decimal SecDonos { get; set; }
    }
}
