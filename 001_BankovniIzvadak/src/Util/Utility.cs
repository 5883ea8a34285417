/*
 * Two static string helpers.
 */
using BankovniIzvadak.Model;

namespace BankovniIzvadak.Util
{
    class Utility
    {
        /// <summary>
        /// Cuts s to its first maxLen characters, so "ABCDE" with 3 gives "ABC"; shorter strings
        /// are returned unchanged.
        /// </summary>
        public static string TrimToLen(string s, int maxLen)
        {
            if (s.Length <= maxLen) return s;
            return s.Substring(0, maxLen);
        }
        /// <summary>
        /// Only ASCII letters count, so Croatian letters such as č return false.
        /// </summary>
        public static bool IsAlpha(char c)
        {
            if ((c >= 'a' && c <= 'z') || (c >= 'A' && c <= 'Z')) return true;
            return false;
        }
    }
}
