/*
 * Builds a starting weather state by drawing each field uniformly within the range that the
 * catalog's profile gives for the season. Fields without a range become 0, and fog density is
 * delegated to AutomaticFog using the same random source.
 */
using System;
using System.Linq;
using BraneBex.Model;

namespace BraneBex.Profiles
{
    /// <summary>
    /// Resolves an initial WeatherState from a profile's authored ranges by selecting one value within each range.
    /// </summary>
    public sealed class WeatherInitialStateResolver
    {
        private readonly WeatherProfileCatalog _catalog;
        private readonly Random _random;

        /// <summary>
        /// Initialises the resolver.
        /// </summary>
        public WeatherInitialStateResolver(WeatherProfileCatalog catalog, Random random)
        {
            _catalog = catalog ?? throw new ArgumentNullException(nameof(catalog));
            _random = random ?? throw new ArgumentNullException(nameof(random));
        }

        /// <summary>
        /// Builds a complete WeatherState from the selected profile.
        /// </summary>
        public WeatherState Resolve(Season season, WeatherProfileType profileType)
        {
            // A missing season and profile combination fails with both values named in the
            // message.
            WeatherProfileDefinition definition = _catalog.GetDefinition(season, profileType);
            if (definition == null)
            {
                throw new InvalidOperationException(string.Format(
                    "No weather profile definition exists for Season '{0}' and Profile '{1}'.", season, profileType));
            }

            return new WeatherState
            {
                Temperature = ResolveValue(definition.Temperature),
                Cloudiness = ResolveValue(definition.Cloudiness),
                Precipitation = ResolveValue(definition.Precipitation),
                Wetness = ResolveValue(definition.Wetness),
                GroundSnow = ResolveValue(definition.GroundSnow),
                PiledSnow = ResolveValue(definition.PiledSnow),
                FogDensity = AutomaticFog.Resolve(definition, _random)
            };
        }

        private double ResolveValue(WeatherValueRange range)
        {
            // With no previous state to inherit from, a field without a range starts at 0.
            if (range == null) return 0.0;
            // Equal bounds return the fixed value without drawing a random number.
            if (range.Minimum == range.Maximum) return range.Minimum;
            // NextDouble is below 1, so the maximum is never drawn. For example, the range 2..6
            // with a draw of 0.25 gives 3.
            return range.Minimum + (_random.NextDouble() * (range.Maximum - range.Minimum));
        }
    }
}
