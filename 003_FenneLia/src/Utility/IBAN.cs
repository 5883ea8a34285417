using System.Linq;
using System.Text;

namespace FenneLia.Utility
{
    /// <summary>
    /// IBAN: prikaz u grupama po 4 znaka i provjera (i inozemnih) po ISO 13616, MOD 97.
    /// </summary>
    static class IBAN
    {
        private static string Clean(string iban)
        {
            return iban == null ? "" : iban.Replace(" ", "").Trim().ToUpper();
        }

        public static string DecorateIBAN(string iban)
        {
            string s = Clean(iban);
            var sb = new StringBuilder();
            for (int i = 0; i < s.Length; i++)
            {
                if (i > 0 && i % 4 == 0)
                    sb.Append(' ');
                sb.Append(s[i]);
            }
            return sb.ToString();
        }

        public static bool Validate_IBAN_Ino(string iban)
        {
            string s = Clean(iban);
            if (s.Length < 15 || s.Length > 34 || !char.IsLetter(s[0]) || !char.IsLetter(s[1])
                || !char.IsDigit(s[2]) || !char.IsDigit(s[3]) || !s.All(c => (c >= 'A' && c <= 'Z') || char.IsDigit(c)))
                return false;

            // prva 4 znaka na kraj, slova u brojeve (A=10 ... Z=35), ostatak MOD 97 mora biti 1
            int mod = 0;
            foreach (char c in s.Substring(4) + s.Substring(0, 4))
            {
                foreach (char d in char.IsDigit(c) ? c.ToString() : (c - 'A' + 10).ToString())
                    mod = (mod * 10 + (d - '0')) % 97;
            }
            return mod == 1;
        }
    }
}
