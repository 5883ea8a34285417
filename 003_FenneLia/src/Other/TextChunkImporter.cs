/*
 * Fills the Val of each ImportLine by scanning a text file the user picks. For each line spec it
 * builds a regular expression from the Spec label and takes the text that follows the label on the
 * first matching line. A "$" in a spec marks where the value stops, before a second label on the
 * same line. Specs that match no line keep their previous Val.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace FenneLia.Other
{
    /// <summary>
    /// Import likova iz tekstualnih datoteka.
    /// </summary>
    class TextChunkImporter
    {
        /// <summary>
        /// Spec is the label text, optionally with "$". Val receives the trimmed captured text.
        /// </summary>
        public class ImportLine
        {
            public string Spec { get; set; }
            public string Val { get; set; }
            public int RowNum { get; set; }
        }

        #region Property
        public List<ImportLine> importSpec = new List<ImportLine>();
        #endregion Property

        #region Constructor
        /// <summary>
        /// Kontruktor za učitavanje importSpec modela redova.
        /// </summary>
        /// <param name="importSpecLines">Model za definiciju redova.</param>
        public TextChunkImporter( List<ImportLine> importSpecLines)
        {
            // The caller's list is kept by reference, so Parse writes the values directly into the
            // caller's ImportLine objects.
            this.importSpec = importSpecLines;
        }
        #endregion Contructor

        #region Parse text file and fill model
        /// <summary>
        /// Parsiranje tekstualne datoteke i spremanje podataka u odgovarajući model.
        /// </summary>
        /// <returns>true ako je sve ok</returns>
        public bool Parse()
        {
            #region Traženje datoteke
            var of = new OpenFileDialog();
            // Cancelling the dialog is the only case where Parse returns false and leaves every
            // Val untouched.
            if(of.ShowDialog() != DialogResult.OK)
            {
                return false;
            }
            #endregion Traženje datoteke
            #region Učitavanje svih redova
            // ReadLines is lazy. The foreach inside the spec loop reads the file again from its
            // start for every spec.
            var lines = File.ReadLines( of.FileName );
            #endregion Učitavanje svih redova
            #region Obrada svih stavki
            string x = "";
            foreach (var item in importSpec)
            {
                // ispisujemo spec, dopisujemo razmak
                x += "\r\n" + item.Spec;
                foreach (var line in lines)
                {
                    // Escapes only slashes and parentheses; other characters such as "." keep
                    // their regex meaning. A " $" becomes the capture group. For "Tip: $Gorivo:"
                    // the pattern is "Tip:(?<MyMatch>.*)?Gorivo:". On the line "Tip: ABC Gorivo:
                    // Diesel" this captures " ABC ", which is trimmed to "ABC".
                    var str = item.Spec.Replace("/", @"\/").Replace(")", @"\)").Replace("(", @"\(").Replace(" $", "(?<MyMatch>.*)?");
                    // Without "$", the group takes everything after the label to the end of the
                    // line. For "Marka:" on the line "Marka: Opel" this yields "Opel".
                    var apexPat = str + "(?<MyMatch>.*)?";

                    if (item.Spec.Contains("$"))
                    {
                        // This only has an effect when "$" was not preceded by a space, because "
                        // $" was already replaced above.
                        apexPat = str.Replace("$", "(?<MyMatch>.*)?"); ;
                    }

                    // The match is case-insensitive and not anchored, so the label may appear
                    // anywhere in the line.
                    var regex = new System.Text.RegularExpressions.Regex(apexPat, System.Text.RegularExpressions.RegexOptions.IgnoreCase | System.Text.RegularExpressions.RegexOptions.Singleline);

                    var y = regex.Match(line);

                    // The group is optional but can match empty text, so it succeeds whenever the
                    // label is found. A label with nothing after it therefore sets Val to "".
                    if (y.Groups["MyMatch"].Success)
                    {
                        x += " => " + y.Groups["MyMatch"].Value;
                        item.Val = y.Groups["MyMatch"].Value.Trim();
                        // nekad imamo 2 regexa, osiguravamo da pere samo jednog
                        break;
                    }
                }
            }
            #endregion Obrada svih stavki
            // Returns true even if no spec matched.
            return true;
        }
        #endregion Parse text file and fill model
        #region Test spec
        /// <summary>
        /// Builds sample specs with empty values. Paired entries such as "Model: $Čestice (g/km):"
        /// and "Čestice (g/km):" read two values from one line.
        /// </summary>
        private List<ImportLine> TestSpec()
        {
            List<string> lst = new List<string>();
            lst.Add("Datum procjene: $Referent:");
            lst.Add("Referent:");
            lst.Add("Razdoblje prodaje: $Izv. / vrata / sjedala:");
            lst.Add("Izv. / vrata / sjedala:");
            lst.Add("E-kod: $ccm / kW / KS:");
            lst.Add("Marka:");
            lst.Add("Emis. raz./ CO2 (g/km):");
            lst.Add("Model: $Čestice (g/km):");
            lst.Add("Čestice (g/km):");
            lst.Add("Tip: $Gorivo:");
            lst.Add("Gorivo:");
            lst.Add("Broj šasije: $Br. cil. / Izv. mot.:");
            lst.Add("Br. cil. / Izv. mot.:");
            lst.Add("Mjenjač / brzina:");
            lst.Add("Prva registracija:");
            lst.Add("Starost u mjesecima:");
            lst.Add("Predviđeni km:");
            lst.Add("Prijeđeni km:");
            lst.Add("Ekološka komponenta:");
            lst.Add("Vrijednosna komponenta:");
            lst.Add("Iznos PPMV - procjena: ");

            List<ImportLine> importLines = new List<ImportLine>();
            lst.ForEach(x => importLines.Add(new ImportLine() { Spec = x, Val = "" }));

            return importLines;
        } 
        #endregion Test spec
    }
}
