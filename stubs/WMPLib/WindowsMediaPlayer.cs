// Stand-in for the Windows Media Player interop assembly (WMPLib, type library 6bf52a50-394a-11d3-b153-00c04f79faa6).
// It plays no sound: play() checks that the file at URL exists and reports the play states through PlayStateChange
// as the player would, Transitioning, Playing, MediaEnded and Stopped for a file, Transitioning and Ready for a
// missing one. The delegate is the type library's; PellaNix's [TypeIdentifier] copy names this one.
using System.IO;
using System.Runtime.InteropServices;
using System.Threading.Tasks;

[assembly: ImportedFromTypeLib("WMPLib")]
[assembly: Guid("6bf52a50-394a-11d3-b153-00c04f79faa6")]

namespace WMPLib
{
    public delegate void _WMPOCXEvents_PlayStateChangeEventHandler(int NewState);

    public interface IWMPControls
    {
        void play();
    }

    public class WindowsMediaPlayer : IWMPControls
    {
        private const int Stopped = 1, Playing = 3, MediaEnded = 8, Transitioning = 9, Ready = 10;

        public event _WMPOCXEvents_PlayStateChangeEventHandler PlayStateChange;

        public string URL { get; set; }

        public IWMPControls controls => this;

        /// <summary>
        /// The states follow on a pool thread, after play() has returned.
        /// </summary>
        void IWMPControls.play()
        {
            string url = URL;
            Task.Run(() =>
            {
                var states = File.Exists(url)
                    ? new[] { Transitioning, Playing, MediaEnded, Transitioning, Stopped }
                    : new[] { Transitioning, Ready };
                foreach (int state in states)
                    PlayStateChange?.Invoke(state);
            });
        }
    }
}
