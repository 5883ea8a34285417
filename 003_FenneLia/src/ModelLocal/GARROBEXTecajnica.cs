/*
 * Holds one Tecajnica row with every field as a string, so rates and datum_primjene need parsing
 * before they can be used as numbers or dates.
 */
namespace FenneLia.ModelLocal
{
    class GARROBEXTecajnica
    {
        public string broj_tecajnice { get; set; }
        public string datum_primjene { get; set; }
        public string drzava { get; set; }
        public string drzava_iso { get; set; }
        public string sifra_valute { get; set; }
        public string valuta { get; set; }
        public string kupovni_tecaj { get; set; }
        public string srednji_tecaj { get; set; }
        public string prodajni_tecaj { get; set; }
    }
}
