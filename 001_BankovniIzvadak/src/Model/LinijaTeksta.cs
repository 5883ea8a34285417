/*
 * Base for every fixed-width record: a 1000-character line whose last three characters give the
 * record type. Derived record classes mark their properties with Polje attributes. Constructing
 * from an existing LinijaTeksta validates the line and then passes the new object to
 * Extractor.ExtractValues. LinijaToString goes the other way, converting each marked property back
 * into text through its converter.
 */
using BankovniIzvadak.Processors;
using System;
using System.Reflection;

namespace BankovniIzvadak.Model
{
    public class LinijaTeksta
    {
        public LinijaTeksta Slog { get; set; }
        public string Linija { get; set; }
        public TipSloga TipSloga { get; set; }
        public int LineNo { get; set; }
        public LinijaTeksta()
        {

        }
        public LinijaTeksta(string linija, int lineNo)
        {
            // Length is checked before Substring(997, 3), so the type code always comes from
            // characters 998–1000.
            if (linija.Length != 1000)
                throw new ArgumentException($"Expected length 1000. Actual length:{linija.Length}");
            LineNo = lineNo;
            Linija = linija;
            TipSloga = OdrediTipSloga(linija.Substring(997, 3));
        }
        public LinijaTeksta(LinijaTeksta linijaIzvatka)
            :this(linijaIzvatka.Linija, linijaIzvatka.LineNo)
        {
            // Slog keeps the raw line object that the typed record was built from.
            Slog = linijaIzvatka;
            Extractor extractor = new Extractor();
            extractor.ExtractValues(this);
        }
        public string GetTipSloga()
        {
            // Pads the enum's numeric value to three digits, so 300 becomes "300", matching the
            // code read at the end of the line.
            return $"{((int)TipSloga):000}";
        }
        private TipSloga OdrediTipSloga(string s)
        {
            return (TipSloga)Enum.Parse(typeof(TipSloga), s);
        }
        public static string LinijaToString(LinijaTeksta li)
        {
            string s = "";
            string vrijednost = "";
            PropertyInfo[] properties = li.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance);
            foreach (PropertyInfo pi in properties)
            {
                var atributi = pi.GetCustomAttributes(false);
                // Properties without attributes, such as the inherited Linija, LineNo and Slog,
                // are skipped and add nothing to the output.
                if (atributi.Length == 0)
                    continue;
                PoljeAttribute atr = atributi[0] as PoljeAttribute;
                try
                {
                    vrijednost = (Activator.CreateInstance(atr.TipConvertera) as Converters.IConverter).To(atr, pi.GetValue(li, null));
                    // A converted value longer than the field's width throws; the catch below
                    // rethrows it with the field, positions and line number.
                    if (vrijednost.Length > atr.Duzina)
                        throw new Exception(string.Format("Kriva dužina! Polje:{0} Od:{1} Do:{2} Tip:{3}", pi.Name, atr.Od, atr.Do, atr.TipConvertera));
                    s += vrijednost;
                }
                catch (Exception ex)
                {
                    throw new Exception($"Polje:{pi.Name} Od:{atr.Od} Do:{atr.Do} Tip:{atr.TipConvertera} Vrijednost:{vrijednost} Linija:{li.LineNo}", ex);
                }
            }
            // The three-digit type code follows the fields, and each record ends with CRLF.
            return s + li.GetTipSloga() + "\r\n";
        }
    }
}
