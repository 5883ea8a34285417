/*
 * Enumerates record types, and each member's numeric value equals the three-digit code in its
 * name.
 */
namespace BankovniIzvadak.Model
{
    public enum TipSloga
    {
        /// <summary>
        /// The codes fall into a 900-series family and a 300-series family.
        /// </summary>
        TS_900_Labela = 900, TS_903_VodeciSlogGrupePodataka = 903,
        TS_905_PojedinacnaTransakcija = 905, TS_907_ZakljucniSlogGrupePodataka = 907,
        TS_909_ZakljucniSlogPaketa = 909, TS_999_ZakljucnjiSlogDatoteke = 999,
        TS_300_Labela = 300, TS_301_VodeciSloGrupe = 301, TS_309_PojedinacnaTransakcija = 309,
        TS_399_ZakljucnjiSlog = 399
    }
}
