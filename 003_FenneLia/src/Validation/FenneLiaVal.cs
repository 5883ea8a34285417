/*
 * Format checks and cross-editor checks for this validator class, whose other part holds the
 * database checks. Each public check reads the editor text through Txt and returns a ModelResult
 * that is either valid or carries a user message. Checks that need other controls cast entries of
 * Param to BaseEdit or DateEdit, so the order of Param set by the caller is part of each method's
 * contract. The only state is the ctx context given to the constructor, which the database checks
 * use.
 */
using System;
using System.Linq;
using System.Text.RegularExpressions;
using CALNELIA.Validation;
using DevExpress.XtraEditors;
using FenneLia.Model;

namespace FenneLia.Validation
{
    /// <summary>
    /// Provjere aplikacije: ovdje format (OIB, EAN, e-mail ...) i odnosi editora; provjere iz baze su u FenneLiaVal.Sifre.cs.
    /// Metode oblika ModelResult X(ValParamObject) koriste se kao CustomFunc u ValRules.CheckFunc:
    /// Val je tekst editora, Param su editori / EditButtonHolder koje provjera treba.
    /// </summary>
    partial class FenneLiaVal
    {
        /// <summary>
        /// Only stored here; it is neither created nor disposed in this class.
        /// </summary>
        private FenneLiaEntities ctx;

        public FenneLiaVal(FenneLiaEntities ctx)
        {
            this.ctx = ctx;
        }

        /// <summary>
        /// Shared input step for the checks: a null Val becomes an empty string and surrounding
        /// whitespace is removed, so "  " behaves like empty.
        /// </summary>
        private static string Txt(ValParamObject p)
        {
            return p.Val == null ? "" : p.Val.ToString().Trim();
        }

        #region Editori iz Param

        /// <summary>
        /// Param: lookup; skriveni lookup se ne provjerava.
        /// </summary>
        public ModelResult CheckLkpWithVisibility(ValParamObject p)
        {
            var lkp = (BaseEdit)p.Param[0];
            if (!lkp.Visible)
                return new ModelResult(true);
            // A hidden lookup is always valid. A visible one fails when EditValue is null or when
            // its displayed text is blank, so a value whose display text is empty also fails.
            if (lkp.EditValue == null || lkp.Text.Trim().Length == 0)
                return new ModelResult("Morate izabrati vrijednost!");
            return new ModelResult(true);
        }

        /// <summary>
        /// Param: editor čija vrijednost mora biti različita.
        /// </summary>
        public ModelResult ButtonEditCantBeSame(ValParamObject p)
        {
            // Compared after trimming, and case-sensitively. Blank input passes even when the
            // other editor is also blank.
            string other = ((BaseEdit)p.Param[0]).Text.Trim();
            if (Txt(p).Length > 0 && Txt(p) == other)
                return new ModelResult("Šifra ne smije biti ista kao " + other + "!");
            return new ModelResult(true);
        }

        /// <summary>
        /// Param: bruto, neto.
        /// </summary>
        public ModelResult BrutoGTENeto(ValParamObject p)
        {
            decimal bruto, neto;
            // Both texts are parsed with the current culture, and if either fails to parse the
            // check passes. Example: bruto 5 with neto 6 fails, while bruto 6 with neto 6 passes.
            if (decimal.TryParse(((BaseEdit)p.Param[0]).Text, out bruto) && decimal.TryParse(((BaseEdit)p.Param[1]).Text, out neto)
                && bruto < neto)
                return new ModelResult("Bruto težina mora biti veća ili jednaka neto težini!");
            return new ModelResult(true);
        }

        /// <summary>
        /// The Param entries passed here must be DateEdit controls. The time part is dropped, so
        /// two values on the same day compare equal.
        /// </summary>
        private static DateTime Dat(object edt)
        {
            return ((DateEdit)edt).DateTime.Date;
        }

