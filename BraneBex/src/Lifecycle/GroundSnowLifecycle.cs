/*
 * Advances GroundSnow from the starting state over a duration, using the averages of the two
 * states' precipitation and temperature. Snow builds when the average temperature is at or below
 * zero and precipitation is present. It melts above zero at a rate that scales with temperature up
 * to 5 degrees. The result is clamped to 0..1, and every other field is copied from the target.
 */
using System;
using BraneBex.Model;

namespace BraneBex.Lifecycle
{
    /// <summary>
    /// Applies independent precipitation and temperature driven ground snow tracking.
    /// Piled snow is taken from the target unchanged.
    /// </summary>
    public sealed class GroundSnowLifecycle
    {
        /// <summary>
        /// At precipitation 1, ground snow goes from 0 to 1 in 1200 seconds.
        /// </summary>
        public const double FullGroundSnowBuildSeconds = 20.0 * 60.0;
        /// <summary>
        /// At full thaw strength, ground snow goes from 1 to 0 in 1800 seconds.
        /// </summary>
        public const double FullGroundSnowMeltSeconds = 30.0 * 60.0;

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

            double groundSnow = from.GroundSnow;

            // With a zero duration, the starting GroundSnow is returned as is, without being
            // clamped.
            if (durationSeconds > 0.0)
            {
                // Averaging the endpoints treats precipitation and temperature as straight-line
                // ramps across the duration.
                double precipitation = (from.Precipitation + target.Precipitation) / 2.0;

                double temperature = (from.Temperature + target.Temperature) / 2.0;

                if (precipitation > 0.0 && temperature <= 0.0)
                {
                    // For example, precipitation 0.5 for 600 s adds 0.5 × 600 / 1200 = 0.25.
                    groundSnow += (precipitation * durationSeconds) / FullGroundSnowBuildSeconds;
                }

                if (temperature > 0.0)
                {
                    // Thaw reaches full strength at 5 degrees: at 2.5 degrees the strength is 0.5,
                    // and 600 s then removes 0.5 × 600 / 1800 ≈ 0.167.
                    double thawStrength =
                        Math.Max(0.0, Math.Min(1.0, temperature / 5.0));

                    groundSnow -=
                        (thawStrength * durationSeconds) / FullGroundSnowMeltSeconds;
                }

                // Clamping after both terms keeps the value in 0..1 however long the duration.
                groundSnow = Math.Max(0.0, Math.Min(1.0, groundSnow));
            }

            return new WeatherState
            {
                Temperature = target.Temperature,
                Cloudiness = target.Cloudiness,
                Precipitation = target.Precipitation,
                Wetness = target.Wetness,

                // This lifecycle owns only GroundSnow.
                GroundSnow = groundSnow,
                PiledSnow = target.PiledSnow,

                FogDensity = target.FogDensity
            };
        }
    }
}
