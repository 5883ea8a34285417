/*
 * Reads and writes unsigned decimals as 15 digits with an implied decimal point. Decimale is 2
 * here and can be overridden, and it sets how many trailing digits are fractional. Reading divides
 * by 10^Decimale. Writing range-checks the value, rounds it to Decimale places, drops the point
 * and left-pads with zeros. The width is the constant 15, not the attribute's Duzina.
 */
using System;
using System.Globalization;
using BankovniIzvadak.Model;

namespace BankovniIzvadak.Converters
{
    internal class DecimalNalogIznosConverter : IConverter
    {
        //15 znakova s početnom nulom: 13 cijelih + 2 decimale, bez decimalne točke
        const int Duzina = 15;
        protected virtual int Decimale { get { return 2; } }

        public virtual object From(PoljeAttribute p, string s)
        {
            if (p.Vrsta == TipPolja.Optional && s.Trim().Length == 0)
            {
                return 0m;
            }
            // "000000000012345" gives 12345 / 100 = 123.45.
            return Convert.ToDecimal(s, CultureInfo.InvariantCulture) / (decimal)Math.Pow(10, Decimale);
        }

        public virtual string To(PoljeAttribute p, object value)
        {
            // With Decimale 2 this is 10^13 - 0.01 = 9999999999999.99, the largest value that fits
            // 15 digits.
            decimal max = (decimal)Math.Pow(10, Duzina - Decimale) - 1m / (decimal)Math.Pow(10, Decimale);
            decimal min = 0;
            decimal d = Convert.ToDecimal(value, CultureInfo.InvariantCulture);

            if (d > max)
            {
                throw new ArgumentOutOfRangeException("Mora biti manji od " + max.ToString());
            }
            if (d < min)
            {
                throw new ArgumentOutOfRangeException("Mora biti veći od " + min.ToString());
            }
            // 123.45 becomes "123.45", then "12345", then "000000000012345".
            return d.ToString("0." + new string('0', Decimale), CultureInfo.InvariantCulture).Replace(".", "").PadLeft(Duzina, '0');
        }

        public object GetDefault()
        {
            return 0m;
        }
    }
}
