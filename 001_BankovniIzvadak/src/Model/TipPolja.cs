/*
 * Classifies a field as mandatory, optional or dependent on other fields.
 */
namespace BankovniIzvadak.Model
{
    public enum TipPolja
    {
        Mandatory, Optional, DependentOnOtherFields
    }
}
