/*
 * Produces a fog density inside a caller-supplied envelope by moving an internal 0..1 fraction in
 * a straight line towards a random target, then holding it, alternating for as long as Update is
 * called. A movement lasts 2 to 5 minutes and a hold lasts 1 to 6 minutes. The fraction and phase
 * timers persist between calls, while the envelope is re-read on every call and only scales the
 * fraction at output. Reset makes the next Update start a fresh movement from fraction 0.
 */
using System;

namespace BraneBex.Lifecycle
{
    /// <summary>
    /// Produces autonomous, restrained fog movement without tying it to precipitation.
    /// </summary>
    public sealed class FogLifecycle
    {
        /// <summary>
        /// Movement duration is drawn uniformly between 120 and 300 seconds.
        /// </summary>
        private const double MinimumMoveSeconds = 2.0 * 60.0;
        private const double MaximumMoveSeconds = 5.0 * 60.0;
        /// <summary>
        /// Hold duration is drawn uniformly between 60 and 360 seconds.
        /// </summary>
        private const double MinimumHoldSeconds = 60.0;
        private const double MaximumHoldSeconds = 6.0 * 60.0;
        /// <summary>
        /// When the envelope's maximum is at or below this value and its minimum is at or below
        /// 0.001, the envelope counts as subtle and targets are squared.
        /// </summary>
        private const double SubtleMaximumDensity = 0.008;

        private readonly Random _random;
        private bool _initialized;
        private bool _holding;
        /// <summary>
        /// Position within the envelope, where 0 maps to the minimum density and 1 to the maximum.
        /// </summary>
        private double _fraction;
        private double _fromFraction;
        private double _targetFraction;
        private double _phaseElapsed;
        private double _phaseDuration;

        public FogLifecycle(Random random)
        {
            _random = random ?? throw new ArgumentNullException(nameof(random));
        }

        /// <summary>
        /// Clears the current fog excursion, forcing the next update to select a new movement.
        /// </summary>
        public void Reset()
        {
            _initialized = false;
            _holding = false;
            // Zeroing the fraction means the next movement starts from the bottom of whatever
            // envelope is then supplied.
            _fraction = _fromFraction = _targetFraction = _phaseElapsed = _phaseDuration = 0.0;
        }

        public double Update(
            double minDensity,
            double maxDensity,
            double deltaSeconds)
        {
            // Any bad envelope bound is reported under the minDensity parameter name.
            if (!Finite(minDensity) || !Finite(maxDensity)
                || minDensity < 0.0 || maxDensity > 1.0 || minDensity > maxDensity)
            {
                throw new ArgumentOutOfRangeException(
                    nameof(minDensity),
                    "Fog envelope must be finite and ordered within 0..1.");
            }

            if (!Finite(deltaSeconds) || deltaSeconds < 0.0)
            {
                throw new ArgumentOutOfRangeException(nameof(deltaSeconds));
            }

            // The first movement is chosen lazily because the envelope is only known once Update
            // runs.
            if (!_initialized)
            {
                _initialized = true;
                StartMovement(minDensity, maxDensity);
            }

            double remaining = deltaSeconds;

            // Splits the delta across phase boundaries. For example, with 200 s of movement left
            // and a 250 s delta, 200 s finish the movement and the remaining 50 s go into the new
            // hold. A zero delta skips the loop and only rescales the current fraction.
            while (remaining > 0.0)
            {
                double step = Math.Min(
                    remaining,
                    _phaseDuration - _phaseElapsed);

                _phaseElapsed += step;
                remaining -= step;

                if (!_holding)
                {
                    // At the end of the phase the ratio is exactly 1, so the fraction lands on the
                    // target.
                    _fraction = _fromFraction
                        + (_targetFraction - _fromFraction)
                        * (_phaseElapsed / _phaseDuration);
                }

                if (_phaseElapsed >= _phaseDuration)
                {
                    if (_holding)
                    {
                        // A new movement starts from the fraction reached, so density never jumps.
                        StartMovement(minDensity, maxDensity);
                    }
                    else
                    {
                        _holding = true;
                        _phaseElapsed = 0.0;
                        _phaseDuration = MinimumHoldSeconds
                            + (_random.NextDouble() * (MaximumHoldSeconds - MinimumHoldSeconds));

                        // Keep the exact reached fraction during hold.
                    }
                }
            }

            // For example, an envelope of 0.1..0.3 with fraction 0.5 gives 0.2.
            return minDensity
                + ((maxDensity - minDensity)
                    * Math.Max(0.0, Math.Min(1.0, _fraction)));
        }

        private void StartMovement(
            double minDensity,
            double maxDensity)
        {
            _holding = false;
            _phaseElapsed = 0.0;
            _fromFraction = _fraction;

            double candidate = _random.NextDouble();

            // Squaring biases subtle fog towards its low end: a draw of 0.5 becomes a target of
            // 0.25.
            _targetFraction = minDensity <= 0.001 && maxDensity <= SubtleMaximumDensity
                ? candidate * candidate
                : candidate;

            _phaseDuration = MinimumMoveSeconds + (_random.NextDouble() * (MaximumMoveSeconds - MinimumMoveSeconds));
        }

        private static bool Finite(double value)
        {
            return !double.IsNaN(value) && !double.IsInfinity(value);
        }
    }
}
