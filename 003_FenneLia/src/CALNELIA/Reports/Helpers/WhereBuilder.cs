/*
 * Turns a list of report parameters into SQL WHERE clause text. Build picks a formatter for each
 * parameter from its TYP. A formatter returns an IN list when ParamTable has entries, otherwise an
 * inclusive From/To range, or an empty string when neither bound is set. Non-empty fragments are
 * joined with AND and prefixed with WHERE, and the trailing AND is removed. An empty list, or one
 * where every fragment is empty, gives an empty string.
 */
using CALNELIA.Reports.Data;
using System;
using System.Collections.Generic;
using System.Globalization;

namespace CALNELIA.Reports.Helpers
{
    internal class WhereBuilder
    {
        #region Ctor
        public WhereBuilder()
        {
        }
        #endregion
        #region Builder
        /// <summary>
        /// For example, int ID with From 5 and To 9 plus string NAZ with ParamTable {A,B} gives
        /// "WHERE ( ID &gt;= 5 AND ID &lt;= 9 )\r\n AND  ( NAZ IN ('A','B') )" followed by a line
        /// break. An unknown TYP throws and aborts the whole build.
        /// </summary>
        public string Build(List<RepPar> par)
        {
            string sql = "";
            foreach (RepPar p in par)
            {
                string f = "";
                switch (this.GetDataType(p))
                {

                    case RepData.Typ_Int:
                        f = Int(p);
                        break;

                    case RepData.Typ_DateTime:
                        f = Date(p);
                        break;

                    case RepData.Typ_String:
                        f = MxString(p);
                        break;


                    default:
                        throw new Exception("Not implemented  " + p.TYP);

                }
                if (f.Trim().Length > 0)
                    sql += f + "\r\n AND ";
            }



            if (sql.Trim().Length > 0)
                sql = " WHERE " + sql;

            return Trim_AND(sql);

        }
        #endregion

        #region SQL build

        /// <summary>
        /// The check ignores case and surrounding whitespace. A match trims the string and removes
        /// its last four characters, which are the AND and the space before it. Otherwise the
        /// string is returned untouched.
        /// </summary>
        private string Trim_AND(string s)
        {
            if (s.Trim().ToUpper().EndsWith("AND"))
            {
                s = s.Trim();
                return s.Substring(0, s.Length - 4);
            }
            return s;

        }

        /// <summary>
        /// A null or empty value gives two quote characters. With no quote character, a value that
        /// parses as an invariant number is normalised, so "1,234.50" becomes 1234.50. Every other
        /// value is single-quoted with its apostrophes doubled, so a'b becomes 'a''b'.
        /// </summary>
        private string SqlValue(object val, string quoteChar)
        {
            string s = val?.ToString() ?? "";
            if (s.Length == 0) return quoteChar + quoteChar;
            if (quoteChar.Length == 0)
            {
                decimal d;
                if (decimal.TryParse(s, NumberStyles.Number, CultureInfo.InvariantCulture, out d))
                    return d.ToString(CultureInfo.InvariantCulture);
            }
            return "'" + s.Replace("'", "''") + "'";
        }

        /// <summary>
        /// Bounds are read with DateTime.Parse under the current culture and written as yyyy-MM-dd
        /// HH:mm:ss inside quotes. Both comparisons are inclusive.
        /// </summary>
        private string Date(RepPar p)
        {

            string r = "";
            if (p.From.Val != null)
            {
                r += p.FLDID + " >= '" + DateTime.Parse(p.From.Val.ToString()).ToString("yyyy-MM-dd HH:mm:ss") + "'";
            }
            // The separator is added only after a From bound. If To is missing, Trim_AND strips
            // the dangling AND.
            if (r.Length > 0) r += " AND ";
            if (p.To.Val != null)
            {
                r += p.FLDID + " <= '" + DateTime.Parse(p.To.Val.ToString()).ToString("yyyy-MM-dd HH:mm:ss") + "'";
            }

            if (r.Length == 0) return "";
            return "( " + Trim_AND(r) + " )";
        }

        private string MxString(RepPar p)
        {
            string r = "";
            // A non-empty ParamTable takes precedence, and From/To are then ignored.
            if (p.ParamTable.Count > 0)
            {
                return BuildIn(p, "'");
            }

            if (p.From.Val != null)
            {
                r += p.FLDID + " >= " + SqlValue(p.From.Val, "'");
            }
            if (r.Length > 0) r += " AND ";
            if (p.To.Val != null)
            {
                r += p.FLDID + " <= " + SqlValue(p.To.Val, "'");
            }

            if (r.Length == 0) return "";
            return "( " + Trim_AND(r) + " )";
        }

        /// <summary>
        /// Callers reach this only when ParamTable has entries, so the list is never empty. TrimEnd
        /// removes the comma left after the last item.
        /// </summary>
        private string BuildIn(RepPar p, string quoteChar)
        {
            string r = " ( " + p.FLDID + " IN (";
            foreach (IdItem pi in p.ParamTable)
            {
                r += SqlValue(pi.Id, quoteChar) + ",";
            }

            r = r.TrimEnd(',');
            r += ") )";


            return r;
        }

        private string Int(RepPar p)
        {
            string r = "";
            if (p.ParamTable.Count > 0)
            {
                // The empty quote character lets SqlValue emit numeric ids unquoted.
                return BuildIn(p, "");
            }

            r = "";
            if (p.From.Val != null)
            {
                r += p.FLDID + " >= " + SqlValue(p.From.Val, "");
            }
            if (r.Length > 0) r += " AND ";
            if (p.To.Val != null)
            {
                r += p.FLDID + " <= " + SqlValue(p.To.Val, "");
            }

            if (r.Length == 0) return "";
            return "( " + Trim_AND(r) + " )";
        }

        /// <summary>
        /// TYP is matched after trimming and lower-casing, so " Int " counts as int.
        /// </summary>
        private RepData GetDataType(RepPar p)
        {
            switch (p.TYP.ToLower().Trim())
            {
                case "int":
                    return RepData.Typ_Int;

                case "date":
                    return RepData.Typ_DateTime;

                case "string":
                    return RepData.Typ_String;
            }
            throw new Exception("Not implemented " + p.TYP);
        }
        enum RepData
        {
            Typ_Int,
            Typ_DateTime,
            Typ_String
        }

        #endregion
    }
}
