/*
 * Holds one voice's name, description, culture and AI flag, and derives a main language from the
 * culture.
 */
using ThirdRailsCore.Helpers;

namespace PellaNix.Classes
{
    public class TRVoice
    {

        public string Name { get; set; }
        public string Description { get; set; }

        public string Culture { get; set; }
        /// <summary>
        /// A null or empty culture yields "Others"; otherwise the culture helper decides the
        /// language.
        /// </summary>
        public string MainLanguage
        {
            get
            {
                if (!string.IsNullOrEmpty(Culture))
                    return CultureHelper.GetMainLanguage(Culture);
                return "Others";
            }
        }
        public bool IsAIVoice { get; set; }
        public TRVoice(string name, string culture, string description, bool isAIVoice = false)
        {
            Name = name;
            Description = description;
            IsAIVoice = isAIVoice;
            Culture = culture;
        }
        /// <summary>
        /// Formats as description, then culture, e.g. "Anna | de-DE".
        /// </summary>
        public override string ToString()
        {
            return Description + " | " + Culture;
        }
    }

}
