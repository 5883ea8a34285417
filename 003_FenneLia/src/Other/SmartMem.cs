namespace FenneLia.Other
{
    /// <summary>
    /// Modul za zapamćivanje zadnjeg odabira za između zaslona ulaznih i izlaznih dokumenata
    /// u cilju ubrzavanja unosa.
    /// </summary>
    class SmartMem
    {
        /// <summary>
        /// Zadnja odabrana vrsta kalkulacije.
        /// </summary>
        public object SK_Last_DK { get; set; }
        /// <summary>
        /// Zadnja odabrana vrsta stavke.
        /// </summary>
        public object SK_Last_VS { get; set; }
        /// <summary>
        /// Zadnja odabrana vrsta stavke.
        /// </summary>
        public object Skladiste_Last_VS { get; set; }

        /// <summary>
        /// Null means nothing has been chosen yet. The values are object-typed, so readers must
        /// cast back to whatever type was stored.
        /// </summary>
        public SmartMem()
        {
            SK_Last_DK = null;
            SK_Last_VS = null;
            Skladiste_Last_VS = null;
        }
    }
}
