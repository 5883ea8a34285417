/*
 * Converts an amount between a fixed-width text field of whole cents and a decimal. Reading
 * divides the digit string by 100, and writing reverses this into 20 digits.
 */
using System;
using System.Globalization;
using System.Text.RegularExpressions;
using BankovniIzvadak.Model;

namespace BankovniIzvadak.Converters
{
    internal class DecimalNalogUkupniIznosConverter : IConverter
    {
        public object From(PoljeAttribute p, string s)
        {
            // Parsing uses the current culture, so "12345" yields 123.45.
            return (Convert.ToDecimal(s)/100);
        }

        public string To(PoljeAttribute p, object value)
        {
            //18 znakova s početnom nulom

            decimal max = 999999999999999999.99m;
            decimal min = 0;
            decimal d = Convert.ToDecimal(value, CultureInfo.InvariantCulture);

            if (d > max)
            {
                throw new ArgumentOutOfRangeException("Mora biti manji od "+max.ToString());
            }
            if (d < min)
            {
                throw new ArgumentOutOfRangeException("Mora biti veći od "+min.ToString());    
            }

            // Negative values and values above max have already thrown by this point. Formatting
            // rounds to two places and splits at the invariant point: 123.456 becomes "123.46",
            // which is written as "000000000000000123" followed by "46".
            var rgx = new Regex(@"^(?<Whole>\d+)\.(?<Decimal>\d+)$");
            var l = d.ToString("0.00", CultureInfo.InvariantCulture);
            var match = rgx.Match(l);
            if (!match.Success)
            {
                throw new ArgumentException("Nije decimalni broj");
            }

            return match.Groups["Whole"].Value.PadLeft(18, '0') + 
                match.Groups["Decimal"].Value.PadRight(2, '0');
    }

        public object GetDefault()
        {
            return 0;
        }
    }
}
