using System;

namespace ThirdRailsCore.Extension
{
    public enum TimeSpanRoundingType
    {
        Seconds
    }

    public static class TimeSpanExtensions
    {
        /// <summary>
        /// Rounds to whole units of the rounding type, for example 30630.6 s to 30631 s.
        /// </summary>
        public static TimeSpan Round(this TimeSpan timeSpan, TimeSpanRoundingType roundingType, MidpointRounding midpointRounding)
        {
            switch (roundingType)
            {
                case TimeSpanRoundingType.Seconds:
                    return TimeSpan.FromSeconds(Math.Round(timeSpan.TotalSeconds, midpointRounding));
                default:
                    return timeSpan;
            }
        }
    }
}
