/*
 * Builds map addresses when the configuration Id is "zoomearth". The first address comes from the
 * configuration's CreateUrl, and recentering replaces only the latitude,longitude pair after
 * "#view=" in the current address. It falls back to a fresh CreateUrl address when the current
 * address is blank or lacks that pair. The logic matches DefaultWeatherMapProvider.
 */
using CefSharp;
using CefSharp.WinForms;
using System;
using System.Text.RegularExpressions;
using ThirdRailsCore.Classes;
using ThirdRailsCore.Classes.Weather;

namespace ThirdRails.Classes.WeatherMap
{
    public sealed class ZoomEarthWeatherMapProvider : WeatherMapProviderBase
    {
        public ZoomEarthWeatherMapProvider(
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

            // The match is the text after "#view=" up to the second comma or a slash; for
            // "#view=10.5,20.25/" the match is "10.5,20.25".
            var match = Regex.Match(
                currentAddress,
                @"(?<=#view=)[^,\/]+,[^,\/]+",
                RegexOptions.IgnoreCase);

            if (!match.Success)
                return CreateInitialUrl(location);

            // Text before and after the pair is kept, so latitude 48.1 and longitude 11.58 turn
            // "#view=1,2,5z" into "#view=48.1,11.58,5z".
            return currentAddress
                .Remove(match.Index, match.Length)
                .Insert(match.Index, $"{latitude},{longitude}");
        }
    }
}
