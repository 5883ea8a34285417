/*
 * Groups Naziv, Adresa, Sjediste and IBAN strings with an IDPartner, an Iznos amount and an Izvor
 * string.
 */
namespace FenneLia.ModelLocal
{
    public class IzvadakConflict
    {
        public string Izvor { get; set; }
        public string Naziv { get; set; }
        public string Adresa { get; set; }
        public string Sjediste { get; set; }
        public string IBAN { get; set; }
        public int IDPartner { get; set; }
        public decimal Iznos { get; set; }
    }
}
