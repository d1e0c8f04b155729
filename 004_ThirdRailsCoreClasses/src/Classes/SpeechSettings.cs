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
        public string LanguageCode { get; set; }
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
