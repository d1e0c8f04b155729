/*
 * Keeps an embedded browser's weather map centered on a moving position. SetCurrentLocation stores
 * each valid position. The first position, or a jump of 2 km or more from the previous one,
 * centers at once. Smaller moves are left to a WinForms timer that ticks at the configured
 * interval (default two minutes); a tick recenters only once the position is at least 500 m from
 * the last centered point, and otherwise just reloads the page. Subclasses supply CreateInitialUrl
 * for the first centering and CreateCenteredUrl to rewrite the current address later. Pause stops
 * the timer and location-driven centering; Resume restarts both and forces a refreshed center.
 */
using CefSharp;
using CefSharp.WinForms;
using System;
using System.Globalization;
using System.Threading.Tasks;
using System.Windows.Forms;
using ThirdRailsCore.Classes;
using ThirdRailsCore.Classes.Weather;
using ThirdRailsCore.Helpers;

namespace ThirdRails.Classes.WeatherMap
{
    public abstract class WeatherMapProviderBase : IWeatherMapProvider
    {
        #region Constants

        /// <summary>
        /// Two minutes, when the configuration gives no recenter interval.
        /// </summary>
        private const int DefaultRecenterIntervalMilliseconds = 120000;

        /// <summary>
        /// Timer ticks closer than this to the last centered point only reload the page instead of
        /// moving the map.
        /// </summary>
        private const double DefaultRecenterThresholdMeters = 500;

        /// <summary>
        /// Measured between two consecutive reported positions, not from the last centered point.
        /// </summary>
        private const double ImmediateRecenterThresholdMeters = 2000;

        #endregion Constants

        #region Fields

        protected readonly ChromiumWebBrowser Browser;
        protected readonly WeatherServiceConfiguration Configuration;

        /// <summary>
        /// A WinForms timer, so Tick runs through the message loop of the thread that created it,
        /// the same thread that drives the browser calls in Center.
        /// </summary>
        private readonly Timer _recenterTimer;

        /// <summary>
        /// The previous reported position, used only for the jump test; unlike
        /// LastCenteredLocation, it updates on every valid report.
        /// </summary>
        private Location _previousLocation;

        private bool _reloadAfterCenter;

        #endregion Fields

        public bool IsPaused { get; private set; }

        protected WeatherMapProviderBase(
            ChromiumWebBrowser browser,
            WeatherServiceConfiguration configuration)
        {
            Browser = browser ?? throw new ArgumentNullException(nameof(browser));
            Configuration = configuration ?? throw new ArgumentNullException(nameof(configuration));

            // For example, 30 seconds gives 30000 ms, and zero or a negative value gives 120000.
            _recenterTimer = new Timer
            {
                Interval = configuration.RecenterIntervalSeconds > 0
                    ? configuration.RecenterIntervalSeconds * 1000
                    : DefaultRecenterIntervalMilliseconds
            };

            _recenterTimer.Tick += RecenterTimer_Tick;

            // Starts before any position is known; ticks do nothing until CurrentLocation is
            // valid, because Center checks it first.
            _recenterTimer.Start();
        }

        /// <summary>
        /// Calling it again while already paused does nothing.
        /// </summary>
        public void Pause()
        {
            if (IsPaused)
                return;

            IsPaused = true;

            _recenterTimer.Stop();
        }

        /// <summary>
        /// Calling it while not paused does nothing; otherwise it forces a center with refresh on
        /// the latest stored position.
        /// </summary>
        public void Resume()
        {
            if (!IsPaused)
                return;

            IsPaused = false;

            _recenterTimer.Start();

            Center();
        }

        #region Abstract Methods

        protected abstract string CreateInitialUrl(Location location);

        protected abstract string CreateCenteredUrl(string currentAddress, Location location);

        #endregion Abstract Methods

        #region Events

        public event EventHandler OnCentered;

        #endregion Events

        #region Templates

        /// <summary>
        /// Read live from the browser on each access, so it reflects any navigation so far.
        /// </summary>
        protected string CurrentAddress => Browser.Address;

