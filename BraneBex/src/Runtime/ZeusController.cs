/*
 * Connects story playback to transition playback. The constructor subscribes to the story player's
 * segment event. On each segment change the controller generates a transition between the two
 * anchors' profiles and prepares it, starting from the previous segment's final baked state, or
 * from a freshly resolved initial state for the first segment. Update either samples the
 * transition at the story's progress, advances surfaces towards a frozen target while weather is
 * held, or advances surfaces towards the final target once the story has completed. Fog density is
 * overwritten after every step. Prepare must come before Update and HoldWeather.
 */
using System;
using System.Linq;
using BraneBex.Interpolation;
using BraneBex.Lifecycle;
using BraneBex.Model;
using BraneBex.Playback;
using BraneBex.Profiles;
using BraneBex.Transitions;

namespace BraneBex.Runtime
{
    /// <summary>
    /// Coordinates story selection, transition generation and concrete segment playback.
    /// </summary>
    public sealed class ZeusController
    {
        private readonly WeatherStoryPlayer _storyPlayer;
        private readonly WeatherTransitionGenerator _generator;
        private readonly WeatherTransitionPlayer _transitionPlayer;
        private readonly WeatherInitialStateResolver _initialResolver;
        /// <summary>
        /// False until the first segment is activated; while false, ActivateSegment treats the next
        /// segment as the first.
        /// </summary>
        private bool _hasSegment;
        private readonly FogLifecycle _fogLifecycle;
        private readonly FogProfileCatalog _fogCatalog;
        /// <summary>
        /// A non-null value means weather is held.
        /// </summary>
        private WeatherState _heldTarget;
        /// <summary>
        /// Set by ResumeWeather and cleared only by ResetHoldState. While set, surfaces evolve from
        /// the previous live state instead of snapping to sampled values, and the next segment
        /// starts from the live surfaces.
        /// </summary>
        private bool _continueSurfaces;
        /// <summary>
        /// Initialises the controller from independently testable components.
        /// </summary>
        public ZeusController(
            WeatherStoryPlayer storyPlayer,
            WeatherTransitionGenerator generator,
            WeatherTransitionPlayer transitionPlayer,
            WeatherInitialStateResolver initialResolver,
            FogLifecycle fogLifecycle = null,
            FogProfileCatalog fogCatalog = null)
        {
            _storyPlayer = storyPlayer ?? throw new ArgumentNullException(nameof(storyPlayer));
            _generator = generator ?? throw new ArgumentNullException(nameof(generator));
            _transitionPlayer = transitionPlayer ?? throw new ArgumentNullException(nameof(transitionPlayer));
            _initialResolver = initialResolver ?? throw new ArgumentNullException(nameof(initialResolver));
            _fogLifecycle = fogLifecycle ?? new FogLifecycle(new Random());
            _fogCatalog = fogCatalog ?? new FogProfileCatalog();
            // Subscribing here means any Prepare on the story player calls ActivateSegment
            // synchronously.
            _storyPlayer.SegmentChanged += ActivateSegment;
        }

        /// <summary>
        /// Raised when the active story segment changes.
        /// </summary>
        public event EventHandler<WeatherStorySegmentChangedEventArgs> SegmentChanged;

        /// <summary>
        /// Selected story.
        /// </summary>
        public WeatherStory Story => _storyPlayer.Story;

        /// <summary>
        /// Most recently published weather state.
        /// </summary>
        public WeatherState CurrentWeatherState { get; private set; }

        /// <summary>
        /// Anchor before the current segment.
        /// </summary>
        public WeatherAnchor CurrentAnchor => _storyPlayer.CurrentAnchor;

        /// <summary>
        /// Anchor after the current segment.
        /// </summary>
        public WeatherAnchor NextAnchor => _storyPlayer.NextAnchor;

        /// <summary>
        /// Progress through the current segment.
        /// </summary>
        public double SegmentProgress => _storyPlayer.SegmentProgress;

        /// <summary>
        /// Seconds elapsed in the selected story.
        /// </summary>
        public double ElapsedSeconds => _storyPlayer.ElapsedSeconds;

        /// <summary>
        /// Distance accumulated in the selected story.
        /// </summary>
        public double DistanceMeters => _storyPlayer.DistanceMeters;

