/*
 * Speaks text through the Windows System.Speech synthesizer on the default audio device. The
 * constructor creates one synthesizer and gives it a starting voice, rate and volume. Initialize,
 * Speak and the name lookups then reuse it, while the voice lists come from a separate short-lived
 * synthesizer. Its SpeakCompleted event is passed on as OnSpeakCompleted, and DisposeSpeech
 * cancels pending speech before disposing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Speech.Synthesis;
using ThirdRailsCore.Classes;

namespace PellaNix.Classes
{
    public class TTSSpeech : BaseSpeech
    {
        private readonly SpeechSynthesizer _speechSynthesizer;
        public TTSSpeech() : base()
        {
            _speechSynthesizer = new SpeechSynthesizer();
            _speechSynthesizer.SetOutputToDefaultAudioDevice();

            // Rate -2 is a little slower than normal on the -10 to 10 scale; the volume of 80
            // holds until Initialize sets another.
            _speechSynthesizer.Rate = -2;
            _speechSynthesizer.Volume = 80;
            // Picks the first installed voice so speech works before Initialize is called; with no
            // voices the synthesizer's own default stays.
            if (HasVoices())
            {
                VoiceInfo voice = _speechSynthesizer.GetInstalledVoices().First().VoiceInfo;
                SelectVoice(voice.Name);
            }
            _speechSynthesizer.SpeakCompleted += _speechSynthesizer_SpeakCompleted;
        }
        protected override void SelectVoice(string name)
        {
            try
            {
                // Any failure, such as an unknown or disabled name, is swallowed and the previous
                // voice stays selected.
                _speechSynthesizer.SelectVoice(name);
            }
            catch (Exception)
            {
            }

        }
        protected override bool HasVoices()
        {
            return _speechSynthesizer.GetInstalledVoices().Count > 0;
        }
        public override void Initialize(int volume, string voice)
        {
            _speechSynthesizer.Volume = volume;
            if (HasVoices())
            {
                // A null or empty name falls back to the first installed voice.
                if (string.IsNullOrEmpty(voice))
                    voice = _speechSynthesizer.GetInstalledVoices().First().VoiceInfo.Name;
                SelectVoice(voice);
            }

        }
        private void _speechSynthesizer_SpeakCompleted(object sender, SpeakCompletedEventArgs e)
        {
            DoOnSpeakCompleted();
        }

        public override List<string> GetInstalledVoicesAsString()
        {
            using (SpeechSynthesizer speech = new SpeechSynthesizer())
            {
                return speech.GetInstalledVoices()
                    .Where(n => n.Enabled)
                    .Select(n => n.VoiceInfo.Name).ToList();
            }
        }
        public override List<T> GetInstalledVoices<T>()
        {
            using (SpeechSynthesizer speech = new SpeechSynthesizer())
            {
                // Only enabled voices are kept; the as cast yields null unless T is
                // InstalledVoice.
                return speech.GetInstalledVoices()
                    .Where(n => n.Enabled).ToList() as List<T>;
            }
        }

        private string GetCountryCodeFromCulture(string name)
        {
            // Takes the part before the first hyphen, e.g. "de-DE" gives "de", which
            // GetVoiceLanguage upper-cases before comparing.
            var codes = name.Split('-');
            if (codes.Length > 0)
                return codes[0];
            return "EN";
        }

        public InstalledVoice GetInstalledVoiceByName(string voiceName)
        {
            return _speechSynthesizer.GetInstalledVoices().Where(n => n.VoiceInfo.Name == voiceName).FirstOrDefault();
        }

        public AnnouncementLanguage GetVoiceLanguage(string voiceName)
        {
            // A name that matches no installed voice returns Englisch; e.g. a voice with culture
            // "fr-FR" gives prefix "FR" and so NotSupported.
            var voice = _speechSynthesizer.GetInstalledVoices().Where(n => n.VoiceInfo.Name == voiceName).FirstOrDefault();

            if (voice != null)
            {
                var countryCode = GetCountryCodeFromCulture(voice.VoiceInfo.Culture.Name);
                // Only German, Dutch and English map to a specific language; any other prefix
                // gives NotSupported.
                if (countryCode.ToUpper() == "DE")
                    return AnnouncementLanguage.German;
                else if (countryCode.ToUpper() == "NL")
                    return AnnouncementLanguage.Dutch;
                else if (countryCode.ToUpper() == "EN")
                    return AnnouncementLanguage.Englisch;
                else
                    return AnnouncementLanguage.NotSupported;
            }
            return AnnouncementLanguage.Englisch;
        }

        public override void Speak(string text)
        {
            if (!string.IsNullOrEmpty(text))
            {
                // Cancels queued and ongoing speech first so the newest text interrupts instead of
                // waiting; null or empty text leaves current speech playing.
                _speechSynthesizer.SpeakAsyncCancelAll();
                _speechSynthesizer.SpeakAsync(text);
            }
        }

        protected override void DisposeSpeech()
        {
            _speechSynthesizer.SpeakAsyncCancelAll();

            _speechSynthesizer.Dispose();
        }
    }
}
