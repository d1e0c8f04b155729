/*
 * Holds the weather map services on offer, loaded from a remote JSON document and checked before
 * use. LoadAsync never returns null. If the document is unreachable, unreadable or empty, or if
 * all its services fail IsValid, it returns the two built-in services from CreateFallback instead.
 * EnabledServices and DefaultService are computed from Services each time they are read, so
 * assigning a new Services list changes them at once.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
using Newtonsoft.Json;

namespace ThirdRailsCore.Classes.Weather
{
    public sealed class WeatherServicesConfiguration
    {
        private const string ConfigurationUrl =
            "https://updates.example/version/wheatherservices.json";

        [JsonProperty("services")]
        public List<WeatherServiceConfiguration> Services { get; set; } =
            new List<WeatherServiceConfiguration>();

        public IEnumerable<WeatherServiceConfiguration> EnabledServices =>
            Services.Where(service => service.Enabled);

        /// <summary>
        /// Prefers the first enabled service flagged as default, then the first enabled one, and is
        /// null when none are enabled.
        /// </summary>
        public WeatherServiceConfiguration DefaultService =>
            EnabledServices.FirstOrDefault(service => service.Default) ??
            EnabledServices.FirstOrDefault();

        public static async Task<WeatherServicesConfiguration> LoadAsync()
        {
            try
            {
                using (var webClient = new WebClient())
                {
                    // Asks caches on the way not to serve a stored copy of the document.
                    webClient.Headers[HttpRequestHeader.CacheControl] = "no-cache";

                    string json = await webClient.DownloadStringTaskAsync(ConfigurationUrl);

                    var configuration = JsonConvert.DeserializeObject<WeatherServicesConfiguration>(json);

                    if (configuration == null ||
                        configuration.Services == null ||
                        configuration.Services.Count == 0)
                    {
                        return CreateFallback();
                    }

                    // Only invalid entries are dropped here. Disabled services stay in the list
                    // and are hidden later by EnabledServices.
                    configuration.Services =
                        configuration.Services
                            .Where(IsValid)
                            .ToList();

                    return configuration.Services.Count > 0
                        ? configuration
                        : CreateFallback();
                }
            }
            catch
            {
                return CreateFallback();
            }
        }

        /// <summary>
        /// Requires Id, Name and Url to be non-blank. The template, once filled with sample
        /// coordinates, must also form an absolute https address, so a plain http template is
        /// rejected.
        /// </summary>
        private static bool IsValid(WeatherServiceConfiguration service)
        {
            if (service == null ||
                string.IsNullOrWhiteSpace(service.Id) ||
                string.IsNullOrWhiteSpace(service.Name) ||
                string.IsNullOrWhiteSpace(service.Url))
            {
                return false;
            }

            // Supply valid coordinates to validate the template.
            string sampleUrl = service.CreateUrl(52.0, 5.0);

            return Uri.TryCreate(sampleUrl, UriKind.Absolute, out var uri) &&
                   uri.Scheme == Uri.UriSchemeHttps;
        }

        /// <summary>
        /// The first entry is the default and has no pin support. The second supports a pin and
        /// updates every second.
        /// </summary>
        private static WeatherServicesConfiguration CreateFallback()
        {
            return new WeatherServicesConfiguration
            {
                Services = new List<WeatherServiceConfiguration>
                {
                    new WeatherServiceConfiguration
                    {
                        Id = "zoomearth",
                        Name = "Zoom Earth",
                        Enabled = true,
                        Default = true,
                        SupportsPin = false,
                        Url =
                            "https://zoom.earth/maps/radar/#view={lat},{lon},{zoom}z",
                        Zoom = 8,
                        UpdateIntervalSeconds = 120,
                        RecenterIntervalSeconds = 120
                    },
                    new WeatherServiceConfiguration
                    {
                        Id = "ventusky",
                        Name = "Ventusky",
                        Enabled = true,
                        SupportsPin = true,
                        Url =
                            "https://www.ventusky.com/nl/weerradar-kaart#p={lat};{lon};{zoom}",
                        Zoom = 5,
                        UpdateIntervalSeconds = 1,
                        RecenterIntervalSeconds = 120
                    }
                }
            };
        }
    }
}
