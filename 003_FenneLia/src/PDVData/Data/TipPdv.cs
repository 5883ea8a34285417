/*
 * Two values. Porez_Je_0 is 0 and therefore the default.
 */
namespace FenneLia.PDVData.Data
{
    public enum TipPdv
    {
        Porez_Je_0 = 0,
        NemaPoreza = 1
    }
}
