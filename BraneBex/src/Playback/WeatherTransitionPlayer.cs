/*
 * Prepare bakes one state per transition step. The first is the initial state, and each later one
 * is resolved from its step's profile against the previous baked state, then has wetness and
 * ground snow advanced over that step's share of the duration. Sampling finds the baked pair
 * around a progress value, interpolates between them, and recomputes wetness along the path.
 * Precipitation is then scaled by a gate based on cloudiness. The hold methods instead advance the
 * surfaces from a live state towards a target, and Update publishes only changed states. Prepare
 * must run before any other member.
 */
using System;
using System.Linq;
using BraneBex.Interpolation;
using BraneBex.Lifecycle;
using BraneBex.Model;
using BraneBex.Profiles;
using BraneBex.Transitions;

namespace BraneBex.Playback
{
    /// <summary>
    /// Plays a generated transition over elapsed time.
    /// </summary>
    public sealed class WeatherTransitionPlayer
    {
        /// <summary>
        /// Cloudiness at or below 0.4 suppresses precipitation entirely, cloudiness at or above 0.6
        /// passes it in full, and values between scale it linearly.
        /// </summary>
        private const double PrecipitationCloudStart = 0.4;
        private const double PrecipitationCloudFull = 0.6;
        private readonly WeatherProfileResolver _resolver;
        private readonly WeatherStateInterpolator _interpolator;
        private readonly WetnessLifecycle _wetnessLifecycle;
        private readonly GroundSnowLifecycle _groundSnowLifecycle;
        private double _duration;
        /// <summary>
        /// Step positions and baked states are parallel arrays: entry i of one belongs to entry i
        /// of the other.
        /// </summary>
        private double[] _positions;
        private WeatherState[] _states;
        /// <summary>
        /// Last state raised by Update; null forces the next Update to publish.
        /// </summary>
        private WeatherState _lastPublished;

        /// <summary>
        /// Initialises the player and its resolution pipeline.
        /// </summary>
        public WeatherTransitionPlayer(
            WeatherProfileResolver resolver,
            WeatherStateInterpolator interpolator,
            WetnessLifecycle wetnessLifecycle,
            GroundSnowLifecycle groundSnowLifecycle)
        {
            _resolver = resolver ?? throw new ArgumentNullException(nameof(resolver));
            _interpolator = interpolator ?? throw new ArgumentNullException(nameof(interpolator));
            _wetnessLifecycle = wetnessLifecycle ?? throw new ArgumentNullException(nameof(wetnessLifecycle));
            _groundSnowLifecycle = groundSnowLifecycle ?? throw new ArgumentNullException(nameof(groundSnowLifecycle));
        }

        /// <summary>
        /// Raised when playback publishes a changed state.
        /// </summary>
        public event EventHandler<WeatherState> WeatherStateChanged;

        /// <summary>
        /// Returns the most recently prepared segment's complete baked target state, including waypoint wetness snapshots and lifecycle-adjusted surfaces.
        /// </summary>
        internal WeatherState GetFinalTargetState()
        {
            // Returns the last baked state without the precipitation gate; the controller
            // overwrites surface fields on the returned state.
            return Copy(_states[_states.Length - 1]);
        }

        /// <summary>
        /// Prepares playback from a resolved initial state and transition steps.
        /// </summary>
        public void Prepare(Season season, WeatherTransition transition, WeatherState initialState)
        {
            if (transition == null) throw new ArgumentNullException(nameof(transition));
            if (initialState == null) throw new ArgumentNullException(nameof(initialState));
            if (double.IsNaN(transition.DurationSeconds) || double.IsInfinity(transition.DurationSeconds)
                || transition.DurationSeconds <= 0.0) throw new ArgumentException("Transition duration must be finite and positive.", nameof(transition));
            if (transition.Steps == null || transition.Steps.Count < 2) throw new ArgumentException("Transition requires at least two steps.", nameof(transition));

            double[] positions = new double[transition.Steps.Count];
            for (int i = 0; i < positions.Length; i++)
            {
                WeatherTransitionStep step = transition.Steps[i];
                // Each step must be non-null and lie in 0..1, and positions must rise strictly, so
                // no segment between two steps has zero width.
                if (step == null || double.IsNaN(step.Position) || step.Position < 0.0 || step.Position > 1.0 || (i > 0 && step.Position <= positions[i - 1]))
                    throw new ArgumentException("Step positions must be within [0, 1] and strictly increasing; steps cannot be null.", nameof(transition));
                positions[i] = step.Position;
            }
            // Fixed endpoints make progress 0 and progress 1 map exactly to the first and last
            // baked states.
            if (positions[0] != 0.0 || positions[positions.Length - 1] != 1.0)
                throw new ArgumentException("First and last step positions must be 0 and 1.", nameof(transition));

            WeatherState[] states = new WeatherState[positions.Length];
            states[0] = Copy(initialState);
            for (int i = 1; i < states.Length; i++)
            {
                // Resolving against the previous baked state lets a profile that omits a range
                // inherit the value from the step before it.
                WeatherState eventual = _resolver.Resolve(season, transition.Steps[i].WeatherProfile, states[i - 1]);
                // For example, a 600 s transition with steps at 0.25 and 0.75 gives a 300 s
                // segment.
                double segmentDuration = transition.DurationSeconds * (positions[i] - positions[i - 1]);
                // Progress 1 runs the wetness tracking across the whole segment, splitting it
                // where the precipitation gate changes.
                WeatherState directionalTarget = ApplyWetness(states[i - 1], eventual, segmentDuration, 1.0);
                // Ground snow is applied after wetness and copies the wetness from its target, so
                // the result carries both tracked surfaces.
                states[i] = _groundSnowLifecycle.Apply(states[i - 1], directionalTarget, segmentDuration);
            }

            // The fields are assigned only after every step has been baked, so a Prepare that
            // throws leaves the previous transition playable.
            _duration = transition.DurationSeconds;
            _positions = positions;
            _states = states;
            // Clearing this means the first Update after a Prepare always publishes.
            _lastPublished = null;
        }

