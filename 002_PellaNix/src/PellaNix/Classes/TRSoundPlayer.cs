using System;
using WMPLib;

namespace PellaNix.Classes
{
    public class TRSoundPlayer
    {
        public event EventHandler OnPlayerStopped;
        private void WmPlayer_PlayStateChange(int NewState)
        {
            // State 1 is treated as stopped; other play states are ignored.
            if (NewState == 1)
            {
                OnPlayerStopped?.Invoke(this, EventArgs.Empty);
            }
        }
    }
}