        /// <summary>
        /// Param: datum isporuke, datum dospijeća; greška ako je isporuka nakon dospijeća.
        /// </summary>
        public ModelResult DatIspGTDatPla(ValParamObject p)
        {
            // Because Dat drops the time, equal days pass in this check and the two below; here
            // only a strictly later delivery day fails.
            if (Dat(p.Param[0]) > Dat(p.Param[1]))
                return new ModelResult("Datum dospijeća mora biti veći ili jednak datumu isporuke!");
            return new ModelResult(true);
        }

        /// <summary>
        /// Param: datum isporuke, datum izrade.
        /// </summary>
        public ModelResult DatIzrade_GT_or_EQ_DatIsp(ValParamObject p)
        {
            if (Dat(p.Param[1]) < Dat(p.Param[0]))
                return new ModelResult("Datum izrade mora biti veći ili jednak datumu isporuke!");
            return new ModelResult(true);
        }

        /// <summary>
        /// Param: datum isporuke, datum dokumenta.
        /// </summary>
        public ModelResult DatIsporuke_RadNal_GT_or_EQ_DatDok(ValParamObject p)
        {
            if (Dat(p.Param[0]) < Dat(p.Param[1]))
                return new ModelResult("Datum isporuke mora biti veći ili jednak datumu dokumenta!");
            return new ModelResult(true);
        }

        public ModelResult DatPrijave_MoraBitiManjiOdSad(ValParamObject p)
        {
            // Unlike the checks above, the full date and time are compared with DateTime.Now, so a
            // moment later today also fails.
            if (((DateEdit)p.Param[0]).DateTime > DateTime.Now)
                return new ModelResult("Datum prijave mora biti manji od sadašnjeg trenutka!");
            return new ModelResult(true);
        }

        #endregion

        #region Format

        public ModelResult NotAllowed_0(ValParamObject p)
        {
            int no;
            // Only text that parses as an integer equal to 0 is rejected, so "00" fails while text
            // that is not a number passes.
            if (int.TryParse(Txt(p), out no) && no == 0)
                return new ModelResult("Vrijednost 0 nije dozvoljena!");
            return new ModelResult(true);
        }

        public ModelResult IsAlphaOnly(ValParamObject p)
        {
            // All returns true for an empty string, so blank input passes this check and the two
            // below. char.IsLetter accepts any Unicode letter, such as Č.
            if (!Txt(p).All(char.IsLetter))
                return new ModelResult("Dozvoljena su samo slova!");
            return new ModelResult(true);
        }

        public ModelResult IsDigitOnly(ValParamObject p)
        {
            if (!Txt(p).All(char.IsDigit))
                return new ModelResult("Dozvoljene su samo znamenke!");
            return new ModelResult(true);
        }

        public ModelResult IsAlphaOrDigit(ValParamObject p)
        {
            if (!Txt(p).All(char.IsLetterOrDigit))
                return new ModelResult("Dozvoljena su samo slova i znamenke!");
            return new ModelResult(true);
        }

        private static bool IsOib(string oib)
        {
            // The length and digit tests run first, so the checksum routine only sees 11-digit
            // strings. Of its result, only the IsValid flag is used.
            if (oib.Length != 11 || !oib.All(char.IsDigit))
                return false;
            var retParams = new RetParams();
            return new ModelAlgorithm().Iso7064_11_10(oib, ref retParams).IsValid;
        }

        public ModelResult CheckOIB(ValParamObject p)
        {
            if (!IsOib(Txt(p)))
                return new ModelResult("OIB nije ispravan (11 znamenki, kontrolna znamenka ISO 7064 MOD 11,10)!");
            return new ModelResult(true);
        }



        public ModelResult IsBic(ValParamObject p)
        {
            // Input is uppercased first, so lowercase codes pass. The optional group allows either
            // 8 characters or 11.
            if (!Regex.IsMatch(Txt(p).ToUpper(), "^[A-Z]{6}[A-Z0-9]{2}([A-Z0-9]{3})?$"))
                return new ModelResult("BIC (SWIFT) ima 8 ili 11 znakova: 4 slova banke, 2 slova države, 2 znaka mjesta i 3 znaka podružnice!");
            return new ModelResult(true);
        }

