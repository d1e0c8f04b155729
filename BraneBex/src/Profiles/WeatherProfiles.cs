/*
 * Describes per-season weather profile targets and fog density bands, looks up a fog band by
 * season and mode, and draws an automatic fog density for a profile. FogProfileCatalog holds a
 * fixed table of sixteen entries, four fog modes for each of four seasons, and GetDefinition scans
 * it. AutomaticFog.Resolve reads a profile's FogChanceLevel and FogDensity range and returns
 * either zero or a clamped random density. The caller supplies the Random, and the catalog and
 * resolver share no state.
 */
using System;
using System.Collections.Generic;

using BraneBex.Model;

namespace BraneBex.Profiles
{
    /// <summary>
    /// Defines the target values and possible-fog parameter ranges for a Weather Profile during one season.
    /// </summary>
    public class WeatherProfileDefinition
    {
        public Season Season { get; set; }

        public WeatherProfileType ProfileType { get; set; }

        /// <summary>
        /// The probability level used when resolving automatic fog.
        /// </summary>
        public FogChanceLevel FogChanceLevel { get; set; }

        public WeatherValueRange Temperature { get; set; }

        public WeatherValueRange Cloudiness { get; set; }

        public WeatherValueRange Precipitation { get; set; }

        public WeatherValueRange Wetness { get; set; }

        public WeatherValueRange GroundSnow { get; set; }

        public WeatherValueRange PiledSnow { get; set; }

        /// <summary>
        /// AutomaticFog.Resolve reads this range, and a null value makes it return zero.
        /// </summary>
        public WeatherValueRange FogDensity { get; set; }
    }

    /// <summary>
    /// Defines the supported density ranges for one fog mode during one season.
    /// </summary>
    public sealed class FogProfileDefinition
    {
        public Season Season { get; set; }

        public FogMode FogMode { get; set; }

        public double MinDensity { get; set; }

        public double MaxDensity { get; set; }
    }

    /// <summary>
    /// Supplies season-specific fog mode density ranges.
    /// </summary>
    public sealed class FogProfileCatalog
    {
        /// <summary>
        /// Built once per catalog instance and wrapped with AsReadOnly, so entries cannot be added
        /// or removed. Adjacent modes may overlap or touch: Spring Haze tops out at 0.022 while
        /// Spring Fog starts at 0.02, and Autumn Fog's maximum equals Autumn DenseFog's minimum.
        /// </summary>
        public IReadOnlyList<FogProfileDefinition> Definitions { get; } = new List<FogProfileDefinition>
        {
            new FogProfileDefinition { Season = Season.Spring, FogMode = FogMode.Subtle, MinDensity = 0.001, MaxDensity = 0.005 },
            new FogProfileDefinition { Season = Season.Spring, FogMode = FogMode.Haze, MinDensity = 0.008, MaxDensity = 0.022 },
            new FogProfileDefinition { Season = Season.Spring, FogMode = FogMode.Fog, MinDensity = 0.02, MaxDensity = 0.07 },
            new FogProfileDefinition { Season = Season.Spring, FogMode = FogMode.DenseFog, MinDensity = 0.075, MaxDensity = 0.22 },

            new FogProfileDefinition { Season = Season.Summer, FogMode = FogMode.Subtle, MinDensity = 0.001, MaxDensity = 0.004 },
            new FogProfileDefinition { Season = Season.Summer, FogMode = FogMode.Haze, MinDensity = 0.006, MaxDensity = 0.018 },
            new FogProfileDefinition { Season = Season.Summer, FogMode = FogMode.Fog, MinDensity = 0.018, MaxDensity = 0.055 },
            new FogProfileDefinition { Season = Season.Summer, FogMode = FogMode.DenseFog, MinDensity = 0.06, MaxDensity = 0.18 },

            new FogProfileDefinition { Season = Season.Autumn, FogMode = FogMode.Subtle, MinDensity = 0.001, MaxDensity = 0.008 },
            new FogProfileDefinition { Season = Season.Autumn, FogMode = FogMode.Haze, MinDensity = 0.01, MaxDensity = 0.03 },
            new FogProfileDefinition { Season = Season.Autumn, FogMode = FogMode.Fog, MinDensity = 0.025, MaxDensity = 0.09 },
            new FogProfileDefinition { Season = Season.Autumn, FogMode = FogMode.DenseFog, MinDensity = 0.09, MaxDensity = 0.3 },

            new FogProfileDefinition { Season = Season.Winter, FogMode = FogMode.Subtle, MinDensity = 0.001, MaxDensity = 0.006 },
            new FogProfileDefinition { Season = Season.Winter, FogMode = FogMode.Haze, MinDensity = 0.009, MaxDensity = 0.025 },
            new FogProfileDefinition { Season = Season.Winter, FogMode = FogMode.Fog, MinDensity = 0.022, MaxDensity = 0.08 },
            new FogProfileDefinition { Season = Season.Winter, FogMode = FogMode.DenseFog, MinDensity = 0.085, MaxDensity = 0.26 }
        }.AsReadOnly();

        /// <summary>
        /// Returns the first matching entry, or null when none matches, so callers must handle
        /// null.
        /// </summary>
        public FogProfileDefinition GetDefinition(Season season, FogMode fogMode)
        {
            foreach (FogProfileDefinition definition in Definitions)
            {
                if (definition.Season == season && definition.FogMode == fogMode)
                {
                    return definition;
                }
            }
            return null;
        }
    }

    internal static class AutomaticFog
    {
        /// <summary>
        /// Neither argument is null-checked, and both are dereferenced.
        /// </summary>
        public static double Resolve(WeatherProfileDefinition definition, Random random)
        {
            // None returns before the switch, so no random number is drawn for it.
            if (definition.FogChanceLevel == FogChanceLevel.None)
            {
                return 0.0;
            }

            double probability;
            switch (definition.FogChanceLevel)
            {
                case FogChanceLevel.Light:
                    probability = 0.05;
                    break;
                case FogChanceLevel.Moderate:
                    probability = 0.20;
                    break;
                case FogChanceLevel.Heavy:
                    probability = 0.40;
                    break;
                // Any level other than the four named values, such as an out-of-range cast, throws
                // here.
                default:
                    throw new ArgumentOutOfRangeException(nameof(definition.FogChanceLevel));
            }

            // Fog occurs only when the draw is below the probability: with Moderate, a draw of
            // 0.15 continues and 0.25 returns zero. The draw is taken before the null check, so
            // Random advances even when FogDensity is null.
            if (random.NextDouble() >= probability || definition.FogDensity == null)
            {
                return 0.0;
            }

            // The upper bound is capped at 0.005 and floored at zero, so a 0.02–0.07 range gives a
            // maximum of 0.005 and a minimum of min(0.005, 0.02) = 0.005, returning exactly 0.005.
            double maximum = Math.Max(0.0, Math.Min(0.005, definition.FogDensity.Maximum));
            // Clamping the minimum to the maximum collapses an inverted range to a single value.
            double minimum = Math.Max(0.0, Math.Min(maximum, definition.FogDensity.Minimum));
            // Equal bounds return without a second draw. Otherwise the result is uniform in
            // [minimum, maximum), so 0.001 to 0.005 with a draw of 0.5 gives 0.003.
            return minimum == maximum ? minimum : minimum + random.NextDouble() * (maximum - minimum);
        }
    }
}
