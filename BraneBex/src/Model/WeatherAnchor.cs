/*
 * Describes one point in a weather story: its place in the story, the trigger value that starts
 * it, its profile and fog, and optional coordinates.
 */
using System.Runtime.Serialization;

namespace BraneBex.Model
{
    public class WeatherAnchor
    {
        public int Sequence { get; set; }

        public WeatherTriggerMode TriggerMode { get; set; }

        public double TriggerValue { get; set; }

        public WeatherProfileType WeatherProfile { get; set; }

        /// <summary>
        /// Runs before stored values are read, so a serialized anchor without a FogMode comes back
        /// as Subtle, while anchors built in code start at None.
        /// </summary>
        [OnDeserializing]
        private void InitializeLegacyFogMode(StreamingContext context)
        {
            FogMode = FogMode.Subtle;
        }

        public FogMode FogMode { get; set; } = FogMode.None;

        public double? Latitude { get; set; }

        public double? Longitude { get; set; }
    }
}
