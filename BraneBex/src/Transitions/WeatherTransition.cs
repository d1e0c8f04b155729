using System;
using System.Collections.Generic;
using System.Linq;
using BraneBex.Catalog;
using BraneBex.Model;

namespace BraneBex.Transitions
{
    /// <summary>
    /// Defines one available route between two Weather Profiles.
    /// </summary>
    public class WeatherTransitionRecipe
    {
        public Season Season { get; set; }

        public WeatherProfileType From { get; set; }

        public WeatherProfileType To { get; set; }

        public IList<WeatherTransitionPath> Paths { get; set; } = new List<WeatherTransitionPath>();
    }

    /// <summary>
    /// Defines one route an automatic transition may follow.
    /// </summary>
    public class WeatherTransitionPath
    {
        public int Weight { get; set; }

        public double MinimumDurationSeconds { get; set; }

        public double MaximumDurationSeconds { get; set; }

        public IList<WeatherProfileType> IntermediateProfiles { get; set; } = new List<WeatherProfileType>();
    }

    /// <summary>
    /// Generates the sequence of steps for an automatic Weather Transition.
    /// </summary>
    public sealed class WeatherTransitionGenerator
    {
        public const double DefaultDirectTransitionDurationSeconds = 300.0;

        private readonly WeatherTransitionCatalog _catalog;
        private readonly Random _random;

        public WeatherTransitionGenerator(WeatherTransitionCatalog catalog, Random random)
        {
            _catalog = catalog ?? throw new ArgumentNullException(nameof(catalog));
            _random = random ?? throw new ArgumentNullException(nameof(random));
        }

        /// <summary>
        /// Selects a transition path using recipe weights, then expands that path into its steps.
        /// </summary>
        public WeatherTransition Generate(Season season, WeatherProfileType from, WeatherProfileType to)
        {
            // A null recipe means no route is defined; the transition then goes directly from the
            // start to the target profile over the default duration.
            WeatherTransitionRecipe recipe = _catalog.GetRecipe(season, from, to);
            var profiles = new List<WeatherProfileType> { from };
            double duration = DefaultDirectTransitionDurationSeconds;

            if (recipe != null)
            {
                WeatherTransitionPath path = SelectPath(recipe);
                // Equal bounds return the minimum unchanged; otherwise the duration is uniform in
                // [min, max), e.g. 60 to 180 with a draw of 0.5 gives 120 seconds.
                duration = path.MinimumDurationSeconds == path.MaximumDurationSeconds
                    ? path.MinimumDurationSeconds
                    : path.MinimumDurationSeconds + _random.NextDouble() * (path.MaximumDurationSeconds - path.MinimumDurationSeconds);
                profiles.AddRange(path.IntermediateProfiles);
            }

            // The target is always the last step, so there are at least two steps and the divisor
            // below is never zero.
            profiles.Add(to);

            var transition = new WeatherTransition
            {
                From = from,
                To = to,
                DurationSeconds = duration
            };

            // Steps are evenly spaced from 0 to 1; with one intermediate profile the positions are
            // 0, 0.5 and 1.
            for (int index = 0; index < profiles.Count; index++)
            {
                transition.Steps.Add(new WeatherTransitionStep
                {
                    WeatherProfile = profiles[index],
                    Position = (double)index / (profiles.Count - 1)
                });
            }

            return transition;
        }

        /// <summary>
        /// Picks a path with probability proportional to its weight, e.g. weights 1 and 3 give 25%
        /// and 75%.
        /// </summary>
        private WeatherTransitionPath SelectPath(WeatherTransitionRecipe recipe)
        {
            double totalWeight = 0.0;
            foreach (WeatherTransitionPath path in recipe.Paths)
            {
                totalWeight += path.Weight;
            }

            // NextDouble is below 1, so selected is strictly less than the total and the first
            // path whose running sum exceeds it wins.
            double selected = _random.NextDouble() * totalWeight;
            double accumulated = 0.0;
            foreach (WeatherTransitionPath path in recipe.Paths)
            {
                accumulated += path.Weight;
                // The strict comparison means a path with weight zero is never chosen, since it
                // leaves the running sum unchanged.
                if (selected < accumulated)
                {
                    return path;
                }
            }

            // Reached when the paths are empty or no weight is positive, because selected is then
            // 0 and no running sum goes above it.
            throw new InvalidOperationException("The recipe has no selectable transition path.");
        }
    }

    /// <summary>
    /// Represents the result of a Weather Transition.
    /// </summary>
    public class WeatherTransition
    {
        public WeatherProfileType From { get; set; }

        public WeatherProfileType To { get; set; }

        public double DurationSeconds { get; set; }

        public IList<WeatherTransitionStep> Steps { get; set; } = new List<WeatherTransitionStep>();
    }

    /// <summary>
    /// Represents one Weather Profile within a transition path.
    /// </summary>
    public class WeatherTransitionStep
    {
        public WeatherProfileType WeatherProfile { get; set; }

        /// <summary>
        /// The step's normalized position within the transition.
        /// 0 is the beginning of the transition and 1 is its end.
        /// </summary>
        public double Position { get; set; }
    }
}
