/*
 * Builds a random weather story: a run of anchors spread along a time or distance length, each
 * given a weather profile and then a fog mode by weighted draws. Generate validates the options
 * and picks anchor positions with GeneratePositions. It then walks those positions in order,
 * drawing each profile from the transition catalog's rules for the previous profile, or from the
 * initial rules for the first anchor. A final pass draws fog for each anchor from the fog catalog.
 * Both catalogs build their rule lists by multiplying fixed weight tables, and all randomness
 * comes from one Random, so the same seed with the same options gives the same story.
 */
namespace BraneBex.Fortuna;

using System;
using System.Collections.Generic;
using System.Linq;
using BraneBex.Model;
#region
public sealed class WeatherStoryRandomizerOptions
{
    public Season GenerationSeason { get; set; }
    public Season StorySeason { get; set; }
    public WeatherStoryCharacter Character { get; set; } = WeatherStoryCharacter.Changeable;
    public WeatherTriggerMode TriggerMode { get; set; }
    public double Length { get; set; }
    /// <summary>
    /// Smallest gap between neighbouring anchors: 600 in Time mode and 10000 in any other trigger
    /// mode. Both Validate and GeneratePositions depend on it.
    /// </summary>
    public double MinimumSpacing => TriggerMode == WeatherTriggerMode.Time ? 600 : 10000;

    /// <summary>
    /// Throws InvalidOperationException on the first failing check. GenerationSeason must be a
    /// concrete season because the catalogs need one, while StorySeason may be Auto, since it is
    /// only copied onto the story.
    /// </summary>
    public void Validate()
    {
        if (!Enum.IsDefined(typeof(Season), GenerationSeason) || GenerationSeason == Season.Auto) throw new InvalidOperationException("GenerationSeason must be a concrete season.");
        if (!Enum.IsDefined(typeof(Season), StorySeason)) throw new InvalidOperationException("StorySeason must be a defined value.");
        if (!Enum.IsDefined(typeof(WeatherTriggerMode), TriggerMode)) throw new InvalidOperationException("TriggerMode must be a defined value.");
        if (!Enum.IsDefined(typeof(WeatherStoryCharacter), Character)) throw new InvalidOperationException("Character must be a defined value.");
        if (double.IsNaN(Length) || double.IsInfinity(Length) || Length <= 0) throw new InvalidOperationException("Length must be finite and positive.");
        // Together with the positive check, this lets GeneratePositions place the two end anchors
        // at least one spacing apart.
        if (Length < MinimumSpacing) throw new InvalidOperationException("Length must allow at least one minimum-spaced interval (600 seconds or 10000 meters).");
    }
}

public sealed class WeatherStoryRandomizer
{
    /// <summary>
    /// Upper bound on anchors per story. GeneratePositions caps its slot count at one less, because
    /// there is always one more anchor than changes.
    /// </summary>
    private const int MaximumGeneratedAnchors = 8;
    private readonly Random _random;

    public WeatherStoryRandomizer() : this(new Random()) { }
    private readonly WeatherProfileTransitionCatalog _catalog = new WeatherProfileTransitionCatalog();
    private readonly FogRandomizationCatalog _fogCatalog = new FogRandomizationCatalog();
    public WeatherStoryRandomizer(Random random) { _random = random ?? throw new ArgumentNullException(nameof(random)); }

