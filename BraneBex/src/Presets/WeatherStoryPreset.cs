/*
 * Plain settable data describing a weather story preset: identity text, a source, an optional
 * ready-made story, an optional minimum duration and a list of patterns. Each pattern holds a
 * FromDuration and an ordered list of profile and fog steps. Nothing here validates the values.
 */
namespace BraneBex.Presets;

using System;
using System.Collections.Generic;
using BraneBex.Model;

public sealed class WeatherStoryPreset
{
    public string Id { get; set; }
    public string Name { get; set; }
    public string Description { get; set; }
    public WeatherStoryPresetSource Source { get; set; }
    public WeatherStory Story { get; set; }
    public IList<WeatherStoryPresetPattern> Patterns { get; set; } = new List<WeatherStoryPresetPattern>();
    public TimeSpan? MinimumDuration { get; set; }
}

public sealed class WeatherStoryPresetPattern
{
    public TimeSpan FromDuration { get; set; }
    public IList<WeatherStoryPresetStep> Steps { get; set; } = new List<WeatherStoryPresetStep>();
}

public sealed class WeatherStoryPresetStep
{
    public WeatherProfileType WeatherProfile { get; set; }
    public FogMode FogMode { get; set; } = FogMode.None;
}
