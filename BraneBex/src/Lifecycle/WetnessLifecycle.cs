/*
 * Advances Wetness from the starting state over a duration, based on the average of the two
 * states' precipitation. A positive average wets at a rate that scales with precipitation. An
 * average of exactly zero dries at a fixed rate, and the result is clamped to 0..1. Every other
 * field is copied from the target.
 */
using System;
using BraneBex.Model;

namespace BraneBex.Lifecycle
{
    /// <summary>
    /// Applies independent wetness tracking to a weather target.
    /// Wetness is driven only by precipitation; never by fog or cloudiness alone.
    /// </summary>
    public sealed class WetnessLifecycle
    {
        public const double FullWetTimeSeconds = 900.0;
        public const double FullDryTimeSeconds = 3600.0;

        public WeatherState Apply(
            WeatherState from,
            WeatherState target,
            double durationSeconds)
        {
            if (from == null)
            {
                throw new ArgumentNullException(nameof(from));
            }

            if (target == null)
            {
                throw new ArgumentNullException(nameof(target));
            }

            if (double.IsNaN(durationSeconds)
                || double.IsInfinity(durationSeconds)
                || durationSeconds < 0.0)
            {
                throw new ArgumentOutOfRangeException(
                    nameof(durationSeconds),
                    "Duration must be finite and non-negative.");
            }

            // The average treats precipitation as a straight-line ramp between the two states.
            double precipitation = (from.Precipitation + target.Precipitation) / 2.0;

            double wetness = from.Wetness;

            if (durationSeconds > 0.0)
            {
                if (precipitation > 0.0)
                {
                    // Full wetting takes 900 s at precipitation 1: for example, 0.3 for 300 s adds
                    // 0.1.
                    wetness += (precipitation * durationSeconds) / FullWetTimeSeconds;
                }
                else if (precipitation == 0.0)
                {
                    // Drying ignores precipitation: 900 s removes 0.25.
                    wetness -= durationSeconds / FullDryTimeSeconds;
                }

                // The clamp is applied only when time has passed, so a zero duration returns the
                // starting value as is.
                wetness = Math.Max(0.0, Math.Min(1.0, wetness));
            }

            return new WeatherState
            {
                Temperature = target.Temperature,
                Cloudiness = target.Cloudiness,
                Precipitation = target.Precipitation,
                Wetness = wetness,
                GroundSnow = target.GroundSnow,
                PiledSnow = target.PiledSnow,
                FogDensity = target.FogDensity
            };
        }
    }
}