    public WeatherStory Generate(WeatherStoryRandomizerOptions options)
    {
        if (options == null) throw new ArgumentNullException(nameof(options));
        options.Validate();
        // SurpriseMe is replaced by a draw of 0 to 3 cast to the enum. The fog catalog accepts
        // only the four listed characters, so this must be resolved before any catalog call.
        var character = options.Character == WeatherStoryCharacter.SurpriseMe ? (WeatherStoryCharacter)_random.Next(4) : options.Character;
        double[] positions = GeneratePositions(options.Length, options.MinimumSpacing);
        var story = new WeatherStory { Season = options.StorySeason, TriggerMode = options.TriggerMode };
        for (int index = 0; index < positions.Length; index++)
        {
            // The first anchor draws from the season and character weights alone. Later anchors
            // use the row for the profile just placed, so anchors must be added in order.
            IReadOnlyList<WeatherProfileTransitionRule> rules = index == 0 ? _catalog.GetInitialRules(options.GenerationSeason, character) : _catalog.GetTransitionRules(options.GenerationSeason, character, story.Anchors[index - 1].WeatherProfile);
            // When the last two anchors share a profile, that profile is excluded so it cannot
            // appear three times in a row. Example: Clear, Clear forces the third anchor to
            // differ.
            WeatherProfileType? excluded = index >= 2 && story.Anchors[index - 1].WeatherProfile == story.Anchors[index - 2].WeatherProfile ? story.Anchors[index - 1].WeatherProfile : (WeatherProfileType?)null;
            var available = rules.Where(r => r.ToProfile != excluded).ToList();
            // If the exclusion left nothing, fall back to the initial rules with the same
            // exclusion.
            if (available.Count == 0) available = _catalog.GetInitialRules(options.GenerationSeason, character).Where(r => r.ToProfile != excluded).ToList();
            WeatherProfileType profile = Select(available);
            // Fog starts at None and is set by the second pass, so every profile draw happens
            // before any fog draw from the shared Random.
            story.Anchors.Add(new WeatherAnchor { Sequence = index, TriggerMode = options.TriggerMode, TriggerValue = positions[index], WeatherProfile = profile, FogMode = FogMode.None });
        }
        foreach (var anchor in story.Anchors)
        {
            IReadOnlyList<FogRandomizationRule> fogRules = _fogCatalog.GetRules(options.GenerationSeason, character, anchor.WeatherProfile);
            // Draws a point in [0, total fog weight) and walks the rules, subtracting each weight
            // until the point falls inside one.
            double draw = _random.NextDouble() * fogRules.Sum(r => r.Weight);
            // Preset to the last mode so that a draw left over by floating-point rounding still
            // lands on a rule. The list is never empty, because None has a positive weight in
            // every table.
            anchor.FogMode = fogRules[fogRules.Count - 1].FogMode;
            foreach (FogRandomizationRule rule in fogRules)
            {
                if (draw < rule.Weight) { anchor.FogMode = rule.FogMode; break; }
                draw -= rule.Weight;
            }
        }
        story.Validate();
        return story;
    }

    /// <summary>
    /// Integer weighted pick. With weights 3 and 5 the draw runs from 0 to 7: values 0 to 2 choose
    /// the first rule and 3 to 7 the second. LightCloud is returned only if the loop runs out, for
    /// example on an empty list, where Next(0) gives 0.
    /// </summary>
    private WeatherProfileType Select(IReadOnlyList<WeatherProfileTransitionRule> rules)
    {
        int draw = _random.Next(rules.Sum(r => r.Weight));
        foreach (WeatherProfileTransitionRule rule in rules)
        {
            if (draw < rule.Weight) return rule.ToProfile;
            draw -= rule.Weight;
        }
        return WeatherProfileType.LightCloud;
    }

    private double[] GeneratePositions(double length, double minimumSpacing)
    {
        // Half the number of spacings that fit, clamped to 1 through 7. Example: in Time mode, a
        // length of 3600 gives 3600 / 600 / 2 = 3 slots.
        int slots = (int)Math.Min(MaximumGeneratedAnchors - 1, Math.Max(1, Math.Floor(length / minimumSpacing / 2)));
        // Number of intervals, drawn from half the slots (rounded up) through all of them. With 3
        // slots it is 2 or 3; with 1 slot it is always 1.
        int changes = _random.Next(Math.Max(1, (slots + 1) / 2), slots + 1);
        // Entry 0 keeps its default of zero and the last entry is set to the full length, so the
        // story spans the whole range.
        var positions = new double[changes + 1];
        // Each interval gets a random share factor in [0.5, 1.5). The last factor has no loop step
        // but still counts in the sum, so its share is left to the final interval.
        double[] gaps = Enumerable.Range(0, changes).Select(_ => 0.5 + _random.NextDouble()).ToArray();
        double gapSum = gaps.Sum();
        // Length left after every interval gets its minimum spacing. It is positive whenever the
        // loop runs, because two or more changes need at least two slots, which needs a length of
        // at least four spacings.
        double extra = length - changes * minimumSpacing;
        // Each interior anchor sits one spacing plus its share of the extra after the previous
        // anchor, capped so that the remaining intervals can still get a full spacing. Example:
        // length 3600, 3 changes, extra 1800, and gaps summing to 3 with the first at 1.0 puts
        // position 1 at 600 + 600 = 1200.
        for (int index = 1; index < changes; index++) positions[index] = Math.Min(length - (changes - index) * minimumSpacing, positions[index - 1] + minimumSpacing + extra * (gaps[index - 1] / gapSum));
        positions[changes] = length;
        return positions;
    }
}

#endregion
/// <summary>
/// One candidate next profile with an integer weight, read relative to the other rules in the same
/// list.
/// </summary>
public sealed class WeatherProfileTransitionRule
{
    public WeatherProfileType ToProfile { get; }
    public int Weight { get; }

    public WeatherProfileTransitionRule(WeatherProfileType toProfile, int weight)
    {
        ToProfile = toProfile;
        Weight = weight;
    }
}

