/*
 * Converts eight-character day-month-year date fields between record text and DateTime.
 * DateTime.MinValue stands for a blank optional field in both directions. Subclasses change only
 * Format, which From and To both read.
 */
using System;
using System.Globalization;
using BankovniIzvadak.Model;

namespace BankovniIzvadak.Converters
{
    internal class DatumConverter : IConverter
    {
        //8 znakova ddMMyyyy
        protected virtual string Format { get { return "ddMMyyyy"; } }

        public object From(PoljeAttribute p, string value)
        {
            // A blank optional field becomes MinValue. A blank mandatory field falls through to
            // ParseExact, which throws FormatException, and ParseExact does no trimming either.
            if (p.Vrsta == TipPolja.Optional && value.Trim().Length == 0)
            {
                return DateTime.MinValue;
            }
            return DateTime.ParseExact(value, Format, CultureInfo.InvariantCulture);
        }

        public string To(PoljeAttribute p, object value)
        {
            // MinValue is written as p.Duzina spaces, so a blank optional date that was read in
            // writes back blank.
            if (value == null || (DateTime)value == DateTime.MinValue)
            {
                return "".PadRight(p.Duzina, ' ');
            }
            return ((DateTime)value).ToString(Format, CultureInfo.InvariantCulture);
        }

        public object GetDefault()
        {
            return DateTime.MinValue;
        }
    }
}
