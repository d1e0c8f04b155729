/*
 * Builds a fixed table of weather transition recipes once, at construction, and answers lookups
 * against it. The constructor walks every season and every ordered pair of distinct profiles.
 * CreateGeneratedRecipe sends each pair to one of three builders: the storm builder if either end
 * is Thunderstorm, otherwise the snow builder if either end is snow, otherwise the rain-or-cloud
 * builder. Each builder returns two weighted paths: a direct one with no intermediate profiles,
 * and one that passes through a cloud profile, adjusted by rules on the endpoints. Season is only
 * stored on each recipe; no builder varies weights or durations by it.
 */
using System.Collections.Generic;
using System.Linq;
using BraneBex.Model;
using BraneBex.Transitions;

namespace BraneBex.Catalog
{
    public sealed class WeatherTransitionCatalog
    {
        /// <summary>
        /// Holds 4 seasons × 8 × 7 ordered pairs = 224 recipes, ordered by season first, then by
        /// from-profile, then by to-profile.
        /// </summary>
        public IReadOnlyList<WeatherTransitionRecipe> Recipes { get; }

        public WeatherTransitionCatalog()
        {
            List<WeatherTransitionRecipe> all = new List<WeatherTransitionRecipe>();

            Season[] seasons = new[]
            {
                Season.Spring,
                Season.Summer,
                Season.Autumn,
                Season.Winter
            };

            // Only these eight profiles get recipes, so GetRecipe returns null for any pair that
            // involves a profile outside this array.
            WeatherProfileType[] profilesWithRealtimeControls = new[]
            {
                WeatherProfileType.Clear,
                WeatherProfileType.LightCloud,
                WeatherProfileType.HeavyCloud,
                WeatherProfileType.LightRain,
                WeatherProfileType.HeavyRain,
                WeatherProfileType.Thunderstorm,
                WeatherProfileType.LightSnow,
                WeatherProfileType.HeavySnow
            };

            for (int seasonIndex = 0; seasonIndex < seasons.Length; seasonIndex++)
            {
                Season season = seasons[seasonIndex];

                for (int fromIndex = 0; fromIndex < profilesWithRealtimeControls.Length; fromIndex++)
                {
                    for (int toIndex = 0; toIndex < profilesWithRealtimeControls.Length; toIndex++)
                    {
                        WeatherProfileType from = profilesWithRealtimeControls[fromIndex];
                        WeatherProfileType to = profilesWithRealtimeControls[toIndex];

                        // Self-transitions are skipped, which gives 56 recipes per season instead
                        // of 64.
                        if (from == to)
                        {
                            continue;
                        }

                        WeatherTransitionRecipe generated = CreateGeneratedRecipe(season, from, to);
                        all.Add(generated);
                    }
                }
            }

            // The read-only wrapper stops callers from adding or removing recipes, but the recipe
            // objects inside are the same ones built here.
            Recipes = all.AsReadOnly();
        }

        public WeatherTransitionRecipe GetRecipe(
            Season season,
            WeatherProfileType from,
            WeatherProfileType to)
        {
            // Linear scan that returns the first match. Each season/from/to triple is generated
            // exactly once, so at most one recipe can match, and null means no match (for example,
            // from equal to to).
            for (int index = 0; index < Recipes.Count; index++)
            {
                WeatherTransitionRecipe recipe = Recipes[index];

                if (recipe.Season != season)
                {
                    continue;
                }

                if (recipe.From != from)
                {
                    continue;
                }

                if (recipe.To != to)
                {
                    continue;
                }

                return recipe;
            }

            return null;
        }

        private static WeatherTransitionRecipe CreateGeneratedRecipe(
            Season season,
            WeatherProfileType from,
            WeatherProfileType to)
        {
            // Storm is tested before snow, so LightSnow to Thunderstorm gets a storm recipe rather
            // than a snow one.
            bool fromStorm = IsStormForFamily(from);
            bool toStorm = IsStormForFamily(to);

            if (fromStorm || toStorm)
            {
                return CreateStormRecipe(season, from, to);
            }

            bool fromSnow = IsSnowForFamily(from);
            bool toSnow = IsSnowForFamily(to);

            if (fromSnow || toSnow)
            {
                return CreateSnowRecipe(season, from, to);
            }

            return CreateRainOrCloudRecipe(season, from, to);
        }