        /// <summary>
        /// Null until the first valid SetCurrentLocation.
        /// </summary>
        protected Location CurrentLocation { get; private set; }

        protected Location LastCenteredLocation { get; private set; }

        #endregion Templates

        #region CSS Injection

        /// <summary>
        /// Injects Configuration.Css into one style element with a fixed id; later loads reuse that
        /// element and replace its text, so styles are not stacked.
        /// </summary>
        public virtual async Task OnMainFrameLoadedAsync(IFrame frame)
        {
            if (frame == null || !frame.IsValid || string.IsNullOrWhiteSpace(Configuration.Css))
                return;

            var injectionScript = $@"
        (() => {{
            const styleId = 'thirdrails-weather-style';

            let style = document.getElementById(styleId);

            if (!style) {{
                style = document.createElement('style');
                style.id = styleId;
                document.head.appendChild(style);
            }}

            style.textContent = `{Configuration.Css}`;
        }})();
    ";

            // Any exception from script evaluation is swallowed, so the returned task completes
            // normally.
            try
            {
                // Validity is checked again right before the call, after the script text is built.
                if (frame.IsValid)
                {
                    await frame.EvaluateScriptAsync(
                        injectionScript);
                }
            }
            catch (Exception)
            {
            }
        }

        #endregion CSS Injection

        /// <summary>
        /// A subclass returning true gets a reload 500 ms after a refresh-requesting center that
        /// navigated to a new address, except on the first load.
        /// </summary>
        protected virtual bool ReloadAfterCenter => false;

        #region Location Updates

        /// <summary>
        /// An invalid position is ignored entirely, including for the jump test.
        /// </summary>
        public void SetCurrentLocation(
            Location currentLocation)
        {
            if (!IsValidLocation(currentLocation))
                return;

            // On the first call _previousLocation is null, so this is false, but the null
            // LastCenteredLocation still forces centering below; a 2.5 km jump between two reports
            // centers at once.
            var shouldImmediateCenter =
                _previousLocation != null &&
                TRGeoUtils.DistanceMeters(
                    _previousLocation.Lat,
                    _previousLocation.Long,
                    currentLocation.Lat,
                    currentLocation.Long) >= ImmediateRecenterThresholdMeters;

            // Stored as copies, so later changes to the caller's object do not move the stored
            // positions.
            CurrentLocation = CloneLocation(currentLocation);

            _previousLocation = CloneLocation(currentLocation);

            // The position is still recorded while paused, so Resume centers on the latest one.
            if (IsPaused)
                return;

            if (LastCenteredLocation == null || shouldImmediateCenter)
            {
                // Forced, without a page reload: only a navigation, if the address changes.
                Center(
                    forceCenter: true,
                    refresh: false);

                return;
            }

            // Ordinary small moves reach only this hook; the timer handles the recentering later.
            OnLocationUpdated(CurrentLocation);
        }

        /// <summary>
        /// Forces centering with a reload and also works while paused; without a valid position it
        /// does nothing.
        /// </summary>
        public void Center()
        {
            Center(
                forceCenter: true,
                refresh: true);
        }

        protected virtual void OnLocationUpdated(
            Location currentLocation)
        {
        }

        #endregion Location Updates

        #region Privates

        /// <summary>
        /// Timer path: unforced, so the 500 m threshold applies, with a reload.
        /// </summary>
        private void RecenterTimer_Tick(
            object sender,
            EventArgs e)
        {
            Center(
                forceCenter: false,
                refresh: true);
        }

