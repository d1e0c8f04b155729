/*
 * Picks the map provider from the configuration's Id, compared case-insensitively: "ventusky" and
 * "zoomearth" get their own providers, and any other Id gets DefaultWeatherMapProvider.
 */
using CefSharp.WinForms;
using System;
using ThirdRailsCore.Classes.Weather;

namespace ThirdRails.Classes.WeatherMap
{
    public static class WeatherMapProviderFactory
    {
        public static IWeatherMapProvider Create(
            ChromiumWebBrowser browser,
            WeatherServiceConfiguration configuration)
        {
            // ToLowerInvariant makes "ZoomEarth" and "zoomearth" match the same case; a null Id
            // throws here.
            switch (configuration.Id.ToLowerInvariant())
            {
                case "ventusky":
                    return new VentuskyWeatherMapProvider(browser, configuration);

                case "zoomearth":
                    return new ZoomEarthWeatherMapProvider(browser, configuration);

                default:
                    return new DefaultWeatherMapProvider(browser, configuration);
            }
        }
    }
}