        /// <summary>
        /// Applies autonomous surface hold tracking to the current segment's terminal target.
        /// </summary>
        public WeatherState AdvanceTerminalHold(WeatherState current, double deltaSeconds)
        {
            if (_states == null)
            {
                throw new InvalidOperationException("Prepare a transition before playback.");
            }

            if (current == null)
            {
                throw new ArgumentNullException(nameof(current));
            }

            // The terminal target is the last baked state with the cloud gate applied to its
            // precipitation.
            WeatherState target = ApplyPrecipitationGate(Copy(_states[_states.Length - 1]));
            return AdvanceHold(current, target, deltaSeconds);
        }

        /// <summary>Advances surface tracking from the current state towards a held target.</summary>
        internal WeatherState AdvanceHold(
            WeatherState current,
            WeatherState target,
            double deltaSeconds)
        {
            // Wetness runs first. Ground snow then starts from the same current state and copies
            // the wetness result from its target, so both surfaces advance by the same delta. A
            // negative or non-finite delta throws from the lifecycles.
            WeatherState heldTarget = _wetnessLifecycle.Apply(current, target, deltaSeconds);
            return _groundSnowLifecycle.Apply(current, heldTarget, deltaSeconds);
        }

        /// <summary>
        /// Resolves the complete weather state for an elapsed time, clamping to the prepared duration.
        /// </summary>
        public WeatherState GetStateAt(double elapsedSeconds)
        {
            if (_states == null)
            {
                throw new InvalidOperationException("Prepare a transition before playback.");
            }

            if (double.IsNaN(elapsedSeconds))
            {
                throw new ArgumentOutOfRangeException(nameof(elapsedSeconds), "Elapsed time cannot be NaN.");
            }

            // Negative times, including negative infinity, clamp to the start, and times at or
            // past the duration clamp to the end.
            if (elapsedSeconds <= 0.0)
            {
                return GetStateAtProgress(0.0);
            }

            if (elapsedSeconds >= _duration)
            {
                return GetStateAtProgress(1.0);
            }

            // For example, 150 s into a 600 s transition gives progress 0.25.
            return GetStateAtProgress(elapsedSeconds / _duration);
        }

        /// <summary>
        /// Resolves the generated transition state for an authored progress value within the prepared segment and applies path-dependent terminal precipitation.
        /// </summary>
        public WeatherState GetStateAtProgress(double progress)
        {
            if (_states == null)
            {
                throw new InvalidOperationException("Prepare a transition before playback.");
            }

            if (double.IsNaN(progress) || double.IsInfinity(progress))
            {
                throw new ArgumentOutOfRangeException(nameof(progress), "Progress must be finite.");
            }

            // At the ends the baked states are returned gated, without any wetness recomputation.
            if (progress <= 0.0)
            {
                return ApplyPrecipitationGate(Copy(_states[0]));
            }

            if (progress >= 1.0)
            {
                return ApplyPrecipitationGate(Copy(_states[_states.Length - 1]));
            }

            // Uses the first step position at or above the progress value. For example, with
            // positions 0, 0.5 and 1 and progress 0.75, this gives i = 2 and a local progress of
            // 0.5.
            for (int i = 1; i < _positions.Length; i++)
            {
                if (progress <= _positions[i])
                {
                    double local = (progress - _positions[i - 1]) / (_positions[i] - _positions[i - 1]);
                    WeatherState result = _interpolator.Interpolate(_states[i - 1], _states[i], local);
                    // Interpolated wetness is replaced by wetness tracked from the segment start
                    // up to the local progress, so it follows the accumulated curve rather than a
                    // straight line between baked values.
                    result.Wetness = ApplyWetness(
                        _states[i - 1],
                        _states[i],
                        _duration * (_positions[i] - _positions[i - 1]),
                        local).Wetness;
                    return ApplyPrecipitationGate(result);
                }
            }

            return ApplyPrecipitationGate(Copy(_states[_states.Length - 1]));
        }

