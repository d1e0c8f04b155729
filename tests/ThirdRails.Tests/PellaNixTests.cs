/*
 * Tests the text-to-speech wrapper and the sound player. Speech is checked by capturing what it
 * writes to the console and waiting for its completion event. Playback is checked against an empty
 * temp file and a path that does not exist.
 */
using System;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using PellaNix.Classes;
using Xunit;

namespace ThirdRails.Tests
{
    public class PellaNixTests
    {
        [Fact]
        public void TTSSpeechSpeaksAndRaisesOnSpeakCompleted()
        {
            var output = new StringWriter();
            TextWriter console = Console.Out;
            // Console.Out is process-wide, so the writer that was there before is put back in
            // finally even if an assertion fails.
            Console.SetOut(output);
            try
            {
                using (var speech = new TTSSpeech())
                using (var completed = new ManualResetEventSlim())
                {
                    speech.OnSpeakCompleted += (s, e) => completed.Set();
                    // Uses the first installed voice at rate 80; this needs at least one voice on
                    // the machine.
                    speech.Initialize(80, speech.GetInstalledVoicesAsString()[0]);

                    speech.Speak("The next station is Utrecht Centraal");

                    Assert.True(completed.Wait(TimeSpan.FromSeconds(10)));
                }
            }
            finally
            {
                Console.SetOut(console);
            }
            Assert.Contains("The next station is Utrecht Centraal", output.ToString());
        }

        [Fact]
        public async Task PlaySoundCompletesWhenPlaybackStopsAndFailsForMissingFile()
        {
            string file = Path.GetTempFileName();
            try
            {
                var player = new TRSoundPlayer();
                bool stopped = false;
                player.OnPlayerStopped += (s, e) => stopped = true;

                // GetTempFileName creates an empty file. Playing it returns true and has already
                // raised OnPlayerStopped by the time the await finishes.
                Assert.True(await player.PlaySoundAsync(file));
                Assert.True(stopped);
                // A missing file makes PlaySoundAsync return false.
                Assert.False(await new TRSoundPlayer().PlaySoundAsync(file + ".missing"));
            }
            finally
            {
                File.Delete(file);
            }
        }
    }
}
