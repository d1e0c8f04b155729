using System;
using System.Threading.Tasks;
using WMPLib;

namespace PellaNix.Classes
{
    public class TRSoundPlayer
    {
        private WindowsMediaPlayer _wmPlayer;
        private TaskCompletionSource<bool> _playback;
        private bool _started;

        public event EventHandler OnPlayerStopped;

        /// <summary>
        /// Plays an mp3/wav file and completes when playback stops: true once it has played, false
        /// when the player could not start it (it turns Ready without playing, or throws).
        /// </summary>
        public Task<bool> PlaySoundAsync(string filePath)
        {
            _playback = new TaskCompletionSource<bool>();
            _started = false;
            try
            {
                _wmPlayer = new WindowsMediaPlayer();
                _wmPlayer.PlayStateChange += WmPlayer_PlayStateChange;
                _wmPlayer.URL = filePath;
                _wmPlayer.controls.play();
            }
            catch (Exception)
            {
                _playback.TrySetResult(false);
            }
            return _playback.Task;
        }

        private void WmPlayer_PlayStateChange(int NewState)
        {
            // 3 = playing, 10 = ready (the file did not start).
            if (NewState == 3)
                _started = true;
            else if (NewState == 10 && !_started)
                _playback?.TrySetResult(false);
            // State 1 is treated as stopped; other play states are ignored.
            if (NewState == 1)
            {
                OnPlayerStopped?.Invoke(this, EventArgs.Empty);
                _playback?.TrySetResult(true);
            }
        }
    }
}
