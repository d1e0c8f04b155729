/*
 * Defines three log severities and an immutable log record with a timestamp, level, message and,
 * when given, the trigger mode and trigger value it belongs to.
 */
using System;

namespace BraneBex.Model
{
    public enum ZeusLogLevel
    {
        Info,
        Warning,
        Error
    }

    public sealed class ZeusLogEntry
    {
        public DateTime Timestamp { get; }

        public ZeusLogLevel Level { get; }

        public string Message { get; }

        public WeatherTriggerMode? TriggerMode { get; }

        public double? TriggerValue { get; }

        /// <summary>
        /// The trigger fields default to null, so an entry not tied to a story position can leave
        /// them out.
        /// </summary>
        public ZeusLogEntry(
            DateTime timestamp,
            ZeusLogLevel level,
            string message,
            WeatherTriggerMode? triggerMode = null,
            double? triggerValue = null)
        {
            Timestamp = timestamp;
            Level = level;
            Message = message;
            TriggerMode = triggerMode;
            TriggerValue = triggerValue;
        }
    }
}
