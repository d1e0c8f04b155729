/*
 * Exercises the application layer against real resources: the window layout and player id files
 * under local application data, the settings and abbreviation files, the route briefing builder,
 * the weather map providers driving an embedded Chromium browser, the activity feed served by a
 * local radar server, and system-wide hot keys. The tests that overwrite a shared file first keep
 * its content and put it back in a finally block, so those files end as they began. The radar
 * server starts on the first read of Radar and is reused for the rest of the run.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Dynamic;
using System.IO;
using System.Linq;
using System.Net;
using System.Windows.Forms;
using CefSharp.WinForms;
using ThirdRails.Classes;
using ThirdRails.Classes.WeatherMap;
using ThirdRails.Helpers;
using ThirdRailsCore.Classes;
using ThirdRailsCore.Classes.Weather;
using ThirdRailsLogbook.Classes;
using Xunit;

namespace ThirdRails.Tests
{
    /// <summary>
    /// xUnit never runs tests of one collection in parallel, and this collection name is shared
    /// with the other suites that read or write Settings.ini, so the settings test here cannot race
    /// them.
    /// </summary>
    [Collection("Settings.ini")]
    public class AppBaseTests
    {
        /// <summary>
        /// The radar server stand-in at the address test.runsettings gives the program, started
        /// once per test run.
        /// </summary>
        internal static readonly Lazy<string> Radar = new Lazy<string>(() =>
        {
            // The base address comes from the THIRDRAILS_RADAR_URL environment variable and is
            // returned without a trailing slash, so callers append paths such as /Feed.aspx
            // directly.
            var url = Environment.GetEnvironmentVariable("THIRDRAILS_RADAR_URL");
            // The server gets the address with a slash appended and the data folder next to the
            // test assembly; Lazy runs this once, on the first read of Radar.Value, and the server
            // is left running afterwards.
            new RadarServer.RadarServer(url + "/", Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data")).Start();
            return url;
        });

        /// <summary>
        /// The same layout file WindowPlacementStore reads, which the corrupt-file test writes to
        /// directly.
        /// </summary>
        private static readonly string LayoutFile = Path.Combine(
            Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "ThirdRails", "window_layout.json");

        [Fact]
        public void WindowPlacementStore_RestoresSavedBounds()
        {
            // A fresh GUID in the form name gives this run its own layout entry, so bounds saved
            // by the user or an earlier run cannot satisfy the assertions.
            var key = "AppBaseTests-" + Guid.NewGuid().ToString("N");
            using (var saved = new Form { Name = key, StartPosition = FormStartPosition.Manual, Bounds = new Rectangle(20, 30, 320, 210) })
            {
                // Save records the bounds under the form's Name; the form is disposed at once, so
                // the entry must outlive the window that wrote it.
                WindowPlacementStore.Save(saved);
            }
            try
            {
                // Starting from a different rectangle lets the assertion prove that Restore
                // replaced the bounds.
                using (var restored = new Form { Name = key, Bounds = new Rectangle(0, 0, 150, 100) })
                {
                    // Restore returns true when an entry exists for the name, applies the saved
                    // rectangle and sets StartPosition to Manual, so WinForms places the form at
                    // the restored Location when it is shown.
                    Assert.True(WindowPlacementStore.Restore(restored));
                    Assert.Equal(new Rectangle(20, 30, 320, 210), restored.Bounds);
                    Assert.Equal(FormStartPosition.Manual, restored.StartPosition);
                }
            }
            finally
            {
                // Removes the test's entry from the shared layout file even when an assertion
                // fails.
                WindowPlacementStore.Clear(key);
            }
        }

        [Fact]
        public void WindowPlacementStore_SidelinesCorruptFile()
        {
            var dir = Path.GetDirectoryName(LayoutFile);
            Directory.CreateDirectory(dir);
            // Corrupt copies already in the folder are listed first, so the check below counts
            // only the one this test produces.
            var before = Directory.GetFiles(dir, "window_layout.json.corrupt-*");
            // The user's real layout, if there is one, is held in memory and written back in the
            // finally block.
            var kept = File.Exists(LayoutFile) ? File.ReadAllText(LayoutFile) : null;
            File.WriteAllText(LayoutFile, "{ not json");
            try
            {
                using (var form = new Form { Name = "AppBaseTests-corrupt" })
                {
                    // Restore reports false on an unreadable file instead of throwing.
                    Assert.False(WindowPlacementStore.Restore(form));
                }
                // The unreadable file has been moved aside: the original name is gone, and exactly
                // one new window_layout.json.corrupt-* file holds the same text.
                Assert.False(File.Exists(LayoutFile));
                var sidelined = Directory.GetFiles(dir, "window_layout.json.corrupt-*").Except(before).ToList();
                Assert.Single(sidelined);
                Assert.Equal("{ not json", File.ReadAllText(sidelined[0]));
                // This sits inside try, so a failed assertion above leaves the sidelined copy on
                // disk.
                sidelined.ForEach(File.Delete);
            }
            finally
            {
                // When there was no earlier file, nothing is written back; sidelining has already
                // removed the test's corrupt file.
                if (kept != null) File.WriteAllText(LayoutFile, kept);
            }
        }

        [Fact]
        public void PlayerUIDHelper_KeepsOneIdAcrossCalls()
        {
            // GetPlayerUID must return a non-blank id and the same id on a second call. That id is
            // also what playeruid.txt in the ThirdRails folder holds once trimmed.
            var first = PlayerUIDHelper.GetPlayerUID();
            Assert.False(string.IsNullOrWhiteSpace(first));
            Assert.Equal(first, PlayerUIDHelper.GetPlayerUID());
            var stored = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "ThirdRails", "playeruid.txt");
            Assert.Equal(first, File.ReadAllText(stored).Trim());
        }
    
        [Fact]
        public void TRMSettings_WrittenSettingIsReadBackByAFreshInstance()
        {
            // Settings.ini is shared with the user's installation, so its content is kept before
            // the write and restored afterwards; when no file existed, the file is deleted.
            var path = FileHelper.GetSettingIniFilePath();
            var kept = File.Exists(path) ? File.ReadAllText(path) : null;
            try
            {
                // One value of each kind is set (text, an integer, two booleans and an enum), and
                // each is checked after the round trip.
                var settings = new TRMSettings
                {
                    ThirdRailsName = "Night Owl",
                    RefreshRate = 750,
                    OpenServiceContextAfterFollow = false,
                    OpenHUDRadarAuto = false,
                    UIMode = UIMode.RadarFirst
                };
                settings.WriteSettings();

                // Only the new instance is read from, and it received no values directly, so what
                // it shows must have reached the file through WriteSettings.
                var read = new TRMSettings();
                Assert.Equal("Night Owl", read.ThirdRailsName);
                Assert.Equal(750, read.RefreshRate);
                Assert.False(read.OpenServiceContextAfterFollow);
                Assert.False(read.OpenHUDRadarAuto);
                Assert.Equal(UIMode.RadarFirst, read.UIMode);
                // The file is line-based key=value text: the integer appears as RefreshRate=750 on
                // a line of its own.
                Assert.Contains("RefreshRate=750", File.ReadAllLines(path));
            }
            finally
            {
                if (kept != null) File.WriteAllText(path, kept); else File.Delete(path);
            }
        }

        [Fact]
        public void AbbreviationHelper_ReplacesWholeWordsFromTheCultureFile()
        {
            // A random culture name that no installed culture uses gives this test its own
            // abbreviations file, which is deleted in finally.
            var culture = "xx-" + Guid.NewGuid().ToString("N").Substring(0, 6);
            var file = FileHelper.GetAbbreviationsFilePath(culture);
            // Each line maps an abbreviation to its expansion with a pipe; the third line has no
            // pipe, and the test expects it not to stop the other two from applying.
            File.WriteAllLines(file, new[] { "Vic|Victoria", "Jn|Junction", "broken line" });
            try
            {
                var text = new AbbreviationHelper().ReplaceAbbreviations(culture, "Vic to Clapham Jn via Vicarage Rd and vic");
                // Worked case: Vic and the lower-case vic both become Victoria and Jn becomes
                // Junction, while Vicarage is untouched. So matching ignores case and replaces
                // whole words only.
                Assert.Equal("Victoria to Clapham Junction via Vicarage Rd and Victoria", text);
            }
            finally
            {
                File.Delete(file);
            }
        }

        [Fact]
        public void RouteXBriefingBuilder_BuildsBriefingFromDriveMessage()
        {
            // ExpandoObject gives a dynamic object whose members carry the message's field names,
            // with no JSON text needed.
            dynamic london = new ExpandoObject();
            london.name = "London";
            london.distanceFromStartKm = 0;
            // A station with an empty name, which the builder is expected to leave out of both the
            // stops and the station count.
            dynamic unnamed = new ExpandoObject();
            unnamed.name = "";
            dynamic brighton = new ExpandoObject();
            brighton.name = "Brighton";
            brighton.distanceFromStartKm = 12.5;
            brighton.avgArrival = 600;
            dynamic payload = new ExpandoObject();
            payload.routeKey = "LONDON|brighton";
            payload.totalDistance = 12500;
            payload.totalDuration = 600;
            payload.stations = new List<object> { london, unnamed, brighton };
            dynamic message = new ExpandoObject();
            message.type = "routex:drive";
            message.payload = payload;

            // Here the message is passed as an object; the second Build call below passes a JSON
            // string, so both forms are accepted.
            var model = new RouteXBriefingBuilder().Build((object)message);

            // Expected model: the display name reads London - Brighton, and the distance is 12.5
            // km, matching both totalDistance 12500 and the last station's 12.5. One sample of 600
            // seconds makes the minimum and maximum durations equal.
            Assert.Equal("London - Brighton", model.DisplayName);
            Assert.Equal(12.5, model.DistanceKm);
            Assert.Equal(600, model.MinDurationSeconds);
            Assert.Equal(600, model.MaxDurationSeconds);
            Assert.Equal(1, model.SampleCount);
            Assert.Equal(new[] { "London", "Brighton" }, model.Stops.Select(s => s.StationName));
            Assert.Equal(2, model.StationCount);
            Assert.Equal(600, model.Stops[1].AvgArrivalSeconds);
            // A message of another type, here schedule:approach, yields null instead of a model.
            Assert.Null(new RouteXBriefingBuilder().Build("{\"type\":\"schedule:approach\",\"payload\":{}}"));
        }

        [Fact]
        public void ZoomEarthWeatherMap_RecentresInTheCurrentAddress()
        {
            // The URL is a template: {lat}, {lon} and {zoom} are filled from the location and from
            // the configured zoom of 8.
            var config = new WeatherServiceConfiguration { Id = "ZoomEarth", Url = "https://zoom.earth/maps/radar/#view={lat},{lon},{zoom}z", Zoom = 8 };
            // about:blank creates the browser without loading a real page; the tests only read the
            // Address that the provider sets.
            using (var browser = new ChromiumWebBrowser("about:blank"))
            using (var provider = WeatherMapProviderFactory.Create(browser, config))
            {
                // The factory picks the provider class from the configuration; for this id it is
                // the Zoom Earth provider.
                Assert.IsType<ZoomEarthWeatherMapProvider>(provider);
                provider.SetCurrentLocation(new Location { Lat = 51.5, Long = -0.12 });
                Assert.Equal("https://zoom.earth/maps/radar/#view=51.5,-0.12,8z", browser.Address);

                // Acts as a user who zooms to 10 and turns on a rain layer inside the page.
                browser.Load("https://zoom.earth/maps/radar/#view=51.5,-0.12,10z/layers=rain");
                provider.SetCurrentLocation(new Location { Lat = 51.6, Long = -0.25 });
                // A new location replaces only the latitude and longitude. The provider keeps zoom
                // 10 and the /layers=rain suffix of the current address rather than rebuilding
                // from the template.
                Assert.Equal("https://zoom.earth/maps/radar/#view=51.6,-0.25,10z/layers=rain", browser.Address);
            }
        }

        [Fact]
        public void VentuskyWeatherMap_MovesPinAndCentre()
        {
            var config = new WeatherServiceConfiguration { Id = "ventusky", Url = "https://www.ventusky.com/#p={lat};{lon};{zoom}", Zoom = 5 };
            using (var browser = new ChromiumWebBrowser("about:blank"))
            using (var provider = WeatherMapProviderFactory.Create(browser, config))
            {
                // The first fix fills the template: centre 51.5;-0.12 at zoom 5.
                provider.SetCurrentLocation(new Location { Lat = 51.5, Long = -0.12 });
                Assert.Equal("https://www.ventusky.com/#p=51.5;-0.12;5", browser.Address);

                provider.SetCurrentLocation(new Location { Lat = 51.501, Long = -0.121 });
                // A move of 0.001 degrees keeps the centre and appends a pin, of type dot and
                // labelled Train, at the new position.
                Assert.Equal("https://www.ventusky.com/#p=51.5;-0.12;5&pin=51.501;-0.121;dot;Train", browser.Address);

                provider.SetCurrentLocation(new Location { Lat = 52.25, Long = 0.5 });
                // A move of about 0.75 degrees of latitude recentres the map on the new point and
                // moves the pin there as well.
                Assert.Equal("https://www.ventusky.com/#p=52.25;0.5;5&pin=52.25;0.5;dot;Train", browser.Address);
            }
        }

        [Fact]
        public void FeedHelper_PostsActivityToTheFeedAndDeletesIt()
        {
            // The feed page is read per activity GUID, with NoAds=no in the query.
            var feed = Radar.Value + "/Feed.aspx?NoAds=no&GUID=";
            // A fresh GUID keeps this activity apart from others on the feed. Speed is set to 2000
            // so the test can see what posting does with it.
            var activity = new Activity
            {
                Guid = Guid.NewGuid().ToString("N"),
                Version = 1,
                Driver = "Tester",
                Origin = "Brighton",
                Destination = "London Victoria",
                Loco = "Class 377",
                Distance = 50.5,
                Locations = new List<Location> { new Location { Lat = 50.83, Long = -0.14, Speed = 2000, Distance = 0 } }
            };
            // PostActivityToFeed reports the server's reply through this ref parameter.
            string response = null;

            Assert.True(FeedHelper.PostActivityToFeed(activity, ref response));
            Assert.Equal("OK", response);
            // After a successful post, the sent location's Speed reads 0.
            Assert.Equal(0, activity.Locations[0].Speed);
            using (var web = new WebClient())
            {
                // The feed line takes the form Origin - Destination (Loco, Distance mi).
                Assert.Contains("Brighton - London Victoria (Class 377, 50.5 mi)", web.DownloadString(feed + activity.Guid));
                Assert.True(FeedHelper.DeleteActivityFromFeed(activity));
                // After deletion, the origin no longer appears on the activity's feed page.
                Assert.DoesNotContain("Brighton", web.DownloadString(feed + activity.Guid));
            }

            // With Version 0, the post fails and returns false.
            activity.Version = 0;
            Assert.False(FeedHelper.PostActivityToFeed(activity, ref response));
        }

        [Fact]
        public void HotKeyManager_RaisesHotKeyPressedForTheCombinationPressedOnTheDisplay()
        {
            HotKeyEventArgs pressed = null;
            EventHandler<HotKeyEventArgs> handler = (sender, e) => pressed = e;
            // The handler is attached before the key is registered, so no press can arrive
            // unheard.
            HotKeyManager.HotKeyPressed += handler;
            var id = HotKeyManager.RegisterHotKey(Keys.J, KeyModifiers.Control | KeyModifiers.Shift);
            try
            {
                // The xdotool command presses Ctrl+Shift+J on the display the tests run on, so the
                // key arrives as a real system hot key.
                System.Diagnostics.Process.Start("xdotool", "key ctrl+shift+j").WaitForExit();
                // The hot key arrives as a window message, so the loop pumps messages with
                // DoEvents every 20 ms until the handler fires or ten seconds pass.
                var deadline = DateTime.UtcNow.AddSeconds(10);
                while (pressed == null && DateTime.UtcNow < deadline)
                {
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(20);
                }
                Assert.NotNull(pressed);
                Assert.Equal(Keys.J, pressed.Key);
                Assert.Equal(KeyModifiers.Control | KeyModifiers.Shift, pressed.Modifiers);
            }
            finally
            {
                // The handler is detached and the key unregistered even when an assertion fails,
                // so Ctrl+Shift+J is free again for later tests.
                HotKeyManager.HotKeyPressed -= handler;
                HotKeyManager.UnregisterHotKey(id);
            }
        }
}
}
