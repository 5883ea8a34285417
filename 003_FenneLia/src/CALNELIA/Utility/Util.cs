/*
 * Gathers static helpers for a WinForms and DevExpress client: message boxes with fixed captions,
 * exception chains and Entity Framework validation errors flattened into text, date arithmetic and
 * elapsed-time wording, and conversions between editor text and integers. It also holds small text
 * and file-name tools. Several helpers are extension methods, so they are called on the value
 * itself. The check-digit and IBAN helpers only forward to FenneLia.Validation and
 * FenneLia.Utility code, and none of the methods keep state.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.IO;
using System.Text;
using System.Windows.Forms;
using CALNELIA.Validation;
using DevExpress.XtraEditors;

namespace CALNELIA.Utility
{
    /// <summary>
    /// Opće pomoćne metode: poruke, greške, datumi, tekst.
    /// Metode koje se zovu i kao a.X() su extension metode.
    /// </summary>
    public static partial class Util
    {
        #region Poruke

        public static void MBoxErr(this string msg)
        {
            MessageBox.Show(msg, "Greška", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        public static void MBoxInfo(string msg)
        {
            MessageBox.Show(msg, "Informacija", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// Returns true only when the user picks Yes.
        /// </summary>
        public static bool MBoxWarn_WithQuestion(string msg)
        {
            return MessageBox.Show(msg, "Pozor", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes;
        }

        #endregion

        #region Greške

        /// <summary>
        /// Tekst greške sa svim unutarnjim greškama.
        /// </summary>
        public static string ExceptionMessage(this Exception ex)
        {
            var sb = new StringBuilder();
            // Walks from the outer exception down the InnerException chain and writes one line per
            // level, outermost first. A null exception gives an empty string.
            for (Exception e = ex; e != null; e = e.InnerException)
            {
                if (sb.Length > 0)
                    sb.Append("\r\n");
                sb.Append(e.Message);
            }
            return sb.ToString();
        }

        /// <summary>
        /// Greške EF validacije entiteta u kontekstu, kao tekst.
        /// </summary>
        public static string GetValidationErrors(DbContext ctx)
        {
            var sb = new StringBuilder();
            // DbContext.GetValidationErrors validates the tracked added and modified entities
            // without saving them. Each error becomes one line of entity type name, property name
            // and message.
            foreach (var res in ctx.GetValidationErrors())
            {
                foreach (var err in res.ValidationErrors)
                {
                    sb.AppendFormat("{0}.{1}: {2}\r\n", res.Entry.Entity.GetType().Name, err.PropertyName, err.ErrorMessage);
                }
            }
            return sb.ToString();
        }

        #endregion

        #region Datumi

        public static DateTime NullifyDate(this DateTime d)
        {
            return d.Date;
        }

        /// <summary>
        /// Ponoć idućeg dana (isključiva gornja granica).
        /// </summary>
        public static DateTime NextDay(DateTime d)
        {
            // Drops the time first, so any moment of a day gives midnight at the start of the next
            // day. The result suits an exclusive upper bound such as x < NextDay(d).
            return d.Date.AddDays(1);
        }

        /// <summary>
        /// Koliko je prošlo od zadanog vremena, npr. "prije 3 dana".
        /// </summary>
        public static string GetElapsed(object dateTime)
        {
            if (dateTime == null || dateTime == DBNull.Value)
                return "";
            // The thresholds are checked from the smallest up, and counts are truncated. For
            // example, 90 minutes gives "prije 1 h", 47 hours gives "prije 1 dan" and 49 hours
            // gives "prije 2 dana". A time in the future gives a negative span and falls into
            // "upravo sada".
            TimeSpan ts = DateTime.Now - Convert.ToDateTime(dateTime);
            if (ts.TotalMinutes < 1)
                return "upravo sada";
            if (ts.TotalHours < 1)
                return string.Format("prije {0} min.", (int)ts.TotalMinutes);
            if (ts.TotalDays < 1)
                return string.Format("prije {0} h", (int)ts.TotalHours);
            if (ts.TotalDays < 2)
                return "prije 1 dan";
            return string.Format("prije {0} dana", (int)ts.TotalDays);
        }

        #endregion

        #region Tekst i brojevi

        public static string TrimToLen(this string s, int len)
        {
            // A null string comes back as null. A negative len makes Substring throw.
            if (s == null || s.Length <= len)
                return s;
            return s.Substring(0, len);
        }

        public static string Reverse(string s)
        {
            char[] ch = s.ToCharArray();
            Array.Reverse(ch);
            return new string(ch);
        }

        public static ModelResult IsInt(this string s)
        {
            int no;
            // Any text that int.TryParse accepts, including surrounding whitespace or a leading
            // sign, counts as valid. Null or empty text is invalid.
            if (int.TryParse(s, out no))
                return new ModelResult(true);
            return new ModelResult("Očekujem cijeli broj!");
        }

        /// <summary>
        /// Vrijednost editora ili ključa kao int, null ako nije zadana.
        /// </summary>
        public static int? GetValAllowNull(this object val)
        {
            // Null, DBNull and whitespace-only values all map to null. Anything else goes through
            // Convert.ToInt32, so non-numeric text throws instead of giving null.
            if (val == null || val == DBNull.Value || val.ToString().Trim().Length == 0)
                return null;
            return Convert.ToInt32(val);
        }

        /// <summary>
        /// Broj za prikaz u editoru, prazno za 0.
        /// </summary>
        public static string SetIntAllowEmpty(this int val)
        {
            // Pairs with GetIntAllowEmpty: 0 shows as empty text and empty text reads back as 0,
            // so a round trip cannot tell zero from blank.
            return val == 0 ? "" : val.ToString();
        }

        /// <summary>
        /// Broj iz editora, 0 za prazno.
        /// </summary>
        public static int GetIntAllowEmpty(this string s)
        {
            return string.IsNullOrWhiteSpace(s) ? 0 : Convert.ToInt32(s.Trim());
        }

        /// <summary>
        /// Dodaje kontrolnu znamenku po modelu MOD 11 INI (poziv na broj).
        /// </summary>
        public static string Mod11Ini(string s)
        {
            // The model algorithm fills retParams.Kbr, and that value is appended to the unchanged
            // input string.
            var retParams = new FenneLia.Validation.RetParams { CalcMode = FenneLia.Validation.CalcMode.CalcNum };
            new FenneLia.Validation.ModelAlgorithm().Mod11Ini(s, ref retParams);
            return s + retParams.Kbr;
        }

        public static string ArrangeIBAN(string iban)
        {
            return FenneLia.Utility.IBAN.DecorateIBAN(iban);
        }

        public static string ClearFileNameFromInvalidChars(string fileName)
        {
            // Replaces every character listed by Path.GetInvalidFileNameChars with an underscore.
            // Path separators are among these characters, so the result cannot point into a
            // folder.
            foreach (char c in Path.GetInvalidFileNameChars())
                fileName = fileName.Replace(c, '_');
            return fileName;
        }

        public static string GetSafeFilename(string fileName)
        {
            return ClearFileNameFromInvalidChars(fileName);
        }

        public static object ReflectionGetID(Type set, string prop, object rec)
        {
            // Reads the named property by reflection. An unknown name makes GetProperty return
            // null, and the call then throws.
            return set.GetProperty(prop).GetValue(rec);
        }

        #endregion

        #region Aplikacija

        /// <summary>
        /// Razvojno testno računalo. Isporučeni program nikad nije u testnom načinu
        /// (testni način preskače provjeru licence i nudi brisanje podataka).
        /// </summary>
        public static bool IsTest()
        {
            return false;
        }

        public static void SetControlReadOnly(this BaseEdit edt)
        {
            // Besides blocking input, takes the editor out of the tab order so focus skips over
            // it.
            edt.Properties.ReadOnly = true;
            edt.TabStop = false;
        }

        public static void SetEditorsReadOnly(List<BaseEdit> edts)
        {
            foreach (var edt in edts)
                SetControlReadOnly(edt);
        }

        #endregion
    }
}
