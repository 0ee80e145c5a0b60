/*
 * Extension forms of the string null checks that work on a null receiver, because extension calls
 * do not dereference it.
 */
namespace SeldeVan.Baf.Utility.Extensions
{
    public static class StringExtensions
    {
        public static bool IsNullOrEmpty(this string s)
        {
            return string.IsNullOrEmpty(s);
        }

        public static bool IsNullOrWhitespace(this string s)
        {
            return string.IsNullOrWhiteSpace(s);
        }

    }
}
