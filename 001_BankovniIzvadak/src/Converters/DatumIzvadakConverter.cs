/*
 * Same date handling as DatumConverter, but with the year first.
 */
namespace BankovniIzvadak.Converters
{
    internal class DatumIzvadakConverter : DatumConverter
    {
        //8 znakova GGGGMMDD (izvadak)
        protected override string Format { get { return "yyyyMMdd"; } }
    }
}