        /// <summary>
        /// Whether the selected story has completed.
        /// </summary>
        public bool IsCompleted => _storyPlayer.IsCompleted;

        /// <summary>
        /// Whether the runtime has captured a transient weather hold.
        /// </summary>
        public bool IsWeatherHeld => _heldTarget != null;

        /// <summary>
        /// Freezes the current weather as the hold target.
        /// </summary>
        public void HoldWeather()
        {
            if (!_hasSegment)
            {
                throw new InvalidOperationException("Prepare a story before holding weather.");
            }

            if (IsWeatherHeld)
            {
                return;
            }

            // A new object is built field by field, so later replacements of CurrentWeatherState
            // do not alter the hold target.
            _heldTarget = new WeatherState
            {
                Temperature = CurrentWeatherState.Temperature,
                Cloudiness = CurrentWeatherState.Cloudiness,
                Precipitation = CurrentWeatherState.Precipitation,
                Wetness = CurrentWeatherState.Wetness,
                GroundSnow = CurrentWeatherState.GroundSnow,
                PiledSnow = CurrentWeatherState.PiledSnow,
                FogDensity = CurrentWeatherState.FogDensity
            };
        }

        /// <summary>
        /// Releases only the transient hold, continuing the Story's current segment.
        /// </summary>
        public void ResumeWeather()
        {
            if (!IsWeatherHeld)
            {
                return;
            }

            // Surfaces keep evolving from the held values rather than jumping back to the baked
            // curve.
            _continueSurfaces = true;
            _heldTarget = null;
        }

        /// <summary>
        /// Prepares a story and publishes its initial two-anchor segment.
        /// </summary>
        public void Prepare(WeatherStory story)
        {
            if (story == null)
            {
                throw new ArgumentNullException(nameof(story));
            }

            story.Validate();
            // Any hold or surface continuation from a previous story is dropped.
            ResetHoldState();

            // Resetting fog makes the new story's fog start from the bottom of its envelope.
            _fogLifecycle.Reset();
            WeatherState initialState = _initialResolver.Resolve(
                story.Season,
                story.Anchors[0].WeatherProfile);

            // Must be set before the story player's Prepare, because the segment event it raises
            // reaches ActivateSegment, which uses this value as the first segment's starting
            // state.
            CurrentWeatherState = initialState;
            // Cleared so that ActivateSegment uses the resolved initial state rather than a
            // previous story's final baked state.
            _hasSegment = false;
            _storyPlayer.Prepare(story);
            CurrentWeatherState = _transitionPlayer.GetStateAtProgress(0.0);
            // A zero delta computes the fog density for the new envelope without advancing fog
            // time.
            UpdateFog(0.0);
        }

        /// <summary>
        /// Clears the weather hold and surface continuation.
        /// </summary>
        public void ResetHoldState()
        {
            _heldTarget = null;
            _continueSurfaces = false;
        }

        /// <summary>
        /// Updates the selected story by its trigger unit and publishes the resulting state.
        /// </summary>
        public WeatherState Update(double deltaTimeSeconds, double deltaDistanceMeters)
        {
            if (!_hasSegment)
            {
                throw new InvalidOperationException("Prepare a story before updating the controller.");
            }

            // During a hold the story player is not advanced, so time and distance spent held do
            // not count towards the story. The deltas are validated here because the story
            // player's own checks are skipped.
            if (IsWeatherHeld)
            {
                if (double.IsNaN(deltaTimeSeconds) || double.IsInfinity(deltaTimeSeconds) || deltaTimeSeconds < 0.0)
                {
                    throw new ArgumentOutOfRangeException(nameof(deltaTimeSeconds));
                }

                if (double.IsNaN(deltaDistanceMeters) || double.IsInfinity(deltaDistanceMeters) || deltaDistanceMeters < 0.0)
                {
                    throw new ArgumentOutOfRangeException(nameof(deltaDistanceMeters));
                }

                CurrentWeatherState = _transitionPlayer.AdvanceHold(
                    CurrentWeatherState,
                    _heldTarget,
                    deltaTimeSeconds);
                UpdateFog(deltaTimeSeconds);
                return CurrentWeatherState;
            }

            // Captured before the update so that the update which completes the story still
            // samples progress 1 instead of using the terminal hold.
            bool wasCompleted = IsCompleted;
            WeatherState previousState = CurrentWeatherState;
            // May raise SegmentChanged, which rebuilds the transition before it is sampled below.
            _storyPlayer.Update(deltaTimeSeconds, deltaDistanceMeters);
            if (!wasCompleted)
            {
                CurrentWeatherState = _transitionPlayer.GetStateAtProgress(
                    IsCompleted ? 1.0 : SegmentProgress);

                // After a resume, wetness and ground snow advance from the previous state towards
                // the sampled state over the delta, while other fields come from the sample.
                if (_continueSurfaces)
                {
                    CurrentWeatherState = _transitionPlayer.AdvanceHold(
                        previousState,
                        CurrentWeatherState,
                        deltaTimeSeconds);
                }
            }
            else
            {
                // After completion the story is no longer sampled; surfaces keep tracking the
                // gated final baked state.
                CurrentWeatherState = _transitionPlayer.AdvanceTerminalHold(
                    CurrentWeatherState,
                    deltaTimeSeconds);
            }
            UpdateFog(deltaTimeSeconds);
            return CurrentWeatherState;
        }