        /// <summary>
        /// EAN-8, UPC-12, EAN-13, GTIN-14 s kontrolnom znamenkom; prazno je dozvoljeno.
        /// </summary>
        public ModelResult IsEanGtin(ValParamObject p)
        {
            string ean = Txt(p);
            if (ean.Length == 0)
                return new ModelResult(true);
            // Empty input has already passed above. Past this test, only all-digit codes of 8, 12,
            // 13 or 14 digits reach the checksum.
            if (!ean.All(char.IsDigit) || (ean.Length != 8 && ean.Length != 12 && ean.Length != 13 && ean.Length != 14))
                return new ModelResult("EAN " + ean + " mora imati 8, 12, 13 ili 14 znamenki!");

            int sum = 0;
            // Weights start at the digit before the check digit and move left, alternating 3 and 1
            // through w = 4 - w. Example 4006381333931: the weighted sum of the first twelve
            // digits is 89, so kb = (10 - 9) % 10 = 1, which matches the last digit. The outer %
            // 10 turns a sum ending in 0 into check digit 0.
            for (int i = ean.Length - 2, w = 3; i >= 0; i--, w = 4 - w)
                sum += (ean[i] - '0') * w;
            int kb = (10 - sum % 10) % 10;
            if (kb != ean[ean.Length - 1] - '0')
                return new ModelResult(string.Format("EAN {0} ima krivu kontrolnu znamenku (treba {1})!", ean, kb));
            return new ModelResult(true);
        }

        public ModelResult IsEmail(ValParamObject p)
        {
            // Requires exactly one @, no whitespace, semicolon or comma, and a dot somewhere after
            // the @. Blank input fails here, unlike in the multi-address check.
            if (!Regex.IsMatch(Txt(p), @"^[^@\s;,]+@[^@\s;,]+\.[^@\s;,]+$"))
                return new ModelResult("E-mail adresa nije ispravna!");
            return new ModelResult(true);
        }

        /// <summary>
        /// Više adresa odvojenih s ; ili , ; prazno je dozvoljeno.
        /// </summary>
        public ModelResult IsEmailMultipleAllowEmpty(ValParamObject p)
        {
            // Splitting on both separators drops empty pieces, so blank input or a trailing ";"
            // passes. Each piece goes to IsEmail, which trims it through Txt, and the first bad
            // piece is reported.
            foreach (string mail in Txt(p).Split(new[] { ';', ',' }, StringSplitOptions.RemoveEmptyEntries))
            {
                ModelResult res = IsEmail(new ValParamObject { Val = mail });
                if (!res.IsValid)
                    return new ModelResult("E-mail adresa " + mail.Trim() + " nije ispravna!");
            }
            return new ModelResult(true);
        }

        public ModelResult IsUriAllowEmpty(ValParamObject p)
        {
            string url = Txt(p);
            Uri uri;
            // Text without "://" is parsed as http, and the host must contain a dot, so a bare
            // single-label host name fails.
            if (url.Length > 0 && !(Uri.TryCreate(url.Contains("://") ? url : "http://" + url, UriKind.Absolute, out uri) && uri.Host.Contains(".")))
                return new ModelResult("Web adresa nije ispravna!");
            return new ModelResult(true);
        }

        /// <summary>
        /// Znakovi dozvoljeni u 2D barkodu HUB-3.
        /// </summary>
        public static bool IsAllowedChars(char c)
        {
            // ASCII letters and digits, plus the listed Croatian letters and punctuation, pass.
            // Any other character, such as 'é' or '@', returns false.
            return (c >= 'a' && c <= 'z') || (c >= 'A' && c <= 'Z') || (c >= '0' && c <= '9') || "ČĆĐŠŽčćđšž ,.:-+?'/()".IndexOf(c) >= 0;
        }

        #endregion
    }
}
