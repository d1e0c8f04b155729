/*
 * Tests the announcement store and text lookup. AnnouncementDB saves, finds, updates and deletes
 * configurations in a database file, and GetText picks an announcement's text by key. xUnit builds
 * a new instance for each test, so each test gets its own temporary folder, created in the
 * constructor and deleted with its contents in Dispose.
 */
using System;
using System.Collections.Generic;
using System.IO;
using GarnoLor.Classes;
using Xunit;

namespace ThirdRails.Tests
{
    public class GarnoLorTests : IDisposable
    {
        private readonly string _folder = Path.Combine(Path.GetTempPath(), "ThirdRailsTests-" + Guid.NewGuid().ToString("N"));

        public GarnoLorTests()
        {
            Directory.CreateDirectory(_folder);
        }

        public void Dispose()
        {
            Directory.Delete(_folder, true);
        }

        [Fact]
        public void AnnouncementDBStoresReadsBackAndDeletes()
        {
            // The database file lives in this test's own folder, so no data carries over between
            // tests.
            var db = new AnnouncementDB(Path.Combine(_folder, "Announcements.db"));
            var config = new AnnouncementConfiguration
            {
                Name = "Regional",
                VoiceName = "Anna",
                VoiceDescription = "Anna | de-DE",
                Language = "de-DE",
                Announcements = new List<Announcement> { new Announcement { Key = "NEXT STOP", Text = "Nächster Halt ${NEXTDESTINATION}" } }
            };

            // The first UpSert returns true and gives the configuration a nonzero Id; saving the
            // read-back copy again returns false.
            Assert.True(db.UpSert(config));
            Assert.NotEqual(0, config.Id);
            var read = db.GetAnnouncementConfiguration(config.Id);
            Assert.Equal("Regional", read.Name);
            // The lower-case key next stop finds the entry stored as NEXT STOP.
            Assert.Equal("Nächster Halt ${NEXTDESTINATION}", read.GetText("next stop"));

            read.Name = "Regional 2";
            Assert.False(db.UpSert(read));
            // Lookup by voice description is exact: the same description in lower case finds
            // nothing, while the exact one finds a single configuration after both saves.
            Assert.Single(db.GetAnnouncementConfigurations("Anna | de-DE"));
            Assert.Empty(db.GetAnnouncementConfigurations("anna | de-de"));
            Assert.Empty(db.GetAIAnnouncementConfigurations());

            Assert.True(db.DeleteConfig(read));
            Assert.Null(db.GetAnnouncementConfiguration(config.Id));
        }

        [Fact]
        public void GetTextTakesTheLastCallingAtAndMatchesUpperCaseKeys()
        {
            var config = new AnnouncementConfiguration
            {
                Announcements = new List<Announcement>
                {
                    new Announcement { Key = "CALLING AT", Text = "first" },
                    new Announcement { Key = "CALLING AT", Text = "last" },
                    new Announcement { Key = "welcome", Text = "never" }
                }
            };

            // Worked cases: the key Calling at with a trailing space yields the last CALLING AT
            // entry, and the key without it yields the first. The lower-case key welcome is not
            // matched and gives an empty string.
            Assert.Equal("last", config.GetText("Calling at "));
            Assert.Equal("first", config.GetText("calling at"));
            Assert.Equal("", config.GetText("welcome"));
        }
    }
}
