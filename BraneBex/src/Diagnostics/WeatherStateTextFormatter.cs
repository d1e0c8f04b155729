using System;
using System.Globalization;
using BraneBex.Model;

namespace BraneBex.Diagnostics
{
    /// <summary>
    /// Formats weather state for package-neutral diagnostics and tests.
    /// </summary>
    public sealed class WeatherStateTextFormatter
    {
        /// <summary>
        /// Formats all public weather-state values using culture-invariant numeric text.
        /// </summary>
        public string Format(WeatherState state)
        {
            if (state == null)
            {
                throw new ArgumentNullException(nameof(state));
            }

            // The invariant culture keeps the decimal point fixed, so test expectations do not
            // vary with machine locale. Temperature uses two decimals and every other value uses
            // three.
            return string.Format(CultureInfo.InvariantCulture,
                "Temp={0:F2}C Cloud={1:F3} Precip={2:F3} Wet={3:F3} GroundSnow={4:F3} PiledSnow={5:F3} Fog={6:F3}",
                state.Temperature,
                state.Cloudiness,
                state.Precipitation,
                state.Wetness,
                state.GroundSnow,
                state.PiledSnow,
                state.FogDensity);
        }
    }
}
