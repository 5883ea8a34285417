/*
 * Handles 16-character signed amounts: the sign character comes first and the remaining 15 digits
 * go through the unsigned base converter. "-000000000012345" reads as -123.45, and -123.45 writes
 * back the same.
 */
using System;
using System.Globalization;
using BankovniIzvadak.Model;

namespace BankovniIzvadak.Converters
{
    internal class DecimalIzvadakIznosConverter : DecimalNalogIznosConverter
    {
        //16 znakova: predznak ("+", a za storno ili negativno stanje "-") + 15 znakova iznosa (13 cijelih + 2 decimale)
        public override object From(PoljeAttribute p, string s)
        {
            decimal d = (decimal)base.From(p, s.Substring(1));
            // Any first character other than '-' gives a positive value, including '+' or a space.
            return s[0] == '-' ? -d : d;
        }

        public override string To(PoljeAttribute p, object value)
        {
            decimal d = Convert.ToDecimal(value, CultureInfo.InvariantCulture);
            return (d < 0 ? "-" : "+") + base.To(p, Math.Abs(d));
        }
    }
}
