/*
 * Builds a fixed in-memory table of weather profile definitions and looks entries up by season and
 * profile type. Each entry pairs a Season with a WeatherProfileType and gives a FogChanceLevel
 * plus minimum–maximum ranges for Temperature, Cloudiness, Precipitation and FogDensity. The
 * constructor fills the table once and publishes it through a read-only wrapper. GetDefinition
 * then scans that table for an exact match on both keys. Not every pairing exists: Summer has no
 * snow entries and Winter has no Thunderstorm entry, so lookups for those pairs return null.
 */
using System.Collections.Generic;
using BraneBex.Model;

namespace BraneBex.Profiles
{
    /// <summary>
    /// Each instance builds its own list of 29 new definition objects in its constructor, so two
    /// catalogs never hand out the same definition instance. Nothing in the class changes after
    /// construction.
    /// </summary>
    public sealed class WeatherProfileCatalog
    {
        /// <summary>
        /// Entries are grouped by season in the order Summer (6 entries), Winter (7), Spring (8)
        /// and Autumn (8), for 29 in all. Only the constructor assigns this property. The wrapper
        /// it holds gives callers no way to add, remove or replace entries.
        /// </summary>
        public IReadOnlyList<WeatherProfileDefinition> Definitions { get; }

        /// <summary>
        /// Returns the first entry whose Season and ProfileType both equal the arguments, or null
        /// when none does. No two entries in the table share the same pair, so the first match is
        /// also the only match and list order does not affect the result. The method signals
        /// absence with null rather than by throwing. For example, (Winter, HeavySnow) returns the
        /// entry with temperature −8.0 to 0.0, while (Summer, LightSnow) returns null.
        /// </summary>
        public WeatherProfileDefinition GetDefinition(Season season, WeatherProfileType profileType)
        {
            // This is a plain linear scan, so a lookup makes at most 29 comparisons against the
            // current table. The cost grows with every entry added to the constructor's list.
            foreach (var definition in Definitions)
            {
                // Both keys must match. With season Winter and type Clear, the Winter LightCloud
                // entry is skipped even though its season matches, and the Summer Clear entry is
                // skipped even though its type matches.
                if (definition.Season == season && definition.ProfileType == profileType)
                {
                    // Returns the stored instance itself, which is a reference type since the
                    // method can also return null. Repeated calls for the same pair on one catalog
                    // yield the same object.
                    return definition;
                }
            }

            // Reached for Summer with LightSnow or HeavySnow, for Winter with Thunderstorm, and
            // for any enum value that appears in no entry. Callers must check for null before
            // reading ranges from the result.
            return null;
        }

