/*
 * Picks the user-language text only when the text's language code equals the preferred code
 * exactly, with case-sensitive ordinal comparison; otherwise it picks the English text. A null
 * object or a null chosen text gives an empty string.
 */
namespace SeldeVan.Waf.ProductHistory.Ui.Common.Util
{
    using SeldeVan.Waf.ProductHistory.Services;

    internal static class TwoLangTextExtensions
    {
        public static string GetUserPreferredText(this TwoLangText twoLangText, string userPreferredLanguageCode)
        {
            if (twoLangText == null)
            {
                return string.Empty;
            }

            string userPreferredSelection = string.Equals(twoLangText.UserLanguageCode, userPreferredLanguageCode)
                ? twoLangText.TextUserLanguage
                : twoLangText.TextEnglish;
            return userPreferredSelection ?? string.Empty;
        }
    }
}
