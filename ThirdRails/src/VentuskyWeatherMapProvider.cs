/*
 * Drives a Ventusky weather map inside an embedded Chromium browser. The first URL comes from the
 * service template, with the pin placed at the map centre. Later centring rewrites the coordinate
 * pairs after "#p=" and "&pin=" in the browser's current address. Each location update also moves
 * or adds the pin, and a new address is loaded only when it differs from the current one.
 */
using System;
using System.Text.RegularExpressions;
using CefSharp.WinForms;
using ThirdRails.Classes.WeatherMap;
using ThirdRailsCore.Classes;
using ThirdRailsCore.Classes.Weather;

public sealed class VentuskyWeatherMapProvider : WeatherMapProviderBase
{
    /// <summary>
    /// Matches the "lat;lon" pair right after "#p=", stopping at ';', '/' or '&amp;'. In
    /// "#p=52.1;5.3;7" it selects "52.1;5.3" and leaves the zoom untouched.
    /// </summary>
    private const string CenterPattern = @"(?<=#p=)[^;\/&]+;[^;\/&]+";
    private const string PinPattern = @"(?<=&pin=)[^;\/&]+;[^;\/&]+";
    protected override bool ReloadAfterCenter => true;

    public VentuskyWeatherMapProvider(
        ChromiumWebBrowser browser,
        WeatherServiceConfiguration configuration)
        : base(browser, configuration)
    {
    }

    protected override string CreateInitialUrl(Location location)
    {
        return Configuration.CreateUrl(location.Lat, location.Long, location.Lat, location.Long);
    }

    protected override string CreateCenteredUrl(string currentAddress, Location location)
    {
        // With no current address there is nothing to edit, so the template URL is built instead.
        if (string.IsNullOrWhiteSpace(currentAddress))
        {
            return CreateInitialUrl(location);
        }

        string latitude = FormatCoordinate(location.Lat);
        string longitude = FormatCoordinate(location.Long);
        string coordinates = latitude + ";" + longitude;

        currentAddress = ReplaceCoordinates(currentAddress, CenterPattern, coordinates);
        return ReplaceCoordinates(currentAddress, PinPattern, coordinates);
    }


    protected override void OnLocationUpdated(Location currentLocation)
    {
        base.OnLocationUpdated(currentLocation);
        UpdatePin(currentLocation);
    }

    private void UpdatePin(Location pinLocation)
    {
        string address = Browser.Address;

        if (string.IsNullOrWhiteSpace(address))
        {
            return;
        }

        string latitude = FormatCoordinate(pinLocation.Lat);
        string longitude = FormatCoordinate(pinLocation.Long);
        string coordinates = latitude + ";" + longitude;
        string updatedAddress;

        if (Regex.IsMatch(address, PinPattern, RegexOptions.IgnoreCase))
        {
            updatedAddress = ReplaceCoordinates(address, PinPattern, coordinates);
        }
        else
        {
            // When the address has no pin yet, one is appended with the fixed suffix ";dot;Train"
            // after the coordinates.
            updatedAddress = address + "&pin=" + coordinates + ";dot;Train";
        }

        // Skipping an unchanged address means the page is not reloaded on every update while the
        // location stays the same.
        if (string.Equals(address, updatedAddress, StringComparison.OrdinalIgnoreCase))
        {
            return;
        }

        Browser.Load(updatedAddress);
    }

    /// <summary>
    /// Replaces only the first match, and returns the address unchanged when the pattern is absent.
    /// </summary>
    private static string ReplaceCoordinates(string address, string pattern, string coordinates)
    {
        Match match = Regex.Match(
            address,
            pattern,
            RegexOptions.IgnoreCase);

        if (!match.Success)
        {
            return address;
        }

        return address
            .Remove(match.Index, match.Length)
            .Insert(match.Index, coordinates);
    }
}
