using System;
using System.Collections.Generic;

namespace TSWData.Classes
{
    /// <summary>
    /// Cache submitted values for individual DTG applicaiton API endpoints, avoid re-sending values that are close enough to what was recently sent.
    /// </summary>
    public sealed class PatchCache
    {
        private readonly Dictionary<string, double> _values = new Dictionary<string, double>();

        /// <summary>
        /// Returns true if this is the first time the key has been patched or if the last patch that was sent was not similar enough to the new one.
        /// Also returns true if the provided value is 0 and the last sent value was not.
        /// </summary>
        public bool ShouldPatch(string key, double value, double tolerance)
        {
            Validate(key, value);
            // Rejects NaN, infinite or negative tolerance, so the comparison below is always
            // meaningful.
            if (double.IsNaN(tolerance) || double.IsInfinity(tolerance) || tolerance < 0)
                throw new ArgumentOutOfRangeException(nameof(tolerance));
            if (!_values.TryGetValue(key, out double last))
                return true;
            // Moving to exactly zero is always sent, even when the change is within tolerance. For
            // example, going from 0.005 to 0 with a tolerance of 0.01 still patches.
            if (value == 0 && last != 0)
                return true;
            return Math.Abs(value - last) > tolerance;
        }

        /// <summary>
        /// Implements the caching of sent values.
        /// </summary>
        public void Set(string key, double value)
        {
            Validate(key, value);
            // Overwrites any earlier value for the key, so the last successful send wins.
            _values[key] = value;
        }

        /// <summary>
        /// Completely removes the cache, ensuring that the next request will result in a patch.
        /// </summary>
        public void Clear() => _values.Clear();

        /// <summary>
        /// Checks that the key is present and the value is a finite number.
        /// </summary>
        private static void Validate(string key, double value)
        {
            if (string.IsNullOrEmpty(key))
                throw new ArgumentException("A key is required.", nameof(key));
            if (double.IsNaN(value) || double.IsInfinity(value))
                throw new ArgumentOutOfRangeException(nameof(value));
        }
    }
}