        /// <summary>
        /// Shared by the timer, SetCurrentLocation and the public Center. It optionally
        /// short-circuits on small moves, builds the target address, navigates if it differs,
        /// reloads per the refresh rules, raises OnCentered and records the centered point.
        /// </summary>
        private void Center(
                    bool forceCenter,
                    bool refresh = false)
        {
            if (!IsValidLocation(CurrentLocation))
                return;

            // Only unforced calls take this path: 300 m from the last centered point just reloads
            // the page bypassing the cache, while 600 m carries on to recenter.
            if (!forceCenter &&
                LastCenteredLocation != null &&
                TRGeoUtils.DistanceMeters(
                    LastCenteredLocation.Lat,
                    LastCenteredLocation.Long,
                    CurrentLocation.Lat,
                    CurrentLocation.Long) < DefaultRecenterThresholdMeters)
            {
                if (refresh)
                    Browser.Reload(ignoreCache: true);

                return;
            }

            // The first centering builds a fresh address; later ones edit the current address so
            // any other URL parts are kept.
            var newAddress = LastCenteredLocation == null
                ? CreateInitialUrl(CurrentLocation)
                : CreateCenteredUrl(
                    CurrentAddress,
                    CurrentLocation);

            if (string.IsNullOrWhiteSpace(newAddress))
                return;

            // Compared ignoring case, so a difference only in letter case does not trigger
            // navigation.
            var addressChanged = !string.Equals(
                CurrentAddress,
                newAddress,
                StringComparison.OrdinalIgnoreCase);

            // A blank page counts as a first load, so the new address is loaded and no extra
            // delayed reload is added.
            var isFirstLoad = CurrentAddress == "about:blank";

            var navigationRequested = false;

            if (isFirstLoad || addressChanged)
            {
                Browser.Load(newAddress);

                navigationRequested = true;
            }

            // After a navigation, Load already fetches the page, so an immediate reload happens
            // only when no navigation was requested; the delayed reload applies only when the
            // subclass asks for it.
            if (refresh)
            {
                if (navigationRequested &&
                    !isFirstLoad &&
                    ReloadAfterCenter)
                {
                    ReloadDelayed(500);
                }
                else if (!navigationRequested)
                {
                    Browser.Reload(ignoreCache: true);
                }
            }

            // A forced call always raises the event; an unforced one raises it only when the
            // address changed.
            if (addressChanged || forceCenter)
            {
                OnCentered?.Invoke(
                    this,
                    EventArgs.Empty);
            }

            // Recorded even when no navigation occurred, so the next 500 m check measures from
            // this point.
            LastCenteredLocation = CloneLocation(
                CurrentLocation);
        }

        /// <summary>
        /// A one-shot timer that stops and disposes itself on its first tick, then reloads
        /// bypassing the cache.
        /// </summary>
        private void ReloadDelayed(int milliseconds = 500)
        {
            var timer = new Timer
            {
                Interval = milliseconds
            };

            timer.Tick += (_, __) =>
            {
                timer.Stop();
                timer.Dispose();

                Browser.Reload(ignoreCache: true);
            };

            timer.Start();
        }

        /// <summary>
        /// At most six decimals in invariant culture, so the separator is always '.': 1.0 gives "1"
        /// and -0.1234567 gives "-0.123457".
        /// </summary>
        protected static string FormatCoordinate(double value)
        {
            return value.ToString(
                "0.######",
                CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Rejects null, NaN, latitude outside ±90, longitude outside ±180 and the exact point 0,0.
        /// </summary>
        private static bool IsValidLocation(Location location)
        {
            if (location == null)
                return false;

            if (double.IsNaN(location.Lat) ||
                double.IsNaN(location.Long))
                return false;

            if (location.Lat < -90 || location.Lat > 90)
                return false;

            if (location.Long < -180 || location.Long > 180)
                return false;

            if (Math.Abs(location.Lat) < double.Epsilon &&
                Math.Abs(location.Long) < double.Epsilon)
                return false;

            return true;
        }

        /// <summary>
        /// Copies only Lat and Long into a new Location.
        /// </summary>
        private static Location CloneLocation(
            Location location)
        {
            return new Location
            {
                Lat = location.Lat,
                Long = location.Long
            };
        }

        #endregion Privates

        /// <summary>
        /// Stops the recenter timer and detaches its handler before disposing it, so no tick can
        /// reach Center afterwards.
        /// </summary>
        public virtual void Dispose()
        {
            _recenterTimer.Stop();
            _recenterTimer.Tick -= RecenterTimer_Tick;
            _recenterTimer.Dispose();
        }
    }
}
