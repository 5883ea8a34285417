/*
 * Declares a single validation method, Check, that returns a boolean.
 */
namespace BankovniIzvadak.Model
{
    interface ICheckLine
    {
        bool Check();
    }
}