        /// <summary>
        /// Changes the given state in place and returns it. For example, cloudiness 0.5 halves
        /// precipitation.
        /// </summary>
        private static WeatherState ApplyPrecipitationGate(WeatherState state)
        {
            double gate = Math.Max(
                0.0,
                Math.Min(
                    1.0,
                    (state.Cloudiness - PrecipitationCloudStart)
                    / (PrecipitationCloudFull - PrecipitationCloudStart)));

            state.Precipitation *= gate;

            return state;
        }

        /// <summary>
        /// Tracks wetness from a state towards another up to the given progress. The range is split
        /// where straight-line cloudiness crosses 0.4 and 0.6, because the gated precipitation
        /// bends at those points. Each piece uses the Simpson average (start + 4 × middle + end) /
        /// 6 of the gated precipitation, and wetness is carried from one piece to the next.
        /// </summary>
        private WeatherState ApplyWetness(WeatherState from, WeatherState to, double duration, double progress)
        {
            WeatherState tracked = Copy(from);
            double span = to.Cloudiness - from.Cloudiness;
            // These are the fractions at which straight-line cloudiness reaches 0.4 and 0.6. For
            // example, cloudiness moving from 0.2 to 1.0 gives a = 0.25 and b = 0.5. With flat
            // cloudiness both fractions become -1, so there are no splits.
            double a = span == 0.0 ? -1.0 : (PrecipitationCloudStart - from.Cloudiness) / span;
            double b = span == 0.0 ? -1.0 : (PrecipitationCloudFull - from.Cloudiness) / span;
            // Falling cloudiness produces a > b, so the two fractions are sorted first.
            double first = Math.Min(a, b), second = Math.Max(a, b);
            double previous = 0.0;
            // Crossings outside the open range between 0 and progress become 0, and the next check
            // then drops them. For example, with a = 0.25, b = 0.5 and progress 1, the pieces are
            // 0..0.25, 0.25..0.5 and 0.5..1.
            foreach (double threshold in new[] { first > 0.0 && first < progress ? first : 0.0, second > 0.0 && second < progress ? second : 0.0, progress })
            {
                if (threshold <= previous) continue;
                WeatherState start = ApplyPrecipitationGate(_interpolator.Interpolate(from, to, previous));
                WeatherState end = ApplyPrecipitationGate(_interpolator.Interpolate(from, to, threshold));
                WeatherState middle = ApplyPrecipitationGate(_interpolator.Interpolate(from, to, (previous + threshold) / 2.0));
                // Carries the wetness reached by the previous piece into this one.
                start.Wetness = tracked.Wetness;
                // Both endpoints get the same value because WetnessLifecycle averages the
                // endpoints, which makes the Simpson average the rate for the piece.
                start.Precipitation = end.Precipitation = (
                    start.Precipitation + 4.0 * middle.Precipitation + end.Precipitation) / 6.0;
                tracked = _wetnessLifecycle.Apply(start, end, duration * (threshold - previous));
                previous = threshold;
            }
            // Precipitation is reset to the ungated straight-line value, leaving the gate to the
            // sampling callers.
            tracked.Precipitation = from.Precipitation + ((to.Precipitation - from.Precipitation) * progress);
            return tracked;
        }

        /// <summary>
        /// Resolves and publishes the state for elapsed time, suppressing duplicate notifications.
        /// </summary>
        public void Update(double elapsedSeconds)
        {
            WeatherState state = GetStateAt(elapsedSeconds);
            // Compares all seven fields exactly, so even tiny numeric changes are published.
            if (_lastPublished != null && EqualValues(_lastPublished, state))
            {
                return;
            }

            // The stored copy is what later calls are compared against.
            _lastPublished = Copy(state);
            WeatherStateChanged?.Invoke(this, state);
        }

        private WeatherState Copy(WeatherState state)
        {
            // Makes a copy by interpolating a state with itself at zero progress.
            return _interpolator.Interpolate(state, state, 0.0);
        }

        private static bool EqualValues(WeatherState first, WeatherState second)
        {
            return first.Temperature == second.Temperature
                && first.Cloudiness == second.Cloudiness
                && first.Precipitation == second.Precipitation
                && first.Wetness == second.Wetness
                && first.GroundSnow == second.GroundSnow
                && first.PiledSnow == second.PiledSnow
                && first.FogDensity == second.FogDensity;
        }
    }
}
