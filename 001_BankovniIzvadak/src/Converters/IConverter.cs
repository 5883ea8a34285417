using BankovniIzvadak.Model;

namespace BankovniIzvadak.Converters
{
    public interface IConverter
    {
        /// <summary>
        /// Parse string to data type
        /// </summary>
        /// <param name="p">Attributes</param>
        /// <param name="s">String</param>
        /// <returns>Object</returns>
        object From(PoljeAttribute p, string s);
        /// <summary>
        /// The inverse of From: renders a value as the field's text.
        /// </summary>
        string To(PoljeAttribute p, object value);
        /// <summary>
        /// The fallback value each converter supplies.
        /// </summary>
        object GetDefault();
    }
}
