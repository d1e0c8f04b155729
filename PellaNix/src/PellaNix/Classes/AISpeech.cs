/*
 * Speaks text through the Azure Speech SDK. The constructor builds one synthesizer from a
 * subscription key and region. Initialize stores the voice and volume, and Speak wraps the text in
 * SSML with those values. The synthesizer's completion event is passed to the base class so
 * listeners get OnSpeakCompleted.
 */
using Microsoft.CognitiveServices.Speech;
using System.Collections.Generic;
using System.Xml.Linq;

namespace PellaNix.Classes
{
    public class AISpeech : BaseSpeech
    {
        private readonly SpeechSynthesizer _speechSynthesizer;
        public AISpeech() : this(null, null)
        {
        }
        private readonly string VELSAVIKKEY = "YOUR_AZURE_SPEECH_KEY";
        private readonly string VELSAVIKLOCATION = "westeurope";
        private string _azureKey;
        private string _azureLocation;
        /// <summary>
        /// A null or empty key or location falls back to the matching field default; field
        /// initializers have already run, so both are set before GetSpeechConfig builds the config.
        /// </summary>
        public AISpeech(string key, string location) : base()
        {
            _azureKey = string.IsNullOrEmpty(key) ? VELSAVIKKEY : key;
            _azureLocation = string.IsNullOrEmpty(location) ? VELSAVIKLOCATION : location;
            _speechSynthesizer = new SpeechSynthesizer(GetSpeechConfig());
            _speechSynthesizer.SynthesisCompleted += _speechSynthesizer_SynthesisCompleted;
        }

        private void _speechSynthesizer_SynthesisCompleted(object sender, SpeechSynthesisEventArgs e)
        {
            DoOnSpeakCompleted();
        }

        private SpeechConfig GetSpeechConfig()
        {
            return SpeechConfig.FromSubscription(_azureKey, _azureLocation);
        }

        public List<TRVoice> GetInstalledVoices()
        {
            List<TRVoice> trVoices = new List<TRVoice>();
            // Blocks on the async voice list; each voice becomes a TRVoice with its short name as
            // both name and description, flagged as an AI voice.
            var voices = _speechSynthesizer.GetVoicesAsync().Result.Voices;

            foreach (var voice in voices)
            {
                trVoices.Add(new TRVoice(voice.ShortName, voice.Locale, voice.ShortName, true));
            }

            return trVoices;
        }

        private string Voice { get; set; }
        private int Volume { get; set; }

        public override void Initialize(int volume, string voice)
        {
            Voice = voice;
            Volume = volume;
        }
        public override async void Speak(string text)
        {
            // Waits for any current speech to stop so the new text replaces it rather than
            // overlapping it.
            _speechSynthesizer.StopSpeakingAsync().Wait();
            // Escapes XML characters so the text cannot break the SSML markup, e.g. "A & B"
            // becomes "A &amp; B".
            text = new XText(text).ToString();
            var ssml = $@"<speak version=""1.0"" xmlns=""http://www.w3.org/2001/10/synthesis"" xml:lang=""en-US""><voice name=""{Voice}"" effect=""eq_car""><prosody volume=""{Volume}"">{text}</prosody></voice></speak>";
            await _speechSynthesizer.SpeakSsmlAsync(ssml);
        }

        protected override void DisposeSpeech()
        {
            _ = _speechSynthesizer.StopSpeakingAsync();

            _speechSynthesizer.Dispose();
        }
    }
}
