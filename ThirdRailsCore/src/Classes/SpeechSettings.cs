using System;
using System.Collections.Generic;
using GarnoLor.Classes;

namespace ThirdRailsCore.Classes
{
    /// <summary>
    /// The guard's voice: engine, voice, language and the announcement configurations to use.
    /// </summary>
    public class SpeechSettings
    {
        public bool Active { get; set; }
        public bool IsAIVoice { get; set; }
        public bool UseRandomConfuration { get; set; }
        public AnnouncementConfiguration Configuration { get; set; }
        public AnnouncementLanguage Language { get; set; }
        private string _languageCode;

        /// <summary>
        /// The chosen voice's language code, such as "en-GB"; setting it also sets Language to match
        /// (an empty code leaves Language as it is).
        /// </summary>
        public string LanguageCode
        {
            get { return _languageCode; }
            set
            {
                _languageCode = value;
                string code = (value ?? string.Empty).ToLowerInvariant();
                if (code == "en-us")
                    Language = AnnouncementLanguage.AmericanEnglish;
                else if (code.StartsWith("en"))
                    Language = AnnouncementLanguage.EnglishGB;
                else if (code.StartsWith("de"))
                    Language = AnnouncementLanguage.German;
                else if (code.StartsWith("nl"))
                    Language = AnnouncementLanguage.Dutch;
                else if (code.Length > 0)
                    Language = AnnouncementLanguage.NotSupported;
            }
        }
        public string Voice { get; set; }
        public List<AnnouncementConfiguration> VoiceConfigurations { get; set; }
        public int Volume { get; set; }

        public static SpeechSettings CreateDefaultSetting()
        {
            return new SpeechSettings
            {
                Active = false,
                Language = AnnouncementLanguage.AmericanEnglish,
                LanguageCode = string.Empty,
                Voice = string.Empty,
                Volume = 80
            };
        }
    }
}
