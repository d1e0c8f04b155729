/*
 * Contract for a browser-hosted weather map that follows a moving position, with pausing, forced
 * centering, CSS injection and a centered event.
 */
using CefSharp;
using System;
using System.Threading.Tasks;
using ThirdRailsCore.Classes;

namespace ThirdRails.Classes.WeatherMap
{
    public interface IWeatherMapProvider : IDisposable
    {
        bool IsPaused { get; }

        void Pause();
        void Resume();

        void SetCurrentLocation(
            Location currentLocation);

        void Center();

        Task OnMainFrameLoadedAsync(
            IFrame frame);

        event EventHandler OnCentered;
    }
}
