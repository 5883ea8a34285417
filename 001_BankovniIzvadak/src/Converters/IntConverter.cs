/*
 * Converts integer fields to and from fixed-width text, left-padding with zeros to the field
 * length Duzina.
 */
using System;
using BankovniIzvadak.Model;

namespace BankovniIzvadak.Converters
{
    internal class IntConverter : IConverter
    {
        public object From(PoljeAttribute p, string value)
        {
            // Blank text yields 0 except for Mandatory fields, which go on to Convert.ToInt32.
            if (p.Vrsta != TipPolja.Mandatory && value.Trim().Length == 0)
            {
                return 0;
            }
            return Convert.ToInt32(value);
        }

        public string To(PoljeAttribute p, object value)
        {
            if (value == null)
            {
                return "".PadLeft(p.Duzina, ' ');
            }
            return value.ToString().PadLeft(p.Duzina, '0');
        }

        public object GetDefault()
        {
            return 0;
        }
    }
}
