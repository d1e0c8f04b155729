/*
 * Resolves a spoken phrase by its English key. It looks first in an AnnouncementConfiguration,
 * chosen at random among active voice configurations when UseRandomConfiguration is set and
 * otherwise the guard's Configuration. Failing that, it uses the built-in table of ActiveLanguage.
 * The four built-in arrays are parallel to _keys and indexed by the key's position, so a new key
 * needs a phrase at the same position in every array. Unknown keys come back unchanged.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GarnoLor.Classes;

namespace ThirdRailsCore.Classes
{
    /// <summary>
    /// The phrases of spoken announcements. A phrase comes from the guard's announcement
    /// configuration (or a random active one of the voice when asked) and, where that has none,
    /// from the built-in phrases of the active language. Keys are the English phrases.
    /// </summary>
    public class AnnouncementRepository
    {
        /// <summary>
        /// Shared by all instances; a new configuration is drawn on each GetLocalization call, so
        /// the phrases of one announcement can come from different voices.
        /// </summary>
        private static readonly Random _random = new Random();

        /// <summary>
        /// Matched exactly and case-sensitively by Array.IndexOf, so "Platform" and "platform" are
        /// separate keys, as are "Calling at#" and "Calling at ".
        /// </summary>
        private static readonly string[] _keys =
        {
            "Our next stop will be, our final destination",
            "Our next stop will be",
            "This train will terminate here",
            "This is the",
            "o'clock",
            "to",
            "service",
            "Calling at#",
            "Calling at ",
            "and final destination",
            "Not in Service",
            "Next Stop",
            "Approaching",
            "now",
            "Platform",
            "platform",
            "at",
            "Currently boarding at",
            "Scheduled departure at",
            "Arriving in",
            "Guard is present on this service",
            "The platform is on the left-hand side in driving direction",
            "The platform is on the right-hand side in driving direction"
        };

        // One phrase per key above, in the same order. "service" starts with a space, as it is
        // appended straight after the destination.
        private static readonly string[] _englishGB =
        {
            "Our next stop will be our final destination",
            "Our next stop will be",
            "This train will terminate here",
            "This is the",
            "o'clock",
            "to",
            " service",
            "Calling at",
            "Calling at",
            "and final destination",
            "Not in service",
            "Next stop",
            "Approaching",
            "now",
            "Platform",
            "platform",
            "at",
            "Currently boarding at",
            "Scheduled departure at",
            "Arriving in",
            "A guard is present on this service",
            "The platform is on the left-hand side in the direction of travel",
            "The platform is on the right-hand side in the direction of travel"
        };

        /// <summary>
        /// Here both platform keys become "Track"/"track" and the service word becomes " train".
        /// </summary>
        private static readonly string[] _americanEnglish =
        {
            "Our next stop will be our final destination",
            "Our next stop will be",
            "This train will terminate here",
            "This is the",
            "o'clock",
            "to",
            " train",
            "Stopping at",
            "Now arriving at",
            "and final destination",
            "Not in service",
            "Next stop",
            "Approaching",
            "now",
            "Track",
            "track",
            "at",
            "Now boarding at",
            "Scheduled departure at",
            "Arriving in",
            "A conductor is present on this train",
            "The platform is on the left side in the direction of travel",
            "The platform is on the right side in the direction of travel"
        };

        /// <summary>
        /// Both platform keys map to the same "Gleis".
        /// </summary>
        private static readonly string[] _german =
        {
            "Unser nächster Halt ist unser Zielbahnhof",
            "Unser nächster Halt ist",
            "Dieser Zug endet hier",
            "Dies ist der",
            "Uhr",
            "nach",
            " Zug",
            "mit Halt in",
            "Halt in",
            "und Endstation",
            "Nicht einsteigen",
            "Nächster Halt",
            "In Kürze erreichen wir",
            "jetzt",
            "Gleis",
            "Gleis",
            "um",
            "Einstieg in",
            "Planmäßige Abfahrt um",
            "Ankunft in",
            "In diesem Zug ist ein Zugbegleiter anwesend",
            "Der Ausstieg befindet sich in Fahrtrichtung links",
            "Der Ausstieg befindet sich in Fahrtrichtung rechts"
        };

        private static readonly string[] _dutch =
        {
            "Onze volgende halte is ons eindstation",
            "Onze volgende halte is",
            "Deze trein eindigt hier",
            "Dit is de",
            "uur",
            "naar",
            " trein",
            "stopt in",
            "Halte",
            "en eindbestemming",
            "Niet instappen",
            "Volgende halte",
            "We naderen",
            "nu",
            "Spoor",
            "spoor",
            "om",
            "Instappen in",
            "Gepland vertrek om",
            "Aankomst in",
            "In deze trein is een conducteur aanwezig",
            "Het perron bevindt zich aan de linkerkant in de rijrichting",
            "Het perron bevindt zich aan de rechterkant in de rijrichting"
        };

        public AnnouncementRepository(AnnouncementLanguage language)
        {
            // The language affects only the built-in phrases; configuration text is used as it
            // stands whatever the language.
            ActiveLanguage = language;
        }

        /// <summary>
        /// The keys the phrases are asked by, as the announcement configurations store them.
        /// </summary>
        public static IEnumerable<string> Keys => _keys;

        public AnnouncementLanguage ActiveLanguage { get; set; }
        private AnnouncementConfiguration _configuration;

        /// <summary>
        /// The guard's configuration. Until a voice is chosen it is a default one, en-GB without
        /// phrases of its own.
        /// </summary>
        public AnnouncementConfiguration Configuration
        {
            // Created on first read, so the getter never returns null; assigning null brings back
            // a fresh default on the next read.
            get { return _configuration ?? (_configuration = new AnnouncementConfiguration { Language = "en-GB" }); }
            set { _configuration = value; }
        }
        /// <summary>
        /// Candidates for the random choice; entries that are null, inactive or lack Announcements
        /// are ignored.
        /// </summary>
        public List<AnnouncementConfiguration> VoiceConfigurations { get; set; }
        public bool UseRandomConfiguration { get; set; }

        public string GetLocalization(string key)
        {
            // The parameter flag is discarded.
            return GetLocalization(key, out _);
        }

        /// <summary>
        /// hasParameters tells that the phrase holds "${...}" tokens to be filled in by the caller.
        /// </summary>
        public string GetLocalization(string key, out bool hasParameters)
        {
            // With no usable configuration, or when it has no text for the key, text is null or
            // empty and the built-in phrase is used.
            string text = GetConfiguration()?.GetText(key);
            if (string.IsNullOrEmpty(text))
            {
                // An empty configured text also falls back, so a configuration cannot blank out a
                // phrase.
                text = GetBuiltInPhrase(key);
            }
            // A plain substring test: any "${" in the text sets the flag.
            hasParameters = text.Contains("${");
            return text;
        }

        private AnnouncementConfiguration GetConfiguration()
        {
            // The random path applies only when both the switch is on and the list is set; if no
            // entry qualifies, the guard's configuration is used instead.
            if (UseRandomConfiguration && VoiceConfigurations != null)
            {
                var active = VoiceConfigurations.Where(n => n != null && n.Active && n.Announcements != null).ToList();
                if (active.Count > 0)
                {
                    // Next(count) returns 0 to count-1, so each qualifying entry can be picked.
                    return active[_random.Next(active.Count)];
                }
            }
            // A configuration without Announcements counts as none, sending the lookup to the
            // built-in phrases.
            return Configuration?.Announcements != null ? Configuration : null;
        }

        private string GetBuiltInPhrase(string key)
        {
            int index = Array.IndexOf(_keys, key);
            if (index < 0)
            {
                // An unknown key is spoken as its own text.
                return key;
            }
            switch (ActiveLanguage)
            {
                case AnnouncementLanguage.AmericanEnglish:
                    return _americanEnglish[index];
                case AnnouncementLanguage.German:
                    return _german[index];
                case AnnouncementLanguage.Dutch:
                    return _dutch[index];
                // Englisch, EnglishGB and NotSupported all get the British phrases.
                default:
                    return _englishGB[index];
            }
        }
    }
}
