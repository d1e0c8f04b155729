/*
 * Groups a voice's settings and active flag with its list of keyed announcements, and resolves a
 * key to its text through GetText.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace GarnoLor.Classes
{
    public class AnnouncementConfiguration
    {
        public int Id { get; set; }
        public string Name { get; set; }
        
        public string VoiceDescription { get; set; }
        public string VoiceName { get; set; }
        public string Language { get; set; }
        public bool IsAIVoice { get; set; }
        public bool Active { get; set; } = true;
        public List<Announcement> Announcements { get; set; }
        public string GetText(string key)
        {
            //special case with 'Calling at' we want to take the last element
            Announcement announcement = null;
            // Only the input 'calling at ' in any case and with the trailing space takes this
            // branch, which then looks up the stored key without the space and takes the last such
            // entry.
            if (key.ToUpper() == "CALLING AT ")
            {
                announcement = Announcements.Where(n => n.Key == "CALLING AT").LastOrDefault();
            }
            else
            {
                // Only the argument is upper-cased, so an entry matches only if its Key is stored
                // in upper case; with duplicate keys the first one wins, and a null key throws on
                // ToUpper.
                announcement = Announcements.FirstOrDefault(n => n.Key == key.ToUpper());
            }
            if (announcement != null)
            {
                return announcement.Text;
            }

            // No match gives an empty string rather than null.
            return "";
        }

        public override string ToString()
        {
            return VoiceName + "- " + Name;
        }
    }
}