        private static WeatherTransitionRecipe CreateRainOrCloudRecipe(
            Season season,
            WeatherProfileType from,
            WeatherProfileType to)
        {
            // Example: Clear to LightRain gives weights 70/30, a direct path of 360–960 s and a
            // cloudy path of 480–1140 s through HeavyCloud.
            WeatherTransitionRecipe recipe = new WeatherTransitionRecipe
            {
                Season = season,
                From = from,
                To = to,
                Paths = new List<WeatherTransitionPath>()
            };

            WeatherTransitionPath directPath = new WeatherTransitionPath
            {
                Weight = 65,
                MinimumDurationSeconds = 300d,
                MaximumDurationSeconds = 900d,
                IntermediateProfiles = new List<WeatherProfileType>()
            };

            WeatherTransitionPath cloudyPath = new WeatherTransitionPath
            {
                Weight = 35,
                MinimumDurationSeconds = 420d,
                MaximumDurationSeconds = 1080d,
                IntermediateProfiles = new List<WeatherProfileType>
        {
            WeatherProfileType.HeavyCloud
        }
            };

            // Clear at either end shifts weight toward the direct path; in every case the two
            // weights still sum to 100.
            if (from == WeatherProfileType.Clear || to == WeatherProfileType.Clear)
            {
                directPath.Weight = 70;
                cloudyPath.Weight = 30;
            }

            // Example: Clear to HeavyRain gives weights 70/30 and a cloudy path of 450–1140 s
            // through LightCloud. LightCloud to HeavyRain keeps 65/35 and HeavyCloud as the
            // intermediate.
            if (to == WeatherProfileType.HeavyRain)
            {
                cloudyPath.MinimumDurationSeconds = 450d;
                cloudyPath.MaximumDurationSeconds = 1140d;

                // A fresh list replaces the intermediate profiles rather than editing the existing
                // HeavyCloud list. Coming from LightCloud, the path keeps HeavyCloud, so it does
                // not pass back through the profile it starts from.
                if (from != WeatherProfileType.LightCloud)
                {
                    cloudyPath.IntermediateProfiles = new List<WeatherProfileType>
            {
                WeatherProfileType.LightCloud
            };
                }
            }

            // This cannot combine with the HeavyRain branch, because to has only one value. The
            // +60 s goes onto each base range.
            if (to == WeatherProfileType.LightRain)
            {
                IncreaseDuration(directPath, 60d);
                IncreaseDuration(cloudyPath, 60d);
            }

            recipe.Paths.Add(directPath);
            recipe.Paths.Add(cloudyPath);

            return recipe;
        }

        private static WeatherTransitionRecipe CreateSnowRecipe(
            Season season,
            WeatherProfileType from,
            WeatherProfileType to)
        {
            WeatherTransitionRecipe recipe = new WeatherTransitionRecipe
            {
                Season = season,
                From = from,
                To = to,
                Paths = new List<WeatherTransitionPath>()
            };

            // Snow transitions run slower than rain or cloud ones: the direct path starts at
            // 540–1320 s against 300–900 s.
            WeatherTransitionPath directPath = new WeatherTransitionPath
            {
                Weight = 55,
                MinimumDurationSeconds = 540d,
                MaximumDurationSeconds = 1320d,
                IntermediateProfiles = new List<WeatherProfileType>()
            };

            WeatherTransitionPath cloudyPath = new WeatherTransitionPath
            {
                Weight = 45,
                MinimumDurationSeconds = 720d,
                MaximumDurationSeconds = 1680d,
                IntermediateProfiles = new List<WeatherProfileType>
        {
            WeatherProfileType.HeavyCloud
        }
            };

            if (from == WeatherProfileType.Clear || to == WeatherProfileType.Clear)
            {
                directPath.Weight = 65;
                cloudyPath.Weight = 35;
            }

            // Example: Clear to HeavySnow gives weights 65/35 and a cloudy path of 780–1800 s
            // through LightCloud. Snow recipes get no LightRain-style +60 s step.
            if (to == WeatherProfileType.HeavySnow)
            {
                cloudyPath.MinimumDurationSeconds = 780d;
                cloudyPath.MaximumDurationSeconds = 1800d;

                if (from != WeatherProfileType.LightCloud)
                {
                    cloudyPath.IntermediateProfiles = new List<WeatherProfileType>
            {
                WeatherProfileType.LightCloud
            };
                }
            }

            recipe.Paths.Add(directPath);
            recipe.Paths.Add(cloudyPath);

            return recipe;
        }

