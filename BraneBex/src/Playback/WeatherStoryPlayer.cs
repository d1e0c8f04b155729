/*
 * Tracks accumulated time and distance and maps whichever one the story's trigger mode selects
 * onto the anchor list, finding the pair of anchors around it and the fractional progress between
 * them. SegmentChanged is raised by Prepare and whenever that pair changes during Update. Prepare
 * must come before Update. Once the value reaches the last anchor's trigger, the player completes
 * and stops searching, and later updates only add to the totals.
 */
using System;
using BraneBex.Model;

namespace BraneBex.Playback
{
    /// <summary>
    /// Advances through story anchors by elapsed time or distance and publishes active segment changes.
    /// </summary>
    public sealed class WeatherStoryPlayer
    {
        /// <summary>
        /// Raised when the active two-anchor segment changes.
        /// </summary>
        public event EventHandler<WeatherStorySegmentChangedEventArgs> SegmentChanged;

        /// <summary>Prepared story.</summary>
        public WeatherStory Story { get; private set; }

        /// <summary>Elapsed seconds since preparation.</summary>
        public double ElapsedSeconds { get; private set; }

        /// <summary>Distance accumulated since preparation.</summary>
        public double DistanceMeters { get; private set; }

        /// <summary>Current segment's starting anchor.</summary>
        public WeatherAnchor CurrentAnchor { get; private set; }

        /// <summary>Current segment's ending anchor.</summary>
        public WeatherAnchor NextAnchor { get; private set; }

        /// <summary>Progress through the current segment.</summary>
        public double SegmentProgress { get; private set; }

        /// <summary>True when progress has reached the final anchor.</summary>
        public bool IsCompleted { get; private set; }

        /// <summary>
        /// Prepares playback at an instantaneous initial anchor and raises the initial segment event.
        /// </summary>
        public void Prepare(WeatherStory story)
        {
            if (story == null)
            {
                throw new ArgumentNullException(nameof(story));
            }

            // Validation runs before any field changes, so a story that fails leaves the previous
            // playback state intact.
            story.Validate();

            Story = story;
            ElapsedSeconds = 0.0;
            DistanceMeters = 0.0;
            // Reading indexes 0 and 1 requires the story to have at least two anchors.
            CurrentAnchor = story.Anchors[0];
            NextAnchor = story.Anchors[1];
            SegmentProgress = 0.0;
            IsCompleted = false;

            // Raised on every Prepare, even if the anchors are unchanged, so subscribers can build
            // the first segment at this point.
            SegmentChanged?.Invoke(
                this,
                new WeatherStorySegmentChangedEventArgs(CurrentAnchor, NextAnchor));
        }

        /// <summary>
        /// Advances playback by elapsed seconds and distance, using the story's trigger unit.
        /// </summary>
        public void Update(double deltaTimeSeconds, double deltaDistanceMeters)
        {
            if (Story == null)
            {
                throw new InvalidOperationException("Prepare a story before updating.");
            }

            // Both deltas are checked before either total changes, so a rejected call accumulates
            // nothing.
            ValidateDelta(deltaTimeSeconds, nameof(deltaTimeSeconds));
            ValidateDelta(deltaDistanceMeters, nameof(deltaDistanceMeters));
            // Totals keep growing even after completion.
            ElapsedSeconds += deltaTimeSeconds;
            DistanceMeters += deltaDistanceMeters;

            if (IsCompleted)
            {
                return;
            }

            // Only the total that matches the trigger mode drives progress; the other total is
            // tracked but not used here.
            double value = Story.TriggerMode == WeatherTriggerMode.Time
                ? ElapsedSeconds
                : DistanceMeters;
            WeatherAnchor finalAnchor =
                Story.Anchors[Story.Anchors.Count - 1];

            // Completion raises no SegmentChanged event; it sets NextAnchor to null and progress
            // to 1.
            if (value >= finalAnchor.TriggerValue)
            {
                CurrentAnchor = finalAnchor;
                NextAnchor = null;
                SegmentProgress = 1.0;
                IsCompleted = true;
                return;
            }

            // Finds the first anchor whose trigger is above the value and starts the segment at
            // the anchor before it. For example, with triggers 0, 100 and 300 and a value of 150,
            // this gives i = 2, the segment 100..300, and progress 0.25. A jump past several
            // anchors in one update fires the event only for the pair it lands in.
            for (int i = 1; i < Story.Anchors.Count; i++)
            {
                if (value < Story.Anchors[i].TriggerValue)
                {
                    // Comparing by reference means the event fires only when the player moves to a
                    // different anchor pair, not on every update.
                    bool changed = !ReferenceEquals(
                        CurrentAnchor,
                        Story.Anchors[i - 1])
                        || !ReferenceEquals(NextAnchor, Story.Anchors[i]);

                    CurrentAnchor = Story.Anchors[i - 1];
                    NextAnchor = Story.Anchors[i];
                    SegmentProgress = (value - CurrentAnchor.TriggerValue)
                        / (NextAnchor.TriggerValue - CurrentAnchor.TriggerValue);

                    if (changed)
                    {
                        SegmentChanged?.Invoke(
                            this,
                            new WeatherStorySegmentChangedEventArgs(
                                CurrentAnchor,
                                NextAnchor));
                    }

                    return;
                }
            }
        }

        /// <summary>
        /// Rejects NaN, infinite and negative deltas, reporting the parameter name and the value.
        /// </summary>
        private static void ValidateDelta(double value, string parameterName)
        {
            if (double.IsNaN(value)
                || double.IsInfinity(value)
                || value < 0.0)
            {
                throw new ArgumentOutOfRangeException(
                    parameterName,
                    value,
                    "Delta must be finite and non-negative.");
            }
        }
    }
}
