/*
 * Converts text fields: reading trims surrounding spaces, and writing right-pads with spaces to
 * Duzina without cutting longer values, writing null as blanks.
 */
using System;
using BankovniIzvadak.Model;

namespace BankovniIzvadak.Converters
{
    internal class StringConverter : IConverter
    {
        public object From(PoljeAttribute p, string value)
        {
            return value.ToString().Trim();
        }

        public string To(PoljeAttribute p, object value)
        {
            return (value ?? "").ToString().PadRight(p.Duzina, ' ');
        }

        public object GetDefault()
        {
            return "";
        }
    }
}