        private void ActivateSegment(
            object sender,
            WeatherStorySegmentChangedEventArgs args)
        {
            // Later segments start from the previous transition's final baked state, so baked
            // values chain from one segment to the next.
            WeatherState initialState = _hasSegment
                ? _transitionPlayer.GetFinalTargetState()
                : CurrentWeatherState;

            // After a resume, the live surfaces replace the baked ones, so the new segment
            // continues from the values last shown.
            if (_hasSegment && _continueSurfaces)
            {
                initialState.Wetness = CurrentWeatherState.Wetness;
                initialState.GroundSnow = CurrentWeatherState.GroundSnow;
                initialState.PiledSnow = CurrentWeatherState.PiledSnow;
            }

            WeatherTransition transition = _generator.Generate(
                Story.Season,
                args.FromAnchor.WeatherProfile,
                args.ToAnchor.WeatherProfile);

            _transitionPlayer.Prepare(
                Story.Season,
                transition,
                initialState);

            // Set only after the transition is prepared, so a failure here leaves the controller
            // treating the next segment as the first.
            _hasSegment = true;
            CurrentWeatherState = _transitionPlayer.GetStateAtProgress(0.0);
            UpdateFog(0.0);
            // Forwarded last, so subscribers see the new segment's state and fog.
            SegmentChanged?.Invoke(this, args);
        }

        private void UpdateFog(double deltaSeconds)
        {
            // After completion NextAnchor is null, so the envelope stays at the final anchor's fog
            // mode.
            FogMode currentMode = CurrentAnchor.FogMode;
            FogMode nextMode = NextAnchor?.FogMode ?? currentMode;
            FogProfileDefinition current = currentMode == FogMode.None
                ? null
                : _fogCatalog.GetDefinition(Story.Season, currentMode);
            FogProfileDefinition next = nextMode == FogMode.None
                ? null
                : _fogCatalog.GetDefinition(Story.Season, nextMode);

            if ((current == null && currentMode != FogMode.None)
                || (next == null && nextMode != FogMode.None))
            {
                throw new InvalidOperationException(
                    "Fog requires a concrete season and a known FogMode.");
            }

            double currentMin = current?.MinDensity ?? 0.0;
            double currentMax = current?.MaxDensity ?? 0.0;
            // The envelope is interpolated linearly by segment progress, and a mode of None
            // contributes 0. For example, a current envelope of 0..0.2, a next envelope of
            // 0.1..0.3 and progress 0.5 give 0.05..0.25.
            double segmentMin = currentMin + (((next?.MinDensity ?? 0.0) - currentMin) * SegmentProgress);
            double segmentMax = currentMax + (((next?.MaxDensity ?? 0.0) - currentMax) * SegmentProgress);
            // Replaces any fog density produced by the profile resolvers. During a hold the
            // progress is frozen, so the envelope stays fixed while the fog keeps moving.
            CurrentWeatherState.FogDensity = _fogLifecycle.Update(segmentMin, segmentMax, deltaSeconds);
        }
    }
}
