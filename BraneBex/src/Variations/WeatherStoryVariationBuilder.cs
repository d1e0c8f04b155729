/*
 * Produces a variant of a time-triggered weather story by inserting random holds, where the
 * weather stays in its current state for a while before changing. Changing segments are shortened
 * by one common factor to make room. Segments whose two anchors share profile and fog keep their
 * length, and the end time is kept. The input is copied first, and that copy is returned whenever
 * the variant breaks a hold or timing rule, so the caller always gets a story and the input's
 * anchors are only read.
 */
namespace BraneBex.Variations;

using System;
using System.Collections.Generic;
using System.Linq;
using BraneBex.Model;

public sealed class WeatherStoryVariationBuilder
{
    /// <summary>
    /// Each hold adds one anchor, so this also limits how many holds fit.
    /// </summary>
    private const int MaximumAnchorCount = 12;
    private const double MinimumHoldSeconds = 60;
    private const double MaximumHoldSeconds = 600;
    private readonly Random _random;

    public WeatherStoryVariationBuilder()
        : this(new Random())
    {
    }

    public WeatherStoryVariationBuilder(Random random)
    {
        _random = random ?? throw new ArgumentNullException(nameof(random));
    }

    public WeatherStory AddRandomHolds(WeatherStory story)
    {
        if (story == null) throw new ArgumentNullException(nameof(story));

        if (story.TriggerMode != WeatherTriggerMode.Time)
        {
            throw new NotSupportedException("Weather Story variation currently supports Time triggers only.");
        }

        story.Validate();
        if (story.Anchors.Count > MaximumAnchorCount) throw new ArgumentException("Variation supports stories with 2 to 12 anchors.", nameof(story));
        // Returned on every early exit below, so callers get a separate story even when no holds
        // are added.
        WeatherStory result = CopyStory(story);

        int anchorCount = story.Anchors.Count;
        var equalSegments = new bool[anchorCount - 1];
        int chainCount = 0;
        double timedDuration = 0;
        var holdEligibleSegments = new List<int>();
        // The first pass marks equal-state segments, counts chains of them, and sums the time of
        // changing segments only, since only those are compressed.
        for (int index = 0; index < equalSegments.Length; index++)
        {
            equalSegments[index] = SameState(story.Anchors[index], story.Anchors[index + 1]);
            if (equalSegments[index])
            {
                // Each run of consecutive equal-state segments counts as one chain.
                if (index == 0 || !equalSegments[index - 1]) chainCount++;
            }
            else timedDuration += story.Anchors[index + 1].TriggerValue - story.Anchors[index].TriggerValue;
        }
        // Offer holds only on changing segments that do not follow an equal-state segment.
        for (int index = 0; index < equalSegments.Length; index++)
        {
            // Example: for segments changing, equal, changing, changing, segments 0 and 3 are
            // eligible, while segment 2 is skipped because it follows an equal segment.
            if (!equalSegments[index] && (index == 0 || !equalSegments[index - 1])) holdEligibleSegments.Add(index);
        }

        // Allowed holds grow with story size (1 for up to 3 anchors, 2 for up to 6, 3 beyond) and
        // drop by one per existing chain, so the limit can reach zero or below.
        int holdLimit = (anchorCount <= 3 ? 1 : anchorCount <= 6 ? 2 : 3) - chainCount;
        int candidateLimit = Math.Min(holdLimit, Math.Min(MaximumAnchorCount - anchorCount, holdEligibleSegments.Count));
        // Holds may take at most a tenth of the story's end time and never more than the changing
        // time. Example: an end time of 1800 with ample changing time gives 180, which is room for
        // three 60-second holds.
        double holdReserve = Math.Min(story.Anchors[anchorCount - 1].TriggerValue * 0.1, timedDuration);
        while (candidateLimit > 0 && candidateLimit * MinimumHoldSeconds > holdReserve) candidateLimit--;
        // Infinite timing, or too little changing time, leaves nothing to compress.
        if (candidateLimit <= 0 || timedDuration <= MinimumHoldSeconds || double.IsInfinity(timedDuration)) return result;

        // Draws between 0 and candidateLimit holds, inclusive.
        int holdCount = _random.Next(candidateLimit + 1);
        if (holdCount == 0) return result;

        // Selecting without replacement gives each segment at most one hold.
        var selectedSegments = new Dictionary<int, double>();
        double remainingDraw = holdReserve;
        for (int drawIndex = 0; drawIndex < holdCount; drawIndex++)
        {
            // Partial shuffle: the chosen entry is swapped into slot drawIndex, so later draws
            // pick only from segments not yet chosen.
            int selectIndex = _random.Next(drawIndex, holdEligibleSegments.Count);
            int segmentIndex = holdEligibleSegments[selectIndex];
            holdEligibleSegments[selectIndex] = holdEligibleSegments[drawIndex];
            holdEligibleSegments[drawIndex] = segmentIndex;
            // Leaves 60 seconds for each hold still to be drawn. Example: with a reserve of 180
            // and two holds, the first can take up to min(600, 180 − 60) = 120; if it takes 90,
            // the second can take up to 90.
            double availableForThisSelection = Math.Min(
                MaximumHoldSeconds,
                remainingDraw - ((holdCount - drawIndex - 1) * MinimumHoldSeconds));
            double hold = MinimumHoldSeconds
                + _random.NextDouble() * (availableForThisSelection - MinimumHoldSeconds);
            selectedSegments.Add(segmentIndex, hold);
            remainingDraw -= hold;
        }

        double sampledHoldDuration = selectedSegments.Values.Sum();
        // Holds total no more than the reserve, which is at most timedDuration, so scale lies
        // between 0 and 1. A scale of zero would collapse every changing segment.
        double scale = (timedDuration - sampledHoldDuration) / timedDuration;
        // A constant segment keeps its duration; changing segments are
        // compressed by the scale to make room for the holds.
        if (scale <= 0) return result;

        var variant = new WeatherStory { Season = story.Season, TriggerMode = story.TriggerMode };
        // Maps each source anchor to its index in the variant. Entry 0 stays 0 because the first
        // copy is placed there.
        var sourceAnchorIndexes = new int[anchorCount];
        variant.Anchors.Add(CopyAnchor(story.Anchors[0]));

        var addedHoldAnchorIndexes = new List<int>();
        for (int segment = 0; segment < anchorCount - 1; segment++)
        {
            if (selectedSegments.TryGetValue(segment, out double hold))
            {
                // Records where the hold pair starts. The held copy repeats the segment's start
                // state, so the weather stays put for the hold seconds before the segment begins.
                addedHoldAnchorIndexes.Add(variant.Anchors.Count - 1);
                WeatherAnchor held = CopyAnchor(story.Anchors[segment]);
                held.TriggerValue = variant.Anchors.Last().TriggerValue + hold;
                variant.Anchors.Add(held);
            }

            WeatherAnchor to = CopyAnchor(story.Anchors[segment + 1]);
            double originalDuration = story.Anchors[segment + 1].TriggerValue -
                story.Anchors[segment].TriggerValue;
            // Each anchor is placed after the last one added, so holds push later anchors back
            // while compression pulls them in. The end time comes out equal to the original up to
            // rounding.
            to.TriggerValue = variant.Anchors.Last().TriggerValue +
                (originalDuration * (equalSegments[segment] ? 1 : scale));
            sourceAnchorIndexes[segment + 1] = variant.Anchors.Count;
            variant.Anchors.Add(to);
        }

        // Restore the original times of the trailing equal-state chain.
        int equalSuffixStart = anchorCount - 1;
        while (equalSuffixStart > 0 && equalSegments[equalSuffixStart - 1]) equalSuffixStart--;
        // When there is no trailing chain, this loop only resets the final anchor, pinning the end
        // to its original time.
        for (int index = equalSuffixStart; index < anchorCount; index++)
        {
            variant.Anchors[sourceAnchorIndexes[index]].TriggerValue = story.Anchors[index].TriggerValue;
        }

        // Sequence numbers follow the new order, including the inserted hold anchors.
        for (int index = 0; index < variant.Anchors.Count; index++) variant.Anchors[index].Sequence = index;
        // Every equal-state segment must keep its original duration.
        for (int segment = 0; segment < equalSegments.Length; segment++)
        {
            if (!equalSegments[segment]) continue;
            // Compared exactly, so any floating-point difference rejects the variant and returns
            // the copy.
            double difference = (variant.Anchors[sourceAnchorIndexes[segment + 1]].TriggerValue -
                variant.Anchors[sourceAnchorIndexes[segment]].TriggerValue) -
                (story.Anchors[segment + 1].TriggerValue - story.Anchors[segment].TriggerValue);
            if (difference != 0) return result;
        }

        double addedHoldDuration = 0;
        foreach (int holdPairIndex in addedHoldAnchorIndexes)
        {
            // A hold is the gap between the recorded anchor and the held copy right after it,
            // measured on the final times.
            double duration = variant.Anchors[holdPairIndex + 1].TriggerValue - variant.Anchors[holdPairIndex].TriggerValue;
            // Each added hold must stay within the allowed hold range.
            if (duration < MinimumHoldSeconds || duration > MaximumHoldSeconds) return result;
            addedHoldDuration += duration;
        }

        // Total hold time must stay within the reserve computed earlier.
        if (addedHoldDuration > holdReserve) return result;

        // Keep a safety net in case an edge case violates a validator invariant.
        try
        {
            variant.Validate();
        }
        catch (InvalidOperationException)
        {
            return result;
        }

        return variant;
    }

    /// <summary>
    /// Compares only profile and fog, so differing trigger values or coordinates do not make two
    /// states differ.
    /// </summary>
    private static bool SameState(WeatherAnchor a, WeatherAnchor b) => a.WeatherProfile == b.WeatherProfile && a.FogMode == b.FogMode;

    /// <summary>
    /// Gives the result its own anchor objects, so later edits to it do not reach the input.
    /// </summary>
    private static WeatherStory CopyStory(WeatherStory story) => new WeatherStory { Season = story.Season, TriggerMode = story.TriggerMode, Anchors = story.Anchors.Select(CopyAnchor).ToList() };

    private static WeatherAnchor CopyAnchor(WeatherAnchor anchor) => new WeatherAnchor
    {
        Sequence = anchor.Sequence,
        TriggerMode = anchor.TriggerMode,
        TriggerValue = anchor.TriggerValue,
        WeatherProfile = anchor.WeatherProfile,
        FogMode = anchor.FogMode,
        Latitude = anchor.Latitude,
        Longitude = anchor.Longitude
    };
}