/// <summary>
/// One candidate fog mode with a fractional weight, drawn in proportion to the other rules in its
/// list.
/// </summary>
public sealed class FogRandomizationRule
{
    public FogMode FogMode { get; }
    public double Weight { get; }

    public FogRandomizationRule(FogMode fogMode, double weight)
    {
        FogMode = fogMode;
        Weight = weight;
    }
}

public sealed class FogRandomizationCatalog
{
    /// <summary>
    /// Column order for every weight table below: entry i of each array weights Modes[i].
    /// </summary>
    private static readonly FogMode[] Modes = { FogMode.None, FogMode.Subtle, FogMode.Haze, FogMode.Fog, FogMode.DenseFog };
    /// <summary>
    /// Base weights per season. Only these four seasons are keys, so Auto throws in GetRules.
    /// </summary>
    private static readonly Dictionary<Season, double[]> Seasons = new Dictionary<Season, double[]>
        {
            { Season.Spring, new[] { 94d, 3.5, 1.8, 0.6, 0.1 } },
            { Season.Summer, new[] { 97d, 2.0, 0.8, 0.18, 0.02 } },
            { Season.Autumn, new[] { 88d, 6.0, 4.0, 1.8, 0.2 } },
            { Season.Winter, new[] { 90d, 5.0, 3.5, 1.3, 0.2 } }
        };
    /// <summary>
    /// Per-character multipliers. Calm's zero removes DenseFog entirely for that character.
    /// </summary>
    private static readonly Dictionary<WeatherStoryCharacter, double[]> Characters = new Dictionary<WeatherStoryCharacter, double[]>
        {
            { WeatherStoryCharacter.Calm, new[] { 1.2, 1.0, 0.5, 0.2, 0.0 } },
            { WeatherStoryCharacter.Changeable, new[] { 1.0, 1.0, 1.0, 1.0, 1.0 } },
            { WeatherStoryCharacter.Wet, new[] { 1.0, 1.0, 1.4, 1.4, 1.0 } },
            { WeatherStoryCharacter.Extreme, new[] { 1.0, 0.8, 1.2, 1.5, 2.0 } }
        };
    private static readonly Dictionary<WeatherProfileType, double[]> Profiles = new Dictionary<WeatherProfileType, double[]>
        {
            { WeatherProfileType.Clear, new[] { 1.5, 0.8, 0.2, 0.05, 0.01 } },
            { WeatherProfileType.LightCloud, new[] { 1.1, 1.0, 0.8, 0.4, 0.1 } },
            { WeatherProfileType.HeavyCloud, new[] { 1.0, 1.0, 1.4, 1.2, 0.8 } },
            { WeatherProfileType.LightRain, new[] { 1.0, 1.0, 1.5, 1.2, 0.7 } },
            { WeatherProfileType.HeavyRain, new[] { 1.0, 1.0, 1.5, 1.3, 0.8 } },
            { WeatherProfileType.Thunderstorm, new[] { 1.3, 0.5, 1.0, 0.2, 0.05 } },
            { WeatherProfileType.LightSnow, new[] { 1.0, 1.0, 1.5, 1.2, 0.7 } },
            { WeatherProfileType.HeavySnow, new[] { 1.0, 1.0, 1.5, 1.2, 0.7 } }
        };

    /// <summary>
    /// Multiplies the season, character and profile factors for each mode and keeps only positive
    /// products. Example: Summer, Changeable, Clear gives None 97 × 1 × 1.5 = 145.5 and Subtle 2 ×
    /// 1 × 0.8 = 1.6. Unlike the transition catalog, an unknown character throws ArgumentException
    /// rather than falling back.
    /// </summary>
    public IReadOnlyList<FogRandomizationRule> GetRules(Season season, WeatherStoryCharacter character, WeatherProfileType profile)
    {
        if (!Seasons.TryGetValue(season, out double[] seasonWeights)) throw new ArgumentException("A concrete generation season is required.", nameof(season));
        if (!Characters.TryGetValue(character, out double[] characterWeights)) throw new ArgumentException("A concrete character is required.", nameof(character));
        if (!Profiles.TryGetValue(profile, out double[] profileWeights)) throw new ArgumentException("A defined weather profile is required.", nameof(profile));

        var rules = new List<FogRandomizationRule>();
        for (int index = 0; index < Modes.Length; index++)
        {
            double weight = seasonWeights[index] * characterWeights[index] * profileWeights[index];
            if (weight > 0) rules.Add(new FogRandomizationRule(Modes[index], weight));
        }
        return rules.AsReadOnly();
    }
}

