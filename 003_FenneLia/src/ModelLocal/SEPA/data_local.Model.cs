/*
 * Two named values, 1 and 4. Values 2 and 3 have no member.
 */
namespace FenneLia.ModelLocal.SEPA
{
    public enum Poduzece
    {
        BrabefenPodracun = 1,
        Zendavan = 4
    }
}
