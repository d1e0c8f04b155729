/*
 * Checks the weather story parts: the randomizer that generates seasonal stories, the Zeus
 * controller that plays a story over elapsed time and raises segment changes, and the preset
 * builder that stretches a named pattern to a duration. A story is a list of anchors whose trigger
 * values are times in seconds. The helpers build two-hour randomizer options and hand-made stories
 * with one anchor every 600 seconds. CreateZeus gives every part one Random, so a seeded Random
 * gives repeatable runs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BraneBex.Catalog;
using BraneBex.Fortuna;
using BraneBex.Interpolation;
using BraneBex.Lifecycle;
using BraneBex.Model;
using BraneBex.Playback;
using BraneBex.Presets;
using BraneBex.Profiles;
using BraneBex.Runtime;
using BraneBex.Transitions;
using Xunit;

namespace ThirdRails.Tests
{
    public class BraneBexTests
    {
        [Fact]
        public void RandomStoryForSeasonValidates()
        {
            var options = new WeatherStoryRandomizerOptions
            {
                GenerationSeason = Season.Autumn,
                StorySeason = Season.Autumn,
                TriggerMode = WeatherTriggerMode.Time,
                Length = 3600
            };

            // Validate must not throw, and the last anchor's trigger must equal the requested
            // Length of 3600 seconds.
            WeatherStory story = new WeatherStoryRandomizer().Generate(options);

            story.Validate();
            Assert.Equal(Season.Autumn, story.Season);
            Assert.Equal(3600, story.Anchors.Last().TriggerValue);
        }

        [Fact]
        public void RandomStoriesKeepSnowToWinterAndThunderOutOfIt()
        {
            // Forty seeds cover many draws while staying reproducible; for each seed, one Random
            // generates the summer story and then the winter one.
            for (int seed = 0; seed < 40; seed++)
            {
                var randomizer = new WeatherStoryRandomizer(new Random(seed));
                var summer = randomizer.Generate(Options(Season.Summer, WeatherStoryCharacter.Extreme));
                var winter = randomizer.Generate(Options(Season.Winter, WeatherStoryCharacter.Extreme));

                Assert.DoesNotContain(summer.Anchors, a => a.WeatherProfile == WeatherProfileType.LightSnow || a.WeatherProfile == WeatherProfileType.HeavySnow);
                Assert.DoesNotContain(winter.Anchors, a => a.WeatherProfile == WeatherProfileType.Thunderstorm);
                // No profile runs more than twice in a row.
                for (int i = 2; i < winter.Anchors.Count; i++)
                    Assert.False(winter.Anchors[i].WeatherProfile == winter.Anchors[i - 1].WeatherProfile
                        && winter.Anchors[i].WeatherProfile == winter.Anchors[i - 2].WeatherProfile);
            }
        }

        [Fact]
        public void RandomizerRefusesAutoSeasonAndTooShortLength()
        {
            var randomizer = new WeatherStoryRandomizer();
            // Auto is not a concrete season and 599 seconds is too short; both are refused with
            // InvalidOperationException.
            Assert.Throws<InvalidOperationException>(() => randomizer.Generate(Options(Season.Auto, WeatherStoryCharacter.Calm)));
            var shortStory = Options(Season.Spring, WeatherStoryCharacter.Calm);
            shortStory.Length = 599;
            Assert.Throws<InvalidOperationException>(() => randomizer.Generate(shortStory));
        }

        [Fact]
        public void ZeusMovesFromFirstProfileTowardsNextAndChangesSegment()
        {
            ZeusController zeus = CreateZeus(new Random(7));
            // The anchors trigger at 0, 600 and 1200 seconds.
            var story = Story(Season.Summer, WeatherProfileType.Clear, WeatherProfileType.HeavyRain, WeatherProfileType.Clear);
            var segments = new List<WeatherStorySegmentChangedEventArgs>();
            zeus.SegmentChanged += (s, e) => segments.Add(e);

            // Prepare sets the starting state from the first anchor, Clear: cloudiness between 0
            // and 0.05 and no precipitation.
            zeus.Prepare(story);
            double startCloud = zeus.CurrentWeatherState.Cloudiness;
            Assert.InRange(startCloud, 0.0, 0.05);
            Assert.Equal(0.0, zeus.CurrentWeatherState.Precipitation);

            // Worked timeline: 300 s is halfway to HeavyRain at 600 s, and cloud has already
            // risen; at 599 s cloud is higher still and rain has begun.
            double halfwayCloud = zeus.Update(300, 0).Cloudiness;
            Assert.True(halfwayCloud > startCloud);
            WeatherState nearNext = zeus.Update(299, 0);
            Assert.True(nearNext.Cloudiness > halfwayCloud);
            Assert.True(nearNext.Precipitation > 0.0);

            // Two more seconds bring the clock to 601 s, past the second anchor. The second
            // segment-change event names anchor 1 as its start, and the final Clear anchor becomes
            // next.
            zeus.Update(2, 0);
            Assert.Equal(2, segments.Count);
            Assert.Same(story.Anchors[1], segments[1].FromAnchor);
            Assert.Same(story.Anchors[2], zeus.NextAnchor);
        }

        [Fact]
        public void ZeusHoldFreezesTheStoryUntilResumed()
        {
            ZeusController zeus = CreateZeus(new Random(3));
            zeus.Prepare(Story(Season.Spring, WeatherProfileType.Clear, WeatherProfileType.HeavyCloud));
            zeus.Update(100, 0);

            zeus.HoldWeather();
            zeus.Update(200, 0);
            // While held, Update does not advance the clock: 200 s later it still reads 100.
            Assert.Equal(100, zeus.ElapsedSeconds);

            zeus.ResumeWeather();
            // After resuming, 600 more seconds reach 700 s, past the last anchor at 600, so the
            // story is complete.
            zeus.Update(600, 0);
            Assert.True(zeus.IsCompleted);
        }

        [Fact]
        public void ZeusRefusesStoriesItCannotPlay()
        {
            ZeusController zeus = CreateZeus(new Random(1));
            // Update before any Prepare is refused.
            Assert.Throws<InvalidOperationException>(() => zeus.Update(1, 0));
            var broken = Story(Season.Summer, WeatherProfileType.Clear, WeatherProfileType.LightCloud);
            // The second trigger now equals the first anchor's 0, so the triggers no longer rise
            // and Prepare refuses the story.
            broken.Anchors[1].TriggerValue = 0;
            Assert.Throws<InvalidOperationException>(() => zeus.Prepare(broken));
        }

        [Fact]
        public void PresetStoryIsBuiltForDuration()
        {
            var preset = new WeatherStoryPresetCatalog().GetPreset("scattered-showers");

            // 75 minutes take the pattern that starts at 60 minutes: eight steps spread evenly.
            WeatherStory story = new WeatherStoryPresetBuilder().Build(preset, TimeSpan.FromMinutes(75));

            story.Validate();
            Assert.Equal(8, story.Anchors.Count);
            Assert.Equal(0, story.Anchors[0].TriggerValue);
            // 75 minutes is 4500 s, and eight anchors give seven equal gaps of 4500/7, about
            // 642.857 s, compared to six decimal places.
            Assert.Equal(4500 / 7.0, story.Anchors[1].TriggerValue, 6);
            Assert.Equal(4500, story.Anchors.Last().TriggerValue);
            // A 20-minute duration is outside what this preset accepts, so Build throws.
            Assert.Throws<ArgumentOutOfRangeException>(() => new WeatherStoryPresetBuilder().Build(preset, TimeSpan.FromMinutes(20)));
        }

        /// <summary>
        /// Time-triggered options for a 7200-second story, with the same season for generation and
        /// for the story.
        /// </summary>
        private static WeatherStoryRandomizerOptions Options(Season season, WeatherStoryCharacter character)
        {
            return new WeatherStoryRandomizerOptions
            {
                GenerationSeason = season,
                StorySeason = season,
                Character = character,
                TriggerMode = WeatherTriggerMode.Time,
                Length = 7200
            };
        }

        /// <summary>
        /// Anchor i gets sequence i and trigger i × 600, so three profiles trigger at 0, 600 and
        /// 1200 seconds.
        /// </summary>
        private static WeatherStory Story(Season season, params WeatherProfileType[] profiles)
        {
            var story = new WeatherStory { Season = season, TriggerMode = WeatherTriggerMode.Time };
            for (int i = 0; i < profiles.Length; i++)
                story.Anchors.Add(new WeatherAnchor { Sequence = i, TriggerMode = WeatherTriggerMode.Time, TriggerValue = i * 600, WeatherProfile = profiles[i] });
            return story;
        }

        /// <summary>
        /// Wired as the main window wires Zeus: one profile catalog and one Random shared by all parts.
        /// </summary>
        private static ZeusController CreateZeus(Random random)
        {
            // The profile catalog is used by both resolvers; the Random goes to those two and to
            // the transition generator.
            var profileCatalog = new WeatherProfileCatalog();
            var weatherPlayer = new WeatherTransitionPlayer(
                new WeatherProfileResolver(profileCatalog, random),
                new WeatherStateInterpolator(),
                new WetnessLifecycle(),
                new GroundSnowLifecycle());
            return new ZeusController(
                new WeatherStoryPlayer(),
                new WeatherTransitionGenerator(new WeatherTransitionCatalog(), random),
                weatherPlayer,
                new WeatherInitialStateResolver(profileCatalog, random));
        }
    }
}
