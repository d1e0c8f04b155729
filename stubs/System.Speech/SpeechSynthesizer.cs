// Stand-in for System.Speech.Synthesis.SpeechSynthesizer (Windows speech synthesis). There is no speech engine
// here: the installed voices are console voices for the program's announcement languages, and speaking writes
// the text to standard output, so a run shows what was said. Completion and cancelling work as the code expects.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace System.Speech.Synthesis
{
    public class SpeechSynthesizer : IDisposable
    {
        private static readonly string[] VoiceCultures = { "en-US", "en-GB", "de-DE", "nl-NL" };
        private readonly ReadOnlyCollection<InstalledVoice> _voices;
        private readonly object _queueLock = new object();
        private Task _queue = Task.FromResult(0);
        private int _generation;
        private VoiceInfo _voice;

        public SpeechSynthesizer()
        {
            _voices = VoiceCultures
                .Select(n => new InstalledVoice(new VoiceInfo(CultureInfo.GetCultureInfo(n))))
                .ToList().AsReadOnly();
            _voice = _voices[0].VoiceInfo;
        }

        public event EventHandler<SpeakCompletedEventArgs> SpeakCompleted;

        /// <summary>
        /// Rate and Volume are only stored and accept any value here. System.Speech applies them to
        /// speech and throws ArgumentOutOfRangeException outside -10 to 10 and 0 to 100.
        /// </summary>
        public int Rate { get; set; }
        public int Volume { get; set; } = 100;

        public ReadOnlyCollection<InstalledVoice> GetInstalledVoices()
        {
            return _voices;
        }

        public void SelectVoice(string name)
        {
            var voice = _voices.FirstOrDefault(n => n.Enabled && n.VoiceInfo.Name == name);
            if (voice == null)
                throw new ArgumentException("Cannot set voice. No matching voice is installed or the voice was disabled.", nameof(name));
            _voice = voice.VoiceInfo;
        }

        /// <summary>
        /// Does nothing in this stub, unlike System.Speech, which sends speech to the default audio
        /// device.
        /// </summary>
        public void SetOutputToDefaultAudioDevice()
        {
        }

        /// <summary>
        /// Queues the text; it is spoken after what is queued before it, and SpeakCompleted follows on the
        /// caller's synchronization context.
        /// </summary>
        public void SpeakAsync(string textToSpeak)
        {
            var operation = AsyncOperationManager.CreateOperation(null);
            lock (_queueLock)
            {
                int generation = _generation;
                _queue = _queue.ContinueWith(_ =>
                {
                    bool cancelled = generation != Volatile.Read(ref _generation);
                    if (!cancelled)
                        Console.WriteLine($"[{_voice.Name}] {textToSpeak}");
                    operation.PostOperationCompleted(e => SpeakCompleted?.Invoke(this, (SpeakCompletedEventArgs)e),
                        new SpeakCompletedEventArgs(cancelled));
                }, TaskScheduler.Default);
            }
        }

        public void SpeakAsyncCancelAll()
        {
            Interlocked.Increment(ref _generation);
        }

        /// <summary>
        /// The stub only cancels queued speech and stays usable. System.Speech releases the
        /// synthesizer, and later calls throw ObjectDisposedException.
        /// </summary>
        public void Dispose()
        {
            SpeakAsyncCancelAll();
        }
    }

    public class SpeakCompletedEventArgs : AsyncCompletedEventArgs
    {
        internal SpeakCompletedEventArgs(bool cancelled) : base(null, cancelled, null)
        {
        }
    }

    public class InstalledVoice
    {
        internal InstalledVoice(VoiceInfo voiceInfo)
        {
            VoiceInfo = voiceInfo;
        }

        public VoiceInfo VoiceInfo { get; }
        public bool Enabled { get; } = true;
    }

    public class VoiceInfo
    {
        internal VoiceInfo(CultureInfo culture)
        {
            Culture = culture;
            Name = "Console " + culture.EnglishName;
            Description = Name + ": writes what it speaks to standard output";
        }

        public string Name { get; }
        public CultureInfo Culture { get; }
        public string Description { get; }
    }
}