public sealed class WeatherProfileTransitionCatalog
{
    /// <summary>
    /// Rows are keyed by the previous profile. Column i weights the target profile whose numeric
    /// value is i, so the columns must follow the enum's value order.
    /// </summary>
    private static readonly Dictionary<WeatherProfileType, int[]> Transitions = new Dictionary<WeatherProfileType, int[]>
    {
        { WeatherProfileType.Clear, new[] { 2, 10, 4, 1, 0, 0, 0, 0 } },
        { WeatherProfileType.LightCloud, new[] { 6, 2, 8, 4, 0, 0, 2, 0 } },
        { WeatherProfileType.HeavyCloud, new[] { 2, 6, 2, 8, 3, 1, 4, 1 } },
        { WeatherProfileType.LightRain, new[] { 1, 4, 8, 2, 4, 1, 1, 0 } },
        { WeatherProfileType.HeavyRain, new[] { 0, 1, 8, 10, 2, 2, 0, 0 } },
        { WeatherProfileType.Thunderstorm, new[] { 0, 0, 8, 6, 10, 1, 0, 0 } },
        { WeatherProfileType.LightSnow, new[] { 1, 4, 8, 0, 0, 0, 3, 4 } },
        { WeatherProfileType.HeavySnow, new[] { 0, 1, 8, 0, 0, 0, 10, 2 } },
    };
    /// <summary>
    /// Base weights per character, in the same column order. These alone drive the initial draw.
    /// </summary>
    private static readonly Dictionary<WeatherStoryCharacter, int[]> Characters = new Dictionary<WeatherStoryCharacter, int[]>
    {
        { WeatherStoryCharacter.Calm, new[] { 14, 14, 3, 1, 0, 0, 1, 0 } },
        { WeatherStoryCharacter.Changeable, new[] { 8, 10, 7, 6, 2, 1, 4, 1 } },
        { WeatherStoryCharacter.Wet, new[] { 1, 3, 12, 14, 8, 1, 6, 3 } },
        { WeatherStoryCharacter.Extreme, new[] { 5, 6, 8, 7, 8, 4, 6, 5 } },
    };

    public IReadOnlyList<WeatherProfileTransitionRule> GetInitialRules(Season season, WeatherStoryCharacter character) =>
        GetRules(season, character, null);

    public IReadOnlyList<WeatherProfileTransitionRule> GetTransitionRules(Season season, WeatherStoryCharacter character, WeatherProfileType from) =>
        GetRules(season, character, from);

    /// <summary>
    /// Shared by both public entry points. A null from means the first anchor, and it uses a
    /// transition factor of 1. An unknown character falls back to Changeable's weights, and a from
    /// profile without a row also leaves the factor at 1.
    /// </summary>
    private static IReadOnlyList<WeatherProfileTransitionRule> GetRules(Season season, WeatherStoryCharacter character, WeatherProfileType? from)
    {
        if (!Enum.IsDefined(typeof(Season), season) || season == Season.Auto) throw new ArgumentException("A concrete generation season is required.", nameof(season));
        if (!Characters.TryGetValue(character, out int[] characterWeights)) characterWeights = Characters[WeatherStoryCharacter.Changeable];
        int[] transition = null;
        if (from.HasValue) Transitions.TryGetValue(from.Value, out transition);
        var rules = new List<WeatherProfileTransitionRule>();
        foreach (WeatherProfileType target in (WeatherProfileType[])Enum.GetValues(typeof(WeatherProfileType)))
        {
            if (!IsAvailable(season, target)) continue;
            int targetIndex = (int)target;
            int weight = characterWeights[targetIndex] * (transition == null ? 1 : transition[targetIndex]);
            // Calm triples the weight of staying on the same profile.
            if (character == WeatherStoryCharacter.Calm && from == target) weight *= 3;
            // Integer halving outside summer rounds down, so a product of 7 becomes 3 and a
            // product of 1 becomes 0, which drops thunderstorms from that list.
            if (target == WeatherProfileType.Thunderstorm && season != Season.Summer) weight /= 2;
            if (weight > 0) rules.Add(new WeatherProfileTransitionRule(target, weight));
        }
        // Keeps the list non-empty so that Select always has a weight to draw from.
        if (rules.Count == 0) rules.Add(new WeatherProfileTransitionRule(WeatherProfileType.LightCloud, 1));
        return rules.AsReadOnly();
    }

    /// <summary>
    /// Snow profiles are available only in winter, and thunderstorms in every season except winter.
    /// </summary>
    private static bool IsAvailable(Season season, WeatherProfileType profile)
    {
        if (profile == WeatherProfileType.LightSnow || profile == WeatherProfileType.HeavySnow) return season == Season.Winter;
        return season != Season.Winter || profile != WeatherProfileType.Thunderstorm;
    }
}
