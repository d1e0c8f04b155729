/*
 * Turns a built-in preset into a time-triggered story that lasts the requested duration. It checks
 * the inputs, picks the pattern with the latest FromDuration that still fits within the duration,
 * spaces that pattern's steps evenly in seconds from zero to the duration, and validates the story
 * before returning it.
 */
using System;
using System.Linq;
using BraneBex.Model;

namespace BraneBex.Presets
{
    public sealed class WeatherStoryPresetBuilder
    {
        public WeatherStory Build(WeatherStoryPreset preset, TimeSpan duration)
        {
            if (preset == null)
            {
                throw new ArgumentNullException(nameof(preset));
            }

            if (duration <= TimeSpan.Zero)
            {
                throw new ArgumentOutOfRangeException(nameof(duration), "Duration must be positive.");
            }

            if (preset.Source != WeatherStoryPresetSource.Zeus)
            {
                throw new InvalidOperationException("Only built-in Zeus presets use the pattern builder.");
            }

            if (preset.MinimumDuration.HasValue && duration < preset.MinimumDuration.Value)
            {
                throw new ArgumentOutOfRangeException(nameof(duration), "Duration is below the preset minimum.");
            }

            // Only patterns with FromDuration in [0, duration] qualify, and the latest-starting
            // one wins; e.g. with patterns at 0, 60 and 90 minutes, a 75-minute duration takes the
            // 60-minute one. If Patterns is null, pattern is null here.
            var pattern = preset.Patterns?
                .Where(candidate => candidate != null && candidate.FromDuration >= TimeSpan.Zero && candidate.FromDuration <= duration)
                .OrderByDescending(candidate => candidate.FromDuration)
                .FirstOrDefault();
            // A story needs at least two anchors, and every step's profile and fog must be
            // declared enum values, so an integer cast into either enum is rejected.
            if (pattern?.Steps == null || pattern.Steps.Count < 2 || pattern.Steps.Any(step => step == null ||
                !Enum.IsDefined(typeof(WeatherProfileType), step.WeatherProfile) ||
                !Enum.IsDefined(typeof(FogMode), step.FogMode)))
            {
                throw new InvalidOperationException("The preset has no valid progression for this duration.");
            }

            var story = new WeatherStory { Season = Season.Auto, TriggerMode = WeatherTriggerMode.Time };
            for (var index = 0; index < pattern.Steps.Count; index++)
            {
                var step = pattern.Steps[index];
                // Step i of n is placed at duration × i / (n − 1) seconds, and the last step takes
                // duration.TotalSeconds directly. E.g. 4 steps over 30 minutes give 0, 600, 1200,
                // 1800.
                story.Anchors.Add(new WeatherAnchor
                {
                    Sequence = index,
                    TriggerMode = WeatherTriggerMode.Time,
                    TriggerValue = index == pattern.Steps.Count - 1 ? duration.TotalSeconds : duration.TotalSeconds * ((double)index / (pattern.Steps.Count - 1)),
                    WeatherProfile = step.WeatherProfile,
                    FogMode = step.FogMode
                });
            }

            // Throws InvalidOperationException if the anchors break a timeline rule, so the caller
            // never gets a story that fails Validate.
            story.Validate();
            return story;
        }
    }
}
