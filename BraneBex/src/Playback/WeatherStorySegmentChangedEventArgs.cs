/*
 * Event data naming the two anchors that bound a story segment. Both are required, and a null for
 * either throws ArgumentNullException at construction.
 */
namespace BraneBex.Playback;

using System;
using BraneBex.Model;

public sealed class WeatherStorySegmentChangedEventArgs : EventArgs
{
    public WeatherAnchor FromAnchor { get; }

    public WeatherAnchor ToAnchor { get; }

    public WeatherStorySegmentChangedEventArgs(
        WeatherAnchor fromAnchor,
        WeatherAnchor toAnchor)
    {
        FromAnchor = fromAnchor ?? throw new ArgumentNullException(nameof(fromAnchor));
        ToAnchor = toAnchor ?? throw new ArgumentNullException(nameof(toAnchor));
    }
}
