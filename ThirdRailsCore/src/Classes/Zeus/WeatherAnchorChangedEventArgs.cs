using System;
using BraneBex.Model;

namespace ThirdRailsCore.Classes.Zeus
{
    /// <summary>
    /// The story and the index of the anchor it has just reached.
    /// </summary>
    public class WeatherAnchorChangedEventArgs : EventArgs
    {
        public int CurrentAnchorIndex { get; }

        public WeatherStory Story { get; }

        public WeatherAnchorChangedEventArgs(int currentAnchorIndex, WeatherStory story)
        {
            CurrentAnchorIndex = currentAnchorIndex;
            Story = story;
        }
    }
}
