using System.Globalization;

namespace ThirdRailsCore.Helpers
{
    public static class CultureHelper
    {
        /// <summary>
        /// Reduces a culture such as "de-DE" or "de-AT" to its language's English name ("German"),
        /// the key under which voices are grouped. A culture the system does not know gives its
        /// language part.
        /// </summary>
        public static string GetMainLanguage(string culture)
        {
            try
            {
                var language = CultureInfo.GetCultureInfo(CultureInfo.GetCultureInfo(culture).TwoLetterISOLanguageName);
                return language.EnglishName;
            }
            catch (CultureNotFoundException)
            {
                return culture.Split('-')[0];
            }
        }
    }
}
