/*
 * Drives a ZeusController from position updates and pushes the resulting weather to the game
 * through the data service. Prepare resets all per-story state, then either starts the story or
 * parks it until UpdateAsync sees a valid location. Until a story has started, IsPrepared is
 * false: updates do nothing, the state getters return null, and hold and resume are ignored. Each
 * update passes the controller the wall-clock seconds and the metres between successive valid
 * positions. It then reports any anchor change and applies the weather. A bounded log records
 * starts, anchors, holds and apply failures; a lock on the list guards it, and readers get a copy.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using BraneBex.Model;
using BraneBex.Runtime;
using ThirdRailsCore.Helpers;
using TSWData.Services;

namespace ThirdRailsCore.Classes.Zeus
{
    /// <summary>
    /// Plays a weather story into Train Sim World: each update advances the Zeus controller by the
    /// time and distance since the previous update and applies the resulting weather to the game.
    /// A story with Season.Auto waits for the first valid position, which gives the season.
    /// </summary>
    public class ZeusRuntimeBridge
    {
        /// <summary>
        /// Once the log passes this count its oldest entry is dropped, so it keeps only the most
        /// recent 200.
        /// </summary>
        private const int MaxLogEntries = 200;

        private readonly ZeusController _controller;
        private readonly List<ZeusLogEntry> _log = new List<ZeusLogEntry>();
        private TSWDataService _tswDataService;
        /// <summary>
        /// Non-null only between a Prepare with Season.Auto and the first valid position.
        /// </summary>
        private WeatherStory _storyWaitingForSeason;
        /// <summary>
        /// The last valid position. Invalid updates leave it unchanged, so distance is measured
        /// from the last good fix.
        /// </summary>
        private Location _lastLocation;
        /// <summary>
        /// Null until the first update after a start, so that update gives a delta of zero seconds.
        /// </summary>
        private DateTime? _lastUpdateUtc;
        /// <summary>
        /// -1 means no anchor has been reported yet, so the first anchor found at a real index
        /// after a start is reported.
        /// </summary>
        private int _currentAnchorIndex = -1;
        /// <summary>
        /// True while the last apply attempt failed. A warning is logged only at the start of a
        /// failure streak.
        /// </summary>
        private bool _applyFailed;

        public event EventHandler<WeatherAnchorChangedEventArgs> WeatherAnchorChanged;

        public ZeusRuntimeBridge(ZeusController controller)
        {
            _controller = controller ?? throw new ArgumentNullException(nameof(controller));
        }

        public bool IsPrepared { get; private set; }

        public bool IsWaitingForSeason
        {
            get { return _storyWaitingForSeason != null; }
        }

        public void SetTSWDataService(TSWDataService tswDataService)
        {
            _tswDataService = tswDataService;
        }

        /// <summary>
        /// Replaces any running story. A story with a concrete season starts at once.
        /// </summary>
        public void Prepare(WeatherStory story)
        {
            if (story == null)
            {
                throw new ArgumentNullException(nameof(story));
            }

            // Reset runs first so the previous story's position, timing, anchor index and hold
            // state do not carry over. The log is cleared separately because Reset leaves it
            // alone.
            Reset();
            lock (_log)
            {
                _log.Clear();
            }
            if (story.Season == Season.Auto)
            {
                _storyWaitingForSeason = story;
                AddLog(ZeusLogLevel.Info, "Waiting for the train's position to choose the season.");
                return;
            }
            Start(story);
        }

        public void Reset()
        {
            IsPrepared = false;
            _storyWaitingForSeason = null;
            _lastLocation = null;
            _lastUpdateUtc = null;
            _currentAnchorIndex = -1;
            _applyFailed = false;
            _controller.ResetHoldState();
        }

        public async Task UpdateAsync(Location location)
        {
            // Computed once and used for the season choice and for the distance and position
            // updates.
            bool validLocation = location != null && location.IsValid();
            if (IsWaitingForSeason)
            {
                if (!validLocation)
                {
                    return;
                }
                WeatherStory story = _storyWaitingForSeason;
                _storyWaitingForSeason = null;
                // Uses today's local date and the position's latitude.
                Season season = GetSeason(DateTime.Today, location.Lat);
                AddLog(ZeusLogLevel.Info, "Season " + season + " chosen from today's date and the train's hemisphere.");
                // A copy with the chosen season replaces the Auto story and keeps its trigger mode
                // and the same anchor list. The story starts before the IsPrepared check, so this
                // same update already advances it.
                Start(new WeatherStory { Season = season, TriggerMode = story.TriggerMode, Anchors = story.Anchors });
            }
            if (!IsPrepared)
            {
                return;
            }

            DateTime now = DateTime.UtcNow;
            // Clamped at zero so a backward clock step cannot give a negative time.
            double deltaSeconds = _lastUpdateUtc.HasValue ? Math.Max(0, (now - _lastUpdateUtc.Value).TotalSeconds) : 0;
            double deltaMeters = 0;
            // Distance needs two valid fixes. An invalid location adds 0 metres and does not move
            // the reference point.
            if (validLocation && _lastLocation != null)
            {
                deltaMeters = TRGeoUtils.DistanceMeters(_lastLocation.Lat, _lastLocation.Long, location.Lat, location.Long);
                // A NaN or infinite distance counts as no movement.
                if (double.IsNaN(deltaMeters) || double.IsInfinity(deltaMeters))
                {
                    deltaMeters = 0;
                }
            }
            _lastUpdateUtc = now;
            if (validLocation)
            {
                _lastLocation = location;
            }

            // Both deltas are passed whatever the trigger mode; TriggerValue shows which one the
            // story is measured in.
            WeatherState state = _controller.Update(deltaSeconds, deltaMeters);
            // Checked before the weather is applied, so the event and log entry happen even when
            // the game rejects the weather.
            CheckAnchorChanged();

            if (_tswDataService != null)
            {
                bool applied = await _tswDataService.ApplyWeatherAsync(state.Temperature, state.Cloudiness, state.Precipitation, state.Wetness, state.GroundSnow, state.PiledSnow, state.FogDensity);
                // Logged once per failure streak, not on every update.
                if (!applied && !_applyFailed)
                {
                    AddLog(ZeusLogLevel.Warning, "The game did not accept the weather.");
                }
                // Clearing the flag on success lets a later failure be logged again.
                _applyFailed = !applied;
            }
        }

        /// <summary>
        /// Null unless a story is playing.
        /// </summary>
        public ZeusState GetCurrentState()
        {
            if (!IsPrepared)
            {
                return null;
            }
            WeatherStory story = _controller.Story;
            // With no next anchor the index is null rather than -1.
            int? nextIndex = _controller.NextAnchor != null ? story.Anchors.IndexOf(_controller.NextAnchor) : (int?)null;
            return new ZeusState(
                _controller.CurrentWeatherState,
                story,
                story.Anchors.IndexOf(_controller.CurrentAnchor),
                nextIndex,
                _controller.SegmentProgress,
                TriggerValue,
                GetLogSnapshot(),
                _controller.IsWeatherHeld);
        }

        /// <summary>
        /// Null unless a story is playing.
        /// </summary>
        public ZeusLiveWeatherInfo GetLiveWeatherInfo()
        {
            if (!IsPrepared)
            {
                return null;
            }
            WeatherAnchor anchor = _controller.CurrentAnchor;
            // Only the temperature comes from the current weather state. The profile and fog mode
            // are those of the current anchor.
            return new ZeusLiveWeatherInfo(_controller.CurrentWeatherState.Temperature, anchor.WeatherProfile, anchor.FogMode);
        }

        public void HoldWeather()
        {
            // The guard keeps repeated calls from holding again or adding duplicate log entries.
            if (IsPrepared && !_controller.IsWeatherHeld)
            {
                _controller.HoldWeather();
                AddLog(ZeusLogLevel.Info, "Weather held.");
            }
        }

        public void ResumeWeather()
        {
            if (IsPrepared && _controller.IsWeatherHeld)
            {
                _controller.ResumeWeather();
                AddLog(ZeusLogLevel.Info, "Weather resumed.");
            }
        }

        private double TriggerValue
        {
            // Metres for Distance stories, seconds for any other mode. It goes into the state and
            // into log entries.
            get { return _controller.Story.TriggerMode == WeatherTriggerMode.Distance ? _controller.DistanceMeters : _controller.ElapsedSeconds; }
        }

        private void Start(WeatherStory story)
        {
            _controller.Prepare(story);
            // Set before the start message is logged, so that entry carries the trigger mode and
            // value.
            IsPrepared = true;
            AddLog(ZeusLogLevel.Info, "Weather story started (" + story.Season + ", " + story.Anchors.Count + " anchors).");
            CheckAnchorChanged();
        }

        /// <summary>
        /// Raises WeatherAnchorChanged when the controller has moved to another anchor: a new
        /// segment, or the last anchor at the end of the story.
        /// </summary>
        private void CheckAnchorChanged()
        {
            WeatherStory story = _controller.Story;
            int index = story.Anchors.IndexOf(_controller.CurrentAnchor);
            if (index == _currentAnchorIndex)
            {
                return;
            }
            _currentAnchorIndex = index;
            // Index -1 never reaches this line after a start, because _currentAnchorIndex is -1
            // only before the first change.
            WeatherAnchor anchor = story.Anchors[index];
            AddLog(ZeusLogLevel.Info, "Anchor " + (index + 1) + ": " + anchor.WeatherProfile + (anchor.FogMode != FogMode.None ? ", fog " + anchor.FogMode : string.Empty) + ".");
            WeatherAnchorChanged?.Invoke(this, new WeatherAnchorChangedEventArgs(index, story));
        }

        private void AddLog(ZeusLogLevel level, string message)
        {
            // Entries made before a start, such as while waiting for a season, carry no trigger
            // information.
            WeatherStory story = IsPrepared ? _controller.Story : null;
            var entry = story != null
                ? new ZeusLogEntry(DateTime.UtcNow, level, message, story.TriggerMode, TriggerValue)
                : new ZeusLogEntry(DateTime.UtcNow, level, message);
            lock (_log)
            {
                _log.Add(entry);
                if (_log.Count > MaxLogEntries)
                {
                    _log.RemoveAt(0);
                }
            }
        }

        private IReadOnlyList<ZeusLogEntry> GetLogSnapshot()
        {
            lock (_log)
            {
                // A copied array, so callers can enumerate it while updates keep adding entries.
                return _log.ToArray();
            }
        }

        /// <summary>
        /// Meteorological seasons, turned by half a year south of the equator.
        /// </summary>
        private static Season GetSeason(DateTime date, double latitude)
        {
            // South of the equator the month shifts by six. For example, December gives
            // (12+5)%12+1 = 6, which is Summer, and July gives (7+5)%12+1 = 1, which is Winter.
            int month = latitude < 0 ? (date.Month + 5) % 12 + 1 : date.Month;
            if (month >= 3 && month <= 5)
            {
                return Season.Spring;
            }
            if (month >= 6 && month <= 8)
            {
                return Season.Summer;
            }
            if (month >= 9 && month <= 11)
            {
                return Season.Autumn;
            }
            // December, January and February, after any shift.
            return Season.Winter;
        }
    }
}