        private static WeatherTransitionRecipe CreateStormRecipe(
            Season season,
            WeatherProfileType from,
            WeatherProfileType to)
        {
            WeatherTransitionRecipe recipe = new WeatherTransitionRecipe
            {
                Season = season,
                From = from,
                To = to,
                Paths = new List<WeatherTransitionPath>()
            };

            WeatherTransitionPath directPath = new WeatherTransitionPath
            {
                Weight = 55,
                MinimumDurationSeconds = 300d,
                MaximumDurationSeconds = 900d,
                IntermediateProfiles = new List<WeatherProfileType>()
            };

            WeatherTransitionPath escalatedPath = new WeatherTransitionPath
            {
                Weight = 45,
                MinimumDurationSeconds = 480d,
                MaximumDurationSeconds = 1200d,
                IntermediateProfiles = new List<WeatherProfileType>
        {
            WeatherProfileType.HeavyCloud
        }
            };

            // At most one of this block and the next one fires. To cannot be both Thunderstorm and
            // Clear, and from and to are never both Thunderstorm. Example: Clear to Thunderstorm
            // gives 50/50 with an escalated path of 600–1320 s.
            if (to == WeatherProfileType.Thunderstorm)
            {
                directPath.Weight = 50;
                escalatedPath.Weight = 50;
                escalatedPath.MinimumDurationSeconds = 600d;
                escalatedPath.MaximumDurationSeconds = 1320d;
            }

            // Example: Thunderstorm to Clear, or Thunderstorm to HeavySnow, gives weights 45/55
            // with an escalated path of 660–1500 s. The intermediate stays HeavyCloud in all storm
            // recipes.
            if (from == WeatherProfileType.Thunderstorm || to == WeatherProfileType.Clear)
            {
                directPath.Weight = 45;
                escalatedPath.Weight = 55;
                escalatedPath.MinimumDurationSeconds = 660d;
                escalatedPath.MaximumDurationSeconds = 1500d;
            }

            recipe.Paths.Add(directPath);
            recipe.Paths.Add(escalatedPath);

            return recipe;
        }

        /// <summary>
        /// Shifts both bounds by the same amount, so the width of the range is unchanged. A null
        /// path leaves nothing to change.
        /// </summary>
        private static void IncreaseDuration(WeatherTransitionPath path, double addedSeconds)
        {
            if (path == null)
            {
                return;
            }

            path.MinimumDurationSeconds = path.MinimumDurationSeconds + addedSeconds;
            path.MaximumDurationSeconds = path.MaximumDurationSeconds + addedSeconds;
        }

        /// <summary>
        /// Only Thunderstorm counts as storm, so HeavyRain and HeavySnow fall through to the other
        /// builders.
        /// </summary>
        private static bool IsStormForFamily(WeatherProfileType profile)
        {
            if (profile == WeatherProfileType.Thunderstorm)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// LightSnow and HeavySnow both count. A pair with snow at either end uses the snow builder
        /// unless Thunderstorm is also involved.
        /// </summary>
        private static bool IsSnowForFamily(WeatherProfileType profile)
        {
            if (profile == WeatherProfileType.LightSnow)
            {
                return true;
            }

            if (profile == WeatherProfileType.HeavySnow)
            {
                return true;
            }

            return false;
        }
    }
}
