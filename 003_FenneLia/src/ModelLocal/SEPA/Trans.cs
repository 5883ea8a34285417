/*
 * Holds one transaction from a SEPA statement as plain settable properties with no logic of its
 * own. TransGroup collects these in its Transakcije list.
 */
using System;

namespace FenneLia.ModelLocal.SEPA
{
    /// <summary>
    /// Transakcija SEPA izvatka
    /// </summary>
    public class Trans
    {
        /// <summary>
        /// There are only two directions. A new Trans has DBIT_Odobrenje in VrstaTranskcije until
        /// something else is set, because that member has the value zero.
        /// </summary>
        public enum VrstaStavke
        {
            DBIT_Odobrenje,
            CRDT_Terecenje
        }

        public VrstaStavke VrstaTranskcije { get; set; }
        public string IBAN { get; set; }
        public string Naziv { get; set; }
        public string Adresa { get; set; }
        public string Sjediste { get; set; }
        public DateTime DatumIzvrsenja { get; set; }
        public DateTime DatumValute { get; set; }
        public decimal Iznos { get; set; }
        public string OpisPlacanja { get; set; }
        public string PoizvNaBroj_Pla { get; set; }
        public string PoizvNaBroj_Prim { get; set; }
        public string SifraNamjene { get; set; }
        public string IdentifikatorTranskacije { get; set; }
        public string IdentifikatorTranskacijeBanka { get; set; }
    }
}