        /// <summary>
        /// Runs once per instance and is the only place where table data is defined. GetDefinition
        /// depends on Definitions already being assigned here, and nothing else ever changes it.
        /// </summary>
        public WeatherProfileCatalog()
        {
            // The values follow patterns that any new entry should keep. Cloudiness depends only
            // on the profile type, never on the season: Clear 0.0–0.05, LightCloud 0.2–0.45,
            // HeavyCloud 0.6–0.9, LightRain 0.45–0.8, HeavyRain 0.7–1.0, Thunderstorm 0.85–1.0,
            // LightSnow 0.45–0.85 and HeavySnow 0.75–1.0. Precipitation is 0.0–0.0 for Clear,
            // LightCloud and HeavyCloud. FogDensity collapses to 0.0–0.0 only for Clear. Wetness,
            // GroundSnow and PiledSnow are null in every entry. In each range the minimum does not
            // exceed the maximum. Snow entries keep a Temperature maximum no higher than 1.0. Each
            // season-and-type pair must stay unique, or GetDefinition will only ever return the
            // earlier duplicate.
            var definitions = new List<WeatherProfileDefinition>
            {
                new WeatherProfileDefinition { Season = Season.Summer, ProfileType = WeatherProfileType.Clear, FogChanceLevel = FogChanceLevel.None, Temperature = new WeatherValueRange { Minimum = 18.0, Maximum = 30.0 }, Cloudiness = new WeatherValueRange { Minimum = 0.0, Maximum = 0.05 }, Precipitation = new WeatherValueRange { Minimum = 0.0, Maximum = 0.0 }, FogDensity = new WeatherValueRange { Minimum = 0.0, Maximum = 0.0 }, Wetness = null, GroundSnow = null, PiledSnow = null },
                new WeatherProfileDefinition { Season = Season.Summer, ProfileType = WeatherProfileType.LightCloud, FogChanceLevel = FogChanceLevel.None, Temperature = new WeatherValueRange { Minimum = 17.0, Maximum = 29.0 }, Cloudiness = new WeatherValueRange { Minimum = 0.2, Maximum = 0.45 }, Precipitation = new WeatherValueRange { Minimum = 0.0, Maximum = 0.0 }, FogDensity = new WeatherValueRange { Minimum = 0.0, Maximum = 0.02 }, Wetness = null, GroundSnow = null, PiledSnow = null },
                new WeatherProfileDefinition { Season = Season.Summer, ProfileType = WeatherProfileType.HeavyCloud, FogChanceLevel = FogChanceLevel.None, Temperature = new WeatherValueRange { Minimum = 16.0, Maximum = 27.0 }, Cloudiness = new WeatherValueRange { Minimum = 0.6, Maximum = 0.9 }, Precipitation = new WeatherValueRange { Minimum = 0.0, Maximum = 0.0 }, FogDensity = new WeatherValueRange { Minimum = 0.0, Maximum = 0.03 }, Wetness = null, GroundSnow = null, PiledSnow = null },
                new WeatherProfileDefinition { Season = Season.Summer, ProfileType = WeatherProfileType.LightRain, FogChanceLevel = FogChanceLevel.None, Temperature = new WeatherValueRange { Minimum = 15.0, Maximum = 26.0 }, Cloudiness = new WeatherValueRange { Minimum = 0.45, Maximum = 0.8 }, Precipitation = new WeatherValueRange { Minimum = 0.1, Maximum = 0.4 }, FogDensity = new WeatherValueRange { Minimum = 0.0, Maximum = 0.03 }, Wetness = null, GroundSnow = null, PiledSnow = null },
                new WeatherProfileDefinition { Season = Season.Summer, ProfileType = WeatherProfileType.HeavyRain, FogChanceLevel = FogChanceLevel.None, Temperature = new WeatherValueRange { Minimum = 14.0, Maximum = 25.0 }, Cloudiness = new WeatherValueRange { Minimum = 0.7, Maximum = 1.0 }, Precipitation = new WeatherValueRange { Minimum = 0.55, Maximum = 0.8 }, FogDensity = new WeatherValueRange { Minimum = 0.0, Maximum = 0.04 }, Wetness = null, GroundSnow = null, PiledSnow = null },
                new WeatherProfileDefinition { Season = Season.Summer, ProfileType = WeatherProfileType.Thunderstorm, FogChanceLevel = FogChanceLevel.Light, Temperature = new WeatherValueRange { Minimum = 16.0, Maximum = 28.0 }, Cloudiness = new WeatherValueRange { Minimum = 0.85, Maximum = 1.0 }, Precipitation = new WeatherValueRange { Minimum = 0.7, Maximum = 1.0 }, FogDensity = new WeatherValueRange { Minimum = 0.0, Maximum = 0.05 }, Wetness = null, GroundSnow = null, PiledSnow = null },

                new WeatherProfileDefinition { Season = Season.Winter, ProfileType = WeatherProfileType.Clear, FogChanceLevel = FogChanceLevel.None, Temperature = new WeatherValueRange { Minimum = -8.0, Maximum = 6.0 }, Cloudiness = new WeatherValueRange { Minimum = 0.0, Maximum = 0.05 }, Precipitation = new WeatherValueRange { Minimum = 0.0, Maximum = 0.0 }, FogDensity = new WeatherValueRange { Minimum = 0.0, Maximum = 0.0 }, Wetness = null, GroundSnow = null, PiledSnow = null },
                new WeatherProfileDefinition { Season = Season.Winter, ProfileType = WeatherProfileType.LightCloud, FogChanceLevel = FogChanceLevel.Light, Temperature = new WeatherValueRange { Minimum = -8.0, Maximum = 6.0 }, Cloudiness = new WeatherValueRange { Minimum = 0.2, Maximum = 0.45 }, Precipitation = new WeatherValueRange { Minimum = 0.0, Maximum = 0.0 }, FogDensity = new WeatherValueRange { Minimum = 0.0, Maximum = 0.03 }, Wetness = null, GroundSnow = null, PiledSnow = null },
                new WeatherProfileDefinition { Season = Season.Winter, ProfileType = WeatherProfileType.HeavyCloud, FogChanceLevel = FogChanceLevel.Moderate, Temperature = new WeatherValueRange { Minimum = -6.0, Maximum = 6.0 }, Cloudiness = new WeatherValueRange { Minimum = 0.6, Maximum = 0.9 }, Precipitation = new WeatherValueRange { Minimum = 0.0, Maximum = 0.0 }, FogDensity = new WeatherValueRange { Minimum = 0.0, Maximum = 0.04 }, Wetness = null, GroundSnow = null, PiledSnow = null },
                new WeatherProfileDefinition { Season = Season.Winter, ProfileType = WeatherProfileType.LightRain, FogChanceLevel = FogChanceLevel.Light, Temperature = new WeatherValueRange { Minimum = 1.0, Maximum = 7.0 }, Cloudiness = new WeatherValueRange { Minimum = 0.45, Maximum = 0.8 }, Precipitation = new WeatherValueRange { Minimum = 0.1, Maximum = 0.4 }, FogDensity = new WeatherValueRange { Minimum = 0.0, Maximum = 0.04 }, Wetness = null, GroundSnow = null, PiledSnow = null },
                new WeatherProfileDefinition { Season = Season.Winter, ProfileType = WeatherProfileType.HeavyRain, FogChanceLevel = FogChanceLevel.Light, Temperature = new WeatherValueRange { Minimum = 1.0, Maximum = 7.0 }, Cloudiness = new WeatherValueRange { Minimum = 0.7, Maximum = 1.0 }, Precipitation = new WeatherValueRange { Minimum = 0.55, Maximum = 0.85 }, FogDensity = new WeatherValueRange { Minimum = 0.0, Maximum = 0.05 }, Wetness = null, GroundSnow = null, PiledSnow = null },
                new WeatherProfileDefinition { Season = Season.Winter, ProfileType = WeatherProfileType.LightSnow, FogChanceLevel = FogChanceLevel.Moderate, Temperature = new WeatherValueRange { Minimum = -5.0, Maximum = 1.0 }, Cloudiness = new WeatherValueRange { Minimum = 0.45, Maximum = 0.85 }, Precipitation = new WeatherValueRange { Minimum = 0.1, Maximum = 0.4 }, FogDensity = new WeatherValueRange { Minimum = 0.0, Maximum = 0.05 }, Wetness = null, GroundSnow = null, PiledSnow = null },
                new WeatherProfileDefinition { Season = Season.Winter, ProfileType = WeatherProfileType.HeavySnow, FogChanceLevel = FogChanceLevel.Light, Temperature = new WeatherValueRange { Minimum = -8.0, Maximum = 0.0 }, Cloudiness = new WeatherValueRange { Minimum = 0.75, Maximum = 1.0 }, Precipitation = new WeatherValueRange { Minimum = 0.45, Maximum = 1.0 }, FogDensity = new WeatherValueRange { Minimum = 0.0, Maximum = 0.06 }, Wetness = null, GroundSnow = null, PiledSnow = null },

                new WeatherProfileDefinition { Season = Season.Spring, ProfileType = WeatherProfileType.Clear, FogChanceLevel = FogChanceLevel.None, Temperature = new WeatherValueRange { Minimum = 5.0, Maximum = 18.0 }, Cloudiness = new WeatherValueRange { Minimum = 0.0, Maximum = 0.05 }, Precipitation = new WeatherValueRange { Minimum = 0.0, Maximum = 0.0 }, FogDensity = new WeatherValueRange { Minimum = 0.0, Maximum = 0.0 }, Wetness = null, GroundSnow = null, PiledSnow = null },
                new WeatherProfileDefinition { Season = Season.Spring, ProfileType = WeatherProfileType.LightCloud, FogChanceLevel = FogChanceLevel.None, Temperature = new WeatherValueRange { Minimum = 4.0, Maximum = 18.0 }, Cloudiness = new WeatherValueRange { Minimum = 0.2, Maximum = 0.45 }, Precipitation = new WeatherValueRange { Minimum = 0.0, Maximum = 0.0 }, FogDensity = new WeatherValueRange { Minimum = 0.0, Maximum = 0.03 }, Wetness = null, GroundSnow = null, PiledSnow = null },
                new WeatherProfileDefinition { Season = Season.Spring, ProfileType = WeatherProfileType.HeavyCloud, FogChanceLevel = FogChanceLevel.None, Temperature = new WeatherValueRange { Minimum = 3.0, Maximum = 16.0 }, Cloudiness = new WeatherValueRange { Minimum = 0.6, Maximum = 0.9 }, Precipitation = new WeatherValueRange { Minimum = 0.0, Maximum = 0.0 }, FogDensity = new WeatherValueRange { Minimum = 0.0, Maximum = 0.04 }, Wetness = null, GroundSnow = null, PiledSnow = null },
                new WeatherProfileDefinition { Season = Season.Spring, ProfileType = WeatherProfileType.LightRain, FogChanceLevel = FogChanceLevel.Light, Temperature = new WeatherValueRange { Minimum = 2.0, Maximum = 14.0 }, Cloudiness = new WeatherValueRange { Minimum = 0.45, Maximum = 0.8 }, Precipitation = new WeatherValueRange { Minimum = 0.1, Maximum = 0.4 }, FogDensity = new WeatherValueRange { Minimum = 0.0, Maximum = 0.04 }, Wetness = null, GroundSnow = null, PiledSnow = null },
                new WeatherProfileDefinition { Season = Season.Spring, ProfileType = WeatherProfileType.HeavyRain, FogChanceLevel = FogChanceLevel.Light, Temperature = new WeatherValueRange { Minimum = 2.0, Maximum = 12.0 }, Cloudiness = new WeatherValueRange { Minimum = 0.7, Maximum = 1.0 }, Precipitation = new WeatherValueRange { Minimum = 0.55, Maximum = 0.85 }, FogDensity = new WeatherValueRange { Minimum = 0.0, Maximum = 0.05 }, Wetness = null, GroundSnow = null, PiledSnow = null },
                new WeatherProfileDefinition { Season = Season.Spring, ProfileType = WeatherProfileType.Thunderstorm, FogChanceLevel = FogChanceLevel.None, Temperature = new WeatherValueRange { Minimum = 8.0, Maximum = 20.0 }, Cloudiness = new WeatherValueRange { Minimum = 0.85, Maximum = 1.0 }, Precipitation = new WeatherValueRange { Minimum = 0.7, Maximum = 1.0 }, FogDensity = new WeatherValueRange { Minimum = 0.0, Maximum = 0.05 }, Wetness = null, GroundSnow = null, PiledSnow = null },
                new WeatherProfileDefinition { Season = Season.Spring, ProfileType = WeatherProfileType.LightSnow, FogChanceLevel = FogChanceLevel.Light, Temperature = new WeatherValueRange { Minimum = -3.0, Maximum = 1.0 }, Cloudiness = new WeatherValueRange { Minimum = 0.45, Maximum = 0.85 }, Precipitation = new WeatherValueRange { Minimum = 0.1, Maximum = 0.4 }, FogDensity = new WeatherValueRange { Minimum = 0.0, Maximum = 0.05 }, Wetness = null, GroundSnow = null, PiledSnow = null },
                new WeatherProfileDefinition { Season = Season.Spring, ProfileType = WeatherProfileType.HeavySnow, FogChanceLevel = FogChanceLevel.None, Temperature = new WeatherValueRange { Minimum = -4.0, Maximum = 0.0 }, Cloudiness = new WeatherValueRange { Minimum = 0.75, Maximum = 1.0 }, Precipitation = new WeatherValueRange { Minimum = 0.45, Maximum = 1.0 }, FogDensity = new WeatherValueRange { Minimum = 0.0, Maximum = 0.06 }, Wetness = null, GroundSnow = null, PiledSnow = null },

                new WeatherProfileDefinition { Season = Season.Autumn, ProfileType = WeatherProfileType.Clear, FogChanceLevel = FogChanceLevel.None, Temperature = new WeatherValueRange { Minimum = 4.0, Maximum = 16.0 }, Cloudiness = new WeatherValueRange { Minimum = 0.0, Maximum = 0.05 }, Precipitation = new WeatherValueRange { Minimum = 0.0, Maximum = 0.0 }, FogDensity = new WeatherValueRange { Minimum = 0.0, Maximum = 0.0 }, Wetness = null, GroundSnow = null, PiledSnow = null },
                new WeatherProfileDefinition { Season = Season.Autumn, ProfileType = WeatherProfileType.LightCloud, FogChanceLevel = FogChanceLevel.Light, Temperature = new WeatherValueRange { Minimum = 3.0, Maximum = 15.0 }, Cloudiness = new WeatherValueRange { Minimum = 0.2, Maximum = 0.45 }, Precipitation = new WeatherValueRange { Minimum = 0.0, Maximum = 0.0 }, FogDensity = new WeatherValueRange { Minimum = 0.0, Maximum = 0.04 }, Wetness = null, GroundSnow = null, PiledSnow = null },
                new WeatherProfileDefinition { Season = Season.Autumn, ProfileType = WeatherProfileType.HeavyCloud, FogChanceLevel = FogChanceLevel.Moderate, Temperature = new WeatherValueRange { Minimum = 2.0, Maximum = 13.0 }, Cloudiness = new WeatherValueRange { Minimum = 0.6, Maximum = 0.9 }, Precipitation = new WeatherValueRange { Minimum = 0.0, Maximum = 0.0 }, FogDensity = new WeatherValueRange { Minimum = 0.0, Maximum = 0.05 }, Wetness = null, GroundSnow = null, PiledSnow = null },
                new WeatherProfileDefinition { Season = Season.Autumn, ProfileType = WeatherProfileType.LightRain, FogChanceLevel = FogChanceLevel.Light, Temperature = new WeatherValueRange { Minimum = 2.0, Maximum = 12.0 }, Cloudiness = new WeatherValueRange { Minimum = 0.45, Maximum = 0.8 }, Precipitation = new WeatherValueRange { Minimum = 0.1, Maximum = 0.4 }, FogDensity = new WeatherValueRange { Minimum = 0.0, Maximum = 0.05 }, Wetness = null, GroundSnow = null, PiledSnow = null },
                new WeatherProfileDefinition { Season = Season.Autumn, ProfileType = WeatherProfileType.HeavyRain, FogChanceLevel = FogChanceLevel.Light, Temperature = new WeatherValueRange { Minimum = 2.0, Maximum = 10.0 }, Cloudiness = new WeatherValueRange { Minimum = 0.7, Maximum = 1.0 }, Precipitation = new WeatherValueRange { Minimum = 0.55, Maximum = 0.85 }, FogDensity = new WeatherValueRange { Minimum = 0.0, Maximum = 0.06 }, Wetness = null, GroundSnow = null, PiledSnow = null },
                new WeatherProfileDefinition { Season = Season.Autumn, ProfileType = WeatherProfileType.Thunderstorm, FogChanceLevel = FogChanceLevel.Light, Temperature = new WeatherValueRange { Minimum = 7.0, Maximum = 17.0 }, Cloudiness = new WeatherValueRange { Minimum = 0.85, Maximum = 1.0 }, Precipitation = new WeatherValueRange { Minimum = 0.7, Maximum = 1.0 }, FogDensity = new WeatherValueRange { Minimum = 0.0, Maximum = 0.06 }, Wetness = null, GroundSnow = null, PiledSnow = null },
                new WeatherProfileDefinition { Season = Season.Autumn, ProfileType = WeatherProfileType.LightSnow, FogChanceLevel = FogChanceLevel.Light, Temperature = new WeatherValueRange { Minimum = -3.0, Maximum = 1.0 }, Cloudiness = new WeatherValueRange { Minimum = 0.45, Maximum = 0.85 }, Precipitation = new WeatherValueRange { Minimum = 0.1, Maximum = 0.4 }, FogDensity = new WeatherValueRange { Minimum = 0.0, Maximum = 0.05 }, Wetness = null, GroundSnow = null, PiledSnow = null },
                new WeatherProfileDefinition { Season = Season.Autumn, ProfileType = WeatherProfileType.HeavySnow, FogChanceLevel = FogChanceLevel.Light, Temperature = new WeatherValueRange { Minimum = -4.0, Maximum = 0.0 }, Cloudiness = new WeatherValueRange { Minimum = 0.75, Maximum = 1.0 }, Precipitation = new WeatherValueRange { Minimum = 0.45, Maximum = 1.0 }, FogDensity = new WeatherValueRange { Minimum = 0.0, Maximum = 0.06 }, Wetness = null, GroundSnow = null, PiledSnow = null }
            };

            // AsReadOnly wraps the list rather than copying it. The local variable is the only
            // other reference to that list, and it goes out of scope when the constructor returns,
            // so the wrapper becomes the sole route to the entries.
            Definitions = definitions.AsReadOnly();
        }
    }
}
