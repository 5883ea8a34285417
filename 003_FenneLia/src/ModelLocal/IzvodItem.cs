/*
 * Holds one Izvod entry in memory: Datum, Broj, Podbroj, IBAN, Valuta, a Grupa int, the Duguje,
 * Potrazuje and NovoStanje amounts, the StatusUcitavanja and IZVSTS ints, an Age string, a
 * FileName and an IDIzvadak.
 */
using System;

namespace FenneLia.ModelLocal
{
    class IzvodItem
    {
        public DateTime Datum { get; set; }
        public int Broj { get; set; }
        public int Podbroj { get; set; }
        public string IBAN { get; set; }
        public string Valuta { get; set; }
        public int Grupa { get; set; }
        public decimal Duguje { get; set; }
        public decimal Potrazuje { get; set; }
        public decimal NovoStanje { get; set; }
        public int StatusUcitavanja { get; set; }
        public string Age { get; set; }
        public string FileName { get; set; }
        public int IDIzvadak { get; set; }
        public int IZVSTS { get; set; }
    }
}
