/*
 * Defines the speech engine contract with do-nothing defaults that subclasses override. Dispose
 * hands off to DisposeSpeech, and subclasses call DoOnSpeakCompleted to raise OnSpeakCompleted
 * when their engine finishes.
 */
using System;
using System.Collections.Generic;

namespace PellaNix.Classes
{
    public class BaseSpeech : IDisposable
    {
        public event EventHandler OnSpeakCompleted;

        protected virtual void DisposeSpeech()
        {
        }
        protected virtual void SelectVoice(string name)
        {
        }
        protected virtual bool HasVoices()
        {
            return false;
        }
        public virtual void Initialize(int volume, string voice)
        {

        }
        public virtual List<string> GetInstalledVoicesAsString()
        {
            return new List<string>();
        }
        public virtual List<T> GetInstalledVoices<T>()
        {

            return new List<T>();
        }

        public virtual void Speak(string text)
        {
        }
        /// <summary>
        /// Raises the event only when at least one handler is attached, passing this instance and
        /// empty arguments.
        /// </summary>
        protected void DoOnSpeakCompleted()
        {
            if (OnSpeakCompleted != null)
            {

                OnSpeakCompleted(this, EventArgs.Empty);
            }
        }


        public void Dispose()
        {
            DisposeSpeech();
        }
    }
}
