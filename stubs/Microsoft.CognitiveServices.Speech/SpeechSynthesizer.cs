// Stand-in for the Azure Speech SDK (Microsoft.CognitiveServices.Speech) and its cloud text-to-speech service.
// No service is reached: the voice list holds one voice per announcement language, and synthesizing SSML writes
// the voice and the spoken text to standard output, then reports the synthesis as completed.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Xml.Linq;

namespace Microsoft.CognitiveServices.Speech
{
    public class SpeechConfig
    {
        public static SpeechConfig FromSubscription(string subscriptionKey, string region)
        {
            return new SpeechConfig();
        }
    }

    public class SpeechSynthesizer : IDisposable
    {
        private static readonly string[] VoiceLocales = { "en-US", "en-GB", "de-DE", "nl-NL" };
        public SpeechSynthesizer(SpeechConfig speechConfig)
        {
        }

        public event EventHandler<SpeechSynthesisEventArgs> SynthesisCompleted;

        public Task<SynthesisVoicesResult> GetVoicesAsync()
        {
            var voices = VoiceLocales.Select(n => new VoiceInfo(n + "-ConsoleNeural", n)).ToList();
            return Task.FromResult(new SynthesisVoicesResult(voices));
        }

        /// <summary>
        /// Speaks the SSML: the text inside it is written to standard output under the voice it names.
        /// </summary>
        public Task SpeakSsmlAsync(string ssml)
        {
            var speak = XElement.Parse(ssml);
            var voice = speak.Descendants().FirstOrDefault(n => n.Name.LocalName == "voice");
            Console.WriteLine($"[{(string)voice?.Attribute("name")}] {speak.Value}");
            SynthesisCompleted?.Invoke(this, new SpeechSynthesisEventArgs());
            return Task.FromResult(0);
        }

        public Task StopSpeakingAsync()
        {
            return Task.FromResult(0);
        }

        public void Dispose()
        {
        }
    }

    public class SpeechSynthesisEventArgs : EventArgs
    {
    }

    public class SynthesisVoicesResult
    {
        internal SynthesisVoicesResult(IReadOnlyList<VoiceInfo> voices)
        {
            Voices = voices;
        }

        public IReadOnlyList<VoiceInfo> Voices { get; }
    }

    public class VoiceInfo
    {
        internal VoiceInfo(string shortName, string locale)
        {
            ShortName = shortName;
            Locale = locale;
        }

        public string ShortName { get; }
        public string Locale { get; }
    }
}
