/*
 * Captures an immutable snapshot of a running story: the current weather, the story, the anchor
 * indexes around the current point and the progress between them, the trigger value, log entries,
 * and whether weather is held. ZeusLiveWeatherInfo separately carries one temperature, profile and
 * fog mode.
 */
using System;
using System.Collections.Generic;

namespace BraneBex.Model
{
    public sealed class ZeusState
    {
        public WeatherState WeatherState { get; }

        public WeatherStory Story { get; }

        public int CurrentAnchorIndex { get; }

        public int? NextAnchorIndex { get; }

        public double SegmentProgress { get; }

        public WeatherTriggerMode TriggerMode { get; }

        public double TriggerValue { get; }

        public IReadOnlyList<ZeusLogEntry> LogEntries { get; }

        public bool IsWeatherHeld { get; }

        public ZeusState(
            WeatherState weatherState,
            WeatherStory story,
            int currentAnchorIndex,
            int? nextAnchorIndex,
            double segmentProgress,
            double triggerValue = 0,
            IReadOnlyList<ZeusLogEntry> logEntries = null,
            bool isWeatherHeld = false)
        {
            WeatherState = weatherState;
            Story = story;
            CurrentAnchorIndex = currentAnchorIndex;
            NextAnchorIndex = nextAnchorIndex;
            SegmentProgress = segmentProgress;
            // TriggerMode is read from the story, so a null story makes this constructor throw
            // NullReferenceException.
            TriggerMode = story.TriggerMode;
            TriggerValue = triggerValue;
            // A null log list becomes an empty array, so LogEntries is never null.
            LogEntries = logEntries ?? Array.Empty<ZeusLogEntry>();
            IsWeatherHeld = isWeatherHeld;
        }
    }

    public sealed class ZeusLiveWeatherInfo
    {
        public double Temperature { get; }
        public WeatherProfileType WeatherProfile { get; }
        public FogMode FogMode { get; }
        public ZeusLiveWeatherInfo(
            double temperature,
            WeatherProfileType weatherProfile,
            FogMode fogMode)
        {
            Temperature = temperature;
            WeatherProfile = weatherProfile;
            FogMode = fogMode;
        }
    }
}
