/*
 * Cuts a string to at most maxLen characters, and returns strings that are already short enough
 * unchanged.
 */
namespace PrilaRen.Util
{
    public static class Utility
    {
        public static string TrimToLen(this string s, int maxLen)
        {
            if (s.Length <= maxLen) return s;
            return s.Substring(0, maxLen);
        }
    }
}
