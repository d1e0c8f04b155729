/*
 * Event data reporting progress as a position out of a total count.
 */
using System;

namespace ThirdRailsCore.Events
{
    public class ProgressEventArgs : EventArgs
    {
        public int Position { get; set; }
        public int Total { get; set; }
    }
}
