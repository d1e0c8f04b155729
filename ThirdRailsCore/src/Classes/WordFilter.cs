using System.Text.RegularExpressions;

namespace ThirdRailsCore.Classes
{
    /// <summary>
    /// Masks offensive words in texts that others see (tag names, chat announcements).
    /// </summary>
    public static class WordFilter
    {
        private static readonly string[] Words =
        {
            "fuck", "fucking", "shit", "bitch", "bastard", "asshole", "cunt", "dick", "wanker", "twat",
            "kut", "klootzak", "lul", "scheisse", "arschloch", "fotze", "hure", "wichser"
        };

        private static readonly Regex Pattern = new Regex(@"\b(" + string.Join("|", Words) + @")\b", RegexOptions.IgnoreCase | RegexOptions.Compiled);

        /// <summary>
        /// Each whole listed word, in any case, becomes as many asterisks as it has letters.
        /// </summary>
        public static string FilterWords(string text)
        {
            if (string.IsNullOrEmpty(text))
                return text;
            return Pattern.Replace(text, m => new string('*', m.Length));
        }
    }
}
