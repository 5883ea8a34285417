// Zamjena (stand-in) za Microsoft ReportViewer WinForms: ispis parametara i redaka izvora podataka
// lokalnog izvještaja u jednostavan dokument (najmanji ispravni PDF, RTF, tablični tekst). Nije RDLC mehanizam.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace Microsoft.Reporting.WinForms
{
    static class Dokument
    {
        const int RedakaPoStranici = 76;
        const int ZnakovaURetku = 105;

        /// <summary>Podaci izvora (lista objekata, DataTable, jedan objekt) kao tablica s javnim svojstvima za stupce.</summary>
        public static DataTable Tablica(object podaci)
        {
            DataTable t = new DataTable();
            if (podaci == null)
            {
                return t;
            }
            if (podaci is DataTable dt)
            {
                return dt;
            }
            PropertyDescriptorCollection svojstva = ListBindingHelper.GetListItemProperties(podaci);
            foreach (PropertyDescriptor p in svojstva)
            {
                t.Columns.Add(p.Name, Nullable.GetUnderlyingType(p.PropertyType) ?? p.PropertyType);
            }
            object lista = ListBindingHelper.GetList(podaci);
            IEnumerable stavke = lista is IEnumerable e && !(lista is string) ? e : new[] { lista };
            foreach (object o in stavke)
            {
                t.Rows.Add(svojstva.Cast<PropertyDescriptor>().Select(p => p.GetValue(o) ?? DBNull.Value).ToArray());
            }
            return t;
        }

        public static List<string> Redovi(LocalReport izvjestaj)
        {
            List<string> r = new List<string> { "Izvještaj: " + izvjestaj.ReportEmbeddedResource, "" };
            if (izvjestaj.Parameters.Count > 0)
            {
                r.Add("Parametri:");
                r.AddRange(izvjestaj.Parameters.Select(p => "  " + p.Name + " = " + p.Value));
                r.Add("");
            }
            foreach (ReportDataSource ds in izvjestaj.DataSources)
            {
                DataTable t = Tablica(ds.Value);
                r.Add(ds.Name + " (" + t.Rows.Count + " redaka)");
                r.Add("  " + string.Join(" | ", t.Columns.Cast<DataColumn>().Select(c => c.ColumnName)));
                foreach (DataRow row in t.Rows)
                {
                    r.Add("  " + string.Join(" | ", row.ItemArray.Select(Vrijednost)));
                }
                r.Add("");
            }
            // vrijednosti s više redaka razlomi na retke
            return r.SelectMany(x => x.Replace("\r", "").Split('\n')).ToList();
        }

        static string Vrijednost(object v)
        {
            return Convert.ToString(v is DBNull ? "" : v, CultureInfo.CurrentCulture);
        }

        public static byte[] Pdf(List<string> redovi)
        {
            List<string> retci = new List<string>();
            foreach (string r in redovi.Select(Ascii))
            {
                for (int i = 0; i == 0 || i < r.Length; i += ZnakovaURetku)
                {
                    retci.Add(r.Substring(i, Math.Min(ZnakovaURetku, r.Length - i)));
                }
            }
            int brStranica = Math.Max(1, (retci.Count + RedakaPoStranici - 1) / RedakaPoStranici);

            // objekti: 1 katalog, 2 stranice, 3 font, zatim za svaku stranicu sadržaj i stranica
            List<string> objekti = new List<string> { "<< /Type /Catalog /Pages 2 0 R >>", null, "<< /Type /Font /Subtype /Type1 /BaseFont /Courier >>" };
            List<string> kids = new List<string>();
            for (int s = 0; s < brStranica; s++)
            {
                StringBuilder sadrzaj = new StringBuilder("BT /F1 8 Tf 10 TL 40 802 Td\n");
                foreach (string r in retci.Skip(s * RedakaPoStranici).Take(RedakaPoStranici))
                {
                    sadrzaj.Append('(').Append(r.Replace("\\", "\\\\").Replace("(", "\\(").Replace(")", "\\)")).Append(") Tj T*\n");
                }
                sadrzaj.Append("ET");
                objekti.Add("<< /Length " + sadrzaj.Length + " >>\nstream\n" + sadrzaj + "\nendstream");
                objekti.Add("<< /Type /Page /Parent 2 0 R /MediaBox [0 0 595 842] /Resources << /Font << /F1 3 0 R >> >> /Contents "
                    + objekti.Count + " 0 R >>");
                kids.Add(objekti.Count + " 0 R");
            }
            objekti[1] = "<< /Type /Pages /Kids [" + string.Join(" ", kids) + "] /Count " + brStranica + " >>";

            StringBuilder pdf = new StringBuilder("%PDF-1.4\n");
            List<int> pozicije = new List<int>();
            for (int i = 0; i < objekti.Count; i++)
            {
                pozicije.Add(pdf.Length);
                pdf.Append(i + 1).Append(" 0 obj\n").Append(objekti[i]).Append("\nendobj\n");
            }
            int xref = pdf.Length;
            pdf.Append("xref\n0 ").Append(objekti.Count + 1).Append("\n0000000000 65535 f \n");
            foreach (int p in pozicije)
            {
                pdf.Append(p.ToString("D10")).Append(" 00000 n \n");
            }
            pdf.Append("trailer\n<< /Size ").Append(objekti.Count + 1).Append(" /Root 1 0 R >>\nstartxref\n").Append(xref).Append("\n%%EOF\n");
            return Encoding.ASCII.GetBytes(pdf.ToString());
        }

        /// <summary>Tekst bez dijakritika i znakova izvan ASCII-ja (standardni PDF font).</summary>
        static string Ascii(string s)
        {
            StringBuilder sb = new StringBuilder();
            // Non-ASCII letters become plain letters or '?' in this stub, unlike ReportViewer,
            // whose PDF output keeps such characters.
            foreach (char c in s.Replace('đ', 'd').Replace('Đ', 'D').Normalize(NormalizationForm.FormD))
            {
                if (CharUnicodeInfo.GetUnicodeCategory(c) != UnicodeCategory.NonSpacingMark)
                {
                    sb.Append(c >= ' ' && c < 127 ? c : c == '\t' ? ' ' : '?');
                }
            }
            return sb.ToString();
        }

        public static byte[] Rtf(List<string> redovi)
        {
            StringBuilder rtf = new StringBuilder("{\\rtf1\\ansi\\deff0{\\fonttbl{\\f0\\fmodern Courier New;}}\\f0\\fs16\n");
            foreach (string r in redovi)
            {
                foreach (char c in r)
                {
                    if (c == '\\' || c == '{' || c == '}')
                    {
                        rtf.Append('\\').Append(c);
                    }
                    else if (c > 126)
                    {
                        rtf.Append("\\u").Append((short)c).Append('?');
                    }
                    else
                    {
                        rtf.Append(c);
                    }
                }
                rtf.Append("\\par\n");
            }
            rtf.Append('}');
            return Encoding.ASCII.GetBytes(rtf.ToString());
        }

        /// <summary>Parametri i retci izvora kao tekst odvojen tabulatorima (Unicode), kakav Excel otvara.</summary>
        public static byte[] Tekst(LocalReport izvjestaj)
        {
            StringWriter w = new StringWriter();
            foreach (ReportParameter p in izvjestaj.Parameters)
            {
                w.WriteLine(p.Name + "\t" + Celija(p.Value));
            }
            foreach (ReportDataSource ds in izvjestaj.DataSources)
            {
                DataTable t = Tablica(ds.Value);
                w.WriteLine();
                w.WriteLine(ds.Name);
                w.WriteLine(string.Join("\t", t.Columns.Cast<DataColumn>().Select(c => c.ColumnName)));
                foreach (DataRow row in t.Rows)
                {
                    w.WriteLine(string.Join("\t", row.ItemArray.Select(v => Celija(Vrijednost(v)))));
                }
            }
            // ReportViewer's Excel export gives a workbook file; this stub gives UTF-16
            // tab-separated text with a byte order mark.
            return Encoding.Unicode.GetPreamble().Concat(Encoding.Unicode.GetBytes(w.ToString())).ToArray();
        }

        static string Celija(string s)
        {
            return (s ?? "").Replace("\t", " ").Replace("\r", "").Replace("\n", " ");
        }
    }
}
