/*
 * Groups an ordered list of anchors with a season and a single trigger mode, and checks that the
 * anchors form a usable timeline. Validate throws InvalidOperationException at the first rule
 * broken and returns nothing on success; it never sorts or repairs the list.
 */
using System;
using System.Collections.Generic;

namespace BraneBex.Model
{
    public sealed class WeatherStory
    {
        public Season Season { get; set; }

        public WeatherTriggerMode TriggerMode { get; set; }

        public IList<WeatherAnchor> Anchors { get; set; } = new List<WeatherAnchor>();

        /// <summary>
        /// Requires at least two non-null anchors, each with the story's TriggerMode, a Sequence
        /// equal to its list index, and a finite TriggerValue, starting at zero and rising
        /// strictly. E.g. values 0, 600, 1800 pass, but 0, 600, 600 fail at index 2.
        /// </summary>
        public void Validate()
        {
            if (Anchors == null)
            {
                throw new InvalidOperationException("Story anchors must not be null.");
            }

            if (Anchors.Count < 2)
            {
                throw new InvalidOperationException("A story must contain at least two anchors.");
            }

            for (var index = 0; index < Anchors.Count; index++)
            {
                var anchor = Anchors[index];
                if (anchor == null)
                {
                    throw new InvalidOperationException($"Anchor at index {index} must not be null.");
                }

                if (anchor.TriggerMode != TriggerMode)
                {
                    throw new InvalidOperationException($"Anchor {index} TriggerMode must match the story TriggerMode.");
                }

                if (anchor.Sequence != index)
                {
                    throw new InvalidOperationException($"Anchor at index {index} must have Sequence {index}.");
                }

                if (double.IsNaN(anchor.TriggerValue) || double.IsInfinity(anchor.TriggerValue))
                {
                    throw new InvalidOperationException($"Anchor {index} TriggerValue must be finite.");
                }

                if (index == 0 && anchor.TriggerValue != 0)
                {
                    throw new InvalidOperationException("The first anchor TriggerValue must be zero.");
                }

                // Reading the previous anchor is fine here because the earlier pass of the loop
                // already rejected a null at index - 1.
                if (index > 0 && anchor.TriggerValue <= Anchors[index - 1].TriggerValue)
                {
                    throw new InvalidOperationException($"Anchor {index} TriggerValue must be strictly greater than the previous anchor's TriggerValue.");
                }
            }
        }
    }
}
