/*
 * Produces the target state for a profile relative to the current state. Temperature is clamped
 * into the profile's range instead of being redrawn. Every other ranged field is drawn uniformly
 * within its range, and fields the profile omits keep their current values. Fog density always
 * comes from AutomaticFog and never inherits the current value.
 */
using System;
using BraneBex.Model;

namespace BraneBex.Profiles
{
    /// <summary>
    /// Resolves runtime weather values from Season-specific profile definitions.
    /// </summary>
    public sealed class WeatherProfileResolver
    {
        private readonly WeatherProfileCatalog _catalog;
        private readonly Random _random;

        /// <summary>
        /// Initialises the resolver.
        /// </summary>
        /// <exception cref="ArgumentNullException">Thrown when catalog or random is null.</exception>
        public WeatherProfileResolver(WeatherProfileCatalog catalog, Random random)
        {
            _catalog = catalog ?? throw new ArgumentNullException(nameof(catalog));
            _random = random ?? throw new ArgumentNullException(nameof(random));
        }

        /// <summary>
        /// Resolves values from a profile definition while preserving inherited values omitted by that profile.
        /// </summary>
        public WeatherState Resolve(Season season, WeatherProfileType profileType, WeatherState currentState)
        {
            if (currentState == null)
            {
                throw new ArgumentNullException(nameof(currentState));
            }

            WeatherProfileDefinition definition = _catalog.GetDefinition(season, profileType);
            if (definition == null)
            {
                throw new InvalidOperationException(string.Format(
                    "No weather profile definition exists for Season '{0}' and Profile '{1}'.", season, profileType));
            }

            // FogDensity ignores the current state's fog.
            return new WeatherState
            {
                Temperature = ResolveTemperature(definition.Temperature, currentState.Temperature),
                Cloudiness = ResolveValue(definition.Cloudiness, currentState.Cloudiness),
                Precipitation = ResolveValue(definition.Precipitation, currentState.Precipitation),
                Wetness = ResolveValue(definition.Wetness, currentState.Wetness),
                GroundSnow = ResolveValue(definition.GroundSnow, currentState.GroundSnow),
                PiledSnow = ResolveValue(definition.PiledSnow, currentState.PiledSnow),
                FogDensity = AutomaticFog.Resolve(definition, _random)
            };
        }

        /// <summary>
        /// Clamps the current temperature into the range without drawing. For example, with the
        /// range -5..5, a current value of 8 becomes 5 and a current value of 2 stays 2.
        /// </summary>
        private static double ResolveTemperature(WeatherValueRange range, double currentValue)
        {
            if (range == null) return currentValue;
            if (currentValue < range.Minimum) return range.Minimum;
            if (currentValue > range.Maximum) return range.Maximum;
            return currentValue;
        }

        private double ResolveValue(WeatherValueRange range, double currentValue)
        {
            // An omitted range inherits the current value.
            if (range == null)
            {
                return currentValue;
            }
            // Equal bounds return the fixed value without drawing a random number.
            if (range.Minimum == range.Maximum)
            {
                return range.Minimum;
            }
            // For example, the range 0.2..0.8 with a draw of 0.5 gives 0.5.
            return range.Minimum + (_random.NextDouble() * (range.Maximum - range.Minimum));
        }
    }
}
