/*
 * Wraps a System.Speech synthesizer that speaks text asynchronously on the default audio device
 * and relays its completion through its own event. The constructor sets the rate, volume and first
 * installed voice, and Initialize can later replace the volume and voice. Speak cancels pending
 * speech before queuing new text, so only the latest text plays. The voice-listing methods query a
 * temporary synthesizer that is disposed after the query.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Speech.Synthesis;

namespace ThirdRailsCore.Classes
{
    public class TRSpeech : IDisposable
    {
        private SpeechSynthesizer _speechSynthesizer = null;
        public event EventHandler OnSpeakCompleted;

        public TRSpeech()
        {
            _speechSynthesizer = new SpeechSynthesizer();
            _speechSynthesizer.SetOutputToDefaultAudioDevice();
            _speechSynthesizer.Rate = -2;
            _speechSynthesizer.Volume = 80;

            // With no installed voices, First() would throw, so selection is skipped and the
            // synthesizer keeps its default voice.
            if (HasVoices() == true)
            {
                SelectVoice(_speechSynthesizer.GetInstalledVoices().First().VoiceInfo.Name);
            }

            _speechSynthesizer.SpeakCompleted += _speechSynthesizer_SpeakCompleted;
        }

        /// <summary>
        /// Any exception from the selection, such as an unknown name, is swallowed, so the
        /// previously selected voice stays active.
        /// </summary>
        private void SelectVoice(string name)
        {
            try
            {
                _speechSynthesizer.SelectVoice(name);
            }
            catch (Exception)
            {
            }
        }

        private bool HasVoices()
        {
            return _speechSynthesizer.GetInstalledVoices().Count > 0;
        }

        /// <summary>
        /// A null or empty voice falls back to the first installed voice.
        /// </summary>
        public void Initialize(int volume, string voice)
        {
            _speechSynthesizer.Volume = volume;

            if (HasVoices() == true)
            {
                if (string.IsNullOrEmpty(voice))
                {
                    voice = _speechSynthesizer.GetInstalledVoices().First().VoiceInfo.Name;
                }

                SelectVoice(voice);                
            }
        }

        /// <summary>
        /// The event is re-raised with the wrapper as sender and empty args, so subscribers do not
        /// receive the SpeakCompletedEventArgs.
        /// </summary>
        private void _speechSynthesizer_SpeakCompleted(object sender, SpeakCompletedEventArgs e)
        {
            if (OnSpeakCompleted != null)
            {
                OnSpeakCompleted(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Only enabled voices are listed, while GetInstalledVoiceByName and GetVoiceLanguage
        /// search every installed voice.
        /// </summary>
        public List<string> GetInstalledVoicesAsString()
        {
            using (SpeechSynthesizer synth = new SpeechSynthesizer())
            {
                return synth.GetInstalledVoices().Where(n => n.Enabled == true).Select(n => n.VoiceInfo.Name).ToList<String>();
            }
        }

        public List<InstalledVoice> GetInstalledVoices()
        {
            using (SpeechSynthesizer synth = new SpeechSynthesizer())
            {
                return synth.GetInstalledVoices().Where(n => n.Enabled == true).ToList<InstalledVoice>();
            }
        }

        /// <summary>
        /// Returns the text before the first hyphen, e.g. "de-DE" gives "de"; an empty culture name
        /// gives an empty string.
        /// </summary>
        private string GetCountryCodeFromCulture(string name)
        {
            var parts = name.Split('-');
            if(parts.Length > 0)
            {
                return parts[0];
            }
            return "EN";
        }

        public InstalledVoice GetInstalledVoiceByName(string voiceName)
        {
            return _speechSynthesizer.GetInstalledVoices().Where(n => n.VoiceInfo.Name == voiceName).FirstOrDefault();
        }

        /// <summary>
        /// The code is compared in upper case, so "fr-FR" gives "FR" and NotSupported. A name that
        /// matches no installed voice yields English instead.
        /// </summary>
        public AnnouncementLanguage GetVoiceLanguage(string voiceName)
        {
            var voice = _speechSynthesizer.GetInstalledVoices().Where(n => n.VoiceInfo.Name == voiceName).FirstOrDefault();

            if(voice != null)
            {
                var countryCode = GetCountryCodeFromCulture(voice.VoiceInfo.Culture.Name);
                if (countryCode.ToUpper() == "DE")
                {
                    return AnnouncementLanguage.German;
                }
                else if (countryCode.ToUpper() == "NL")
                {
                    return AnnouncementLanguage.Dutch;
                }
                else if (countryCode.ToUpper() == "EN")
                {
                    return AnnouncementLanguage.Englisch;
                }
                return AnnouncementLanguage.NotSupported;
            }
            return AnnouncementLanguage.Englisch;
        }

        public void Speak(string text)
        {
            if (!string.IsNullOrEmpty(text))
            {
                // Cancelling first makes a new call interrupt the current speech instead of
                // waiting behind it.
                _speechSynthesizer.SpeakAsyncCancelAll();
                _speechSynthesizer.SpeakAsync(text);
            }
        }

        public void Dispose()
        {
            // Pending speech is cancelled before the synthesizer is released.
            _speechSynthesizer.SpeakAsyncCancelAll();
            _speechSynthesizer.Dispose();
        }
    }
}
