/*
 * Builds the fixed list of built-in presets that WeatherStoryPresetBuilder turns into stories, and
 * looks presets up by id. Each preset holds one or more patterns; each pattern is an ordered list
 * of weather steps plus the ride length from which it applies. In presets with several patterns,
 * the longer patterns repeat the core cycle more times, so a longer ride gets more changes of
 * weather. The list is filled once in the constructor and exposed read-only. The Pattern helper
 * covers the common case where steps need only a weather profile.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BraneBex.Model;

namespace BraneBex.Presets
{
    /// <summary>
    /// Marks who made a preset; the builder throws for anything that is not Zeus, so User presets
    /// cannot be built there.
    /// </summary>
    public enum WeatherStoryPresetSource
    {
        Zeus = 0,
        User = 1
    }

    public sealed class WeatherStoryPresetCatalog
    {
        /// <summary>
        /// A read-only view over the list built in the constructor; callers cannot add, remove or
        /// replace presets through it.
        /// </summary>
        public IReadOnlyList<WeatherStoryPreset> Presets { get; }

        /// <summary>
        /// Every preset is marked Zeus, and all but misty-ride use Pattern(0, ...), so for those
        /// the builder finds a pattern for any positive duration that meets the preset's
        /// MinimumDuration. Every pattern has at least two steps, the builder's minimum; heavy-rain
        /// lists HeavyRain twice, which meets that minimum.
        /// </summary>
        public WeatherStoryPresetCatalog()
        {
            // GetPreset returns the first Id match, so each Id must be unique or later duplicates
            // are unreachable; this order is the order callers see in Presets.
            var presets = new List<WeatherStoryPreset>
            {
                new WeatherStoryPreset
                {
                    // With MinimumDuration 30 minutes, a 45-minute ride uses the 5-step pattern,
                    // with anchors at 0, 675, 1350, 2025 and 2700 seconds. A 60-minute ride uses
                    // the 8-step pattern, and 90 minutes or more uses the 11-step one. Under 30
                    // minutes, the builder throws ArgumentOutOfRangeException.
                    Id = "scattered-showers",
                    Name = "Scattered Showers",
                    MinimumDuration = TimeSpan.FromMinutes(30),
                    Description = "A few showers with sunny intervals",
                    Source = WeatherStoryPresetSource.Zeus,
                    Patterns = new List<WeatherStoryPresetPattern>
                    {
                        Pattern(0, WeatherProfileType.Clear, WeatherProfileType.LightCloud, WeatherProfileType.HeavyCloud, WeatherProfileType.LightRain, WeatherProfileType.LightCloud),
                        Pattern(60, WeatherProfileType.Clear, WeatherProfileType.LightCloud, WeatherProfileType.HeavyCloud, WeatherProfileType.LightRain, WeatherProfileType.LightCloud, WeatherProfileType.HeavyCloud, WeatherProfileType.LightRain, WeatherProfileType.LightCloud),
                        Pattern(90, WeatherProfileType.Clear, WeatherProfileType.LightCloud, WeatherProfileType.HeavyCloud, WeatherProfileType.LightRain, WeatherProfileType.LightCloud, WeatherProfileType.HeavyCloud, WeatherProfileType.LightRain, WeatherProfileType.LightCloud, WeatherProfileType.HeavyCloud, WeatherProfileType.LightRain, WeatherProfileType.LightCloud)
                    }
                },
                new WeatherStoryPreset
                {
                    Id = "increasing-clouds",
                    Name = "Increasing Clouds",
                    Description = "Clear skies gradually turning cloudy",
                    Source = WeatherStoryPresetSource.Zeus,
                    Patterns = new List<WeatherStoryPresetPattern>
                    {
                        Pattern(0, WeatherProfileType.Clear, WeatherProfileType.LightCloud, WeatherProfileType.HeavyCloud)
                    }
                },
                new WeatherStoryPreset
                {
                    Id = "rain-moving-in",
                    Name = "Rain Moving In",
                    Description = "Starting clear, followed by clouds and rain",
                    Source = WeatherStoryPresetSource.Zeus,
                    Patterns = new List<WeatherStoryPresetPattern>
                    {
                        Pattern(0, WeatherProfileType.Clear, WeatherProfileType.LightCloud, WeatherProfileType.HeavyCloud, WeatherProfileType.LightRain)
                    }
                },
                new WeatherStoryPreset
                {
                    Id = "heavy-rain",
                    Name = "Heavy Rain",
                    Description = "Dark skies and persistent heavy rainfall",
                    Source = WeatherStoryPresetSource.Zeus,
                    Patterns = new List<WeatherStoryPresetPattern>
                    {
                        Pattern(0, WeatherProfileType.HeavyRain, WeatherProfileType.HeavyRain)
                    }
                },
                new WeatherStoryPreset
                {
                    Id = "rain-and-sunny-spells",
                    Name = "Rain & Sunny Spells",
                    MinimumDuration = TimeSpan.FromMinutes(30),
                    Description = "Rain alternating with brighter periods",
                    Source = WeatherStoryPresetSource.Zeus,
                    Patterns = new List<WeatherStoryPresetPattern>
                    {
                        Pattern(0, WeatherProfileType.LightRain, WeatherProfileType.LightCloud, WeatherProfileType.Clear, WeatherProfileType.LightCloud, WeatherProfileType.HeavyCloud, WeatherProfileType.LightRain),
                        Pattern(60, WeatherProfileType.LightRain, WeatherProfileType.LightCloud, WeatherProfileType.Clear, WeatherProfileType.LightCloud, WeatherProfileType.HeavyCloud, WeatherProfileType.LightRain, WeatherProfileType.LightCloud, WeatherProfileType.Clear, WeatherProfileType.LightCloud, WeatherProfileType.HeavyCloud, WeatherProfileType.LightRain)
                    }
                },
                new WeatherStoryPreset
                {
                    Id = "fair-weather",
                    Name = "Fair Weather",
                    Description = "Mostly sunny with occasional clouds",
                    Source = WeatherStoryPresetSource.Zeus,
                    Patterns = new List<WeatherStoryPresetPattern>
                    {
                        Pattern(0, WeatherProfileType.Clear, WeatherProfileType.LightCloud, WeatherProfileType.Clear)
                    }
                },
                new WeatherStoryPreset
                {
                    Id = "approaching-thunderstorm",
                    Name = "Approaching Thunderstorm",
                    MinimumDuration = TimeSpan.FromMinutes(30),
                    Description = "Increasing clouds followed by stormy weather",
                    Source = WeatherStoryPresetSource.Zeus,
                    Patterns = new List<WeatherStoryPresetPattern>
                    {
                        Pattern(0, WeatherProfileType.Clear, WeatherProfileType.LightCloud, WeatherProfileType.HeavyCloud, WeatherProfileType.Thunderstorm)
                    }
                },
                new WeatherStoryPreset
                {
                    Id = "misty-ride",
                    Name = "Misty Ride",
                    Description = "Starting in fog, gradually clearing along the way",
                    Source = WeatherStoryPresetSource.Zeus,
                    Patterns = new List<WeatherStoryPresetPattern>
                    {
                        new WeatherStoryPresetPattern
                        {
                            // Written out by hand because Pattern sets only profiles: here the fog
                            // thins from Fog through Haze and Subtle to None while the sky goes
                            // from LightCloud to Clear. E.g. over 60 minutes, the four anchors
                            // fall at 0, 1200, 2400 and 3600 seconds.
                            Steps = new List<WeatherStoryPresetStep>
                            {
                                new WeatherStoryPresetStep { WeatherProfile = WeatherProfileType.LightCloud, FogMode = FogMode.Fog },
                                new WeatherStoryPresetStep { WeatherProfile = WeatherProfileType.LightCloud, FogMode = FogMode.Haze },
                                new WeatherStoryPresetStep { WeatherProfile = WeatherProfileType.Clear, FogMode = FogMode.Subtle },
                                new WeatherStoryPresetStep { WeatherProfile = WeatherProfileType.Clear, FogMode = FogMode.None }
                            }
                        }
                    }
                },
                new WeatherStoryPreset
                {
                    Id = "snow-moving-in",
                    Name = "Snow Moving In",
                    Description = "Starting clear, followed by increasing clouds and snowfall.",
                    Source = WeatherStoryPresetSource.Zeus,
                    Patterns = new List<WeatherStoryPresetPattern>
                    {
                        Pattern(0, WeatherProfileType.Clear, WeatherProfileType.LightCloud, WeatherProfileType.HeavyCloud, WeatherProfileType.LightSnow)
                    }
                },
                new WeatherStoryPreset
                {
                    Id = "snow-showers",
                    Name = "Snow Showers",
                    MinimumDuration = TimeSpan.FromMinutes(30),
                    Description = "Occasional snow showers with brighter intervals.",
                    Source = WeatherStoryPresetSource.Zeus,
                    Patterns = new List<WeatherStoryPresetPattern>
                    {
                        Pattern(0, WeatherProfileType.Clear, WeatherProfileType.LightCloud, WeatherProfileType.HeavyCloud, WeatherProfileType.LightSnow, WeatherProfileType.LightCloud),
                        Pattern(60, WeatherProfileType.Clear, WeatherProfileType.LightCloud, WeatherProfileType.HeavyCloud, WeatherProfileType.LightSnow, WeatherProfileType.LightCloud, WeatherProfileType.HeavyCloud, WeatherProfileType.LightSnow, WeatherProfileType.LightCloud),
                        Pattern(90, WeatherProfileType.Clear, WeatherProfileType.LightCloud, WeatherProfileType.HeavyCloud, WeatherProfileType.LightSnow, WeatherProfileType.LightCloud, WeatherProfileType.HeavyCloud, WeatherProfileType.LightSnow, WeatherProfileType.LightCloud, WeatherProfileType.HeavyCloud, WeatherProfileType.LightSnow, WeatherProfileType.LightCloud)
                    }
                },
                new WeatherStoryPreset
                {
                    Id = "snowstorm",
                    Name = "Snowstorm",
                    MinimumDuration = TimeSpan.FromMinutes(30),
                    Description = "Heavy snowfall building into a persistent snowstorm.",
                    Source = WeatherStoryPresetSource.Zeus,
                    Patterns = new List<WeatherStoryPresetPattern>
                    {
                        Pattern(0, WeatherProfileType.LightCloud, WeatherProfileType.HeavyCloud, WeatherProfileType.HeavySnow, WeatherProfileType.HeavySnow)
                    }
                }
            };

            // AsReadOnly wraps the list rather than copying it; the list never leaves the
            // constructor, so the wrapper is the only way to reach it.
            Presets = presets.AsReadOnly();
        }

        /// <summary>
        /// Compares with ordinal equality, which is case-sensitive, and returns null when nothing
        /// matches; e.g. "Heavy-Rain" finds nothing, while "heavy-rain" finds the Heavy Rain
        /// preset. A null id also gives null, since no preset here has a null Id.
        /// </summary>
        public WeatherStoryPreset GetPreset(string id)
        {
            return Presets.FirstOrDefault(preset => string.Equals(preset.Id, id, StringComparison.Ordinal));
        }

        /// <summary>
        /// Builds a pattern that applies from the given number of minutes, with one step per
        /// profile in argument order; e.g. Pattern(60, Clear, LightCloud) gives FromDuration of one
        /// hour and two steps. Only WeatherProfile is set on each step, so FogMode keeps the value
        /// that WeatherStoryPresetStep starts with.
        /// </summary>
        private static WeatherStoryPresetPattern Pattern(double minutes, params WeatherProfileType[] profiles)
        {
            // ToList makes a new list, so steps do not share storage with the params array.
            return new WeatherStoryPresetPattern
            {
                FromDuration = TimeSpan.FromMinutes(minutes),
                Steps = profiles.Select(profile => new WeatherStoryPresetStep { WeatherProfile = profile }).ToList()
            };
        }
    }
}
