/*
 * Builds map addresses for any weather service without a dedicated provider. The first address
 * comes from the configuration's CreateUrl. Recentering rewrites only the latitude,longitude pair
 * after "#view=" in the browser's current address and keeps the rest of the address. When the
 * current address is blank or has no such pair, it falls back to a fresh address from CreateUrl.
 */
using CefSharp.WinForms;
using System;
using System.Text.RegularExpressions;
using ThirdRailsCore.Classes;
using ThirdRailsCore.Classes.Weather;

namespace ThirdRails.Classes.WeatherMap
{
    public sealed class DefaultWeatherMapProvider : WeatherMapProviderBase
    {
        public DefaultWeatherMapProvider(
            ChromiumWebBrowser browser,
            WeatherServiceConfiguration configuration) : base(browser, configuration)
        {
        }

        protected override string CreateInitialUrl(Location location)
        {
            return Configuration.CreateUrl(
                location.Lat,
                location.Long);
        }

        protected override string CreateCenteredUrl(
            string currentAddress,
            Location location)
        {
            if (string.IsNullOrWhiteSpace(currentAddress))
                return CreateInitialUrl(location);

            var latitude = FormatCoordinate(location.Lat);
            var longitude = FormatCoordinate(location.Long);

            // The lookbehind matches the two comma-separated parts right after "#view=", each
            // ending at a comma or slash; for "#view=51.5,-0.12,8z" the match is "51.5,-0.12".
            var match = Regex.Match(
                currentAddress,
                @"(?<=#view=)[^,\/]+,[^,\/]+",
                RegexOptions.IgnoreCase);

            if (!match.Success)
                return CreateInitialUrl(location);

            return currentAddress
                .Remove(match.Index, match.Length)
                .Insert(match.Index, $"{latitude},{longitude}");
        }
    }
}
