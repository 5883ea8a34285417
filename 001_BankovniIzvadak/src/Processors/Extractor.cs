/*
 * Fills a record's properties from its raw line by reflection. For each public instance property
 * with a Polje attribute, it cuts that field's slice from the line, turns it into a value with the
 * attribute's converter and stores it in the property. Each field reads only its own slice, so the
 * order GetProperties returns does not matter.
 */
using BankovniIzvadak.Converters;
using BankovniIzvadak.Model;
using System;
using System.Globalization;
using System.Reflection;

namespace BankovniIzvadak.Processors
{
    class Extractor
    {
        /// <summary>
        /// Puni sva polja sloga (svojstva s atributom Polje) iz linije teksta
        /// </summary>
        public void ExtractValues(LinijaTeksta li)
        {
            PropertyInfo[] properties = li.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance);
            foreach (PropertyInfo pi in properties)
            {
                var atributi = pi.GetCustomAttributes(false);
                if (atributi.Length == 0)
                    continue;
                PoljeAttribute atr = atributi[0] as PoljeAttribute;
                string vrijednost = "";
                try
                {
                    vrijednost = li.Linija.Substring(atr.Pocetak, atr.Duzina);
                    // A new converter instance is created for every field of every line.
                    object o = (Activator.CreateInstance(atr.TipConvertera) as IConverter).From(atr, vrijednost);
                    // Nullable properties are converted to their underlying type, and a null
                    // converter result is stored as null.
                    Type tip = Nullable.GetUnderlyingType(pi.PropertyType) ?? pi.PropertyType;
                    pi.SetValue(li, o == null ? null : Convert.ChangeType(o, tip, CultureInfo.InvariantCulture), null);
                }
                catch (Exception ex)
                {
                    // Any failure is rethrown with the field name, positions, converter, raw slice
                    // and line number, keeping the original as the inner exception. This includes
                    // a line too short for Substring and text that will not parse.
                    throw new Exception($"Polje:{pi.Name} Od:{atr.Od} Do:{atr.Do} Tip:{atr.TipConvertera} Vrijednost:{vrijednost} Linija:{li.LineNo}", ex);
                }
            }
        }
    }
}
