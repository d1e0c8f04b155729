using System;
using System.Collections.Generic;
using System.Dynamic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CefSharp;
using CefSharp.WinForms;
using DevExpress.XtraEditors;
using ThirdRails.Forms;
using ThirdRails.Helpers;
using ThirdRails.Usercontrols;
using ThirdRailsCore.Classes;
using Xunit;

namespace ThirdRails.Tests
{
    public class LiveDriveTests
    {
        [Fact]
        public void ElevationControl_ShowsGradientIconAndRatio()
        {
            using (var form = new Form())
            {
                var elevation = new ElevationControl();
                form.Controls.Add(elevation);
                form.Show();

                elevation.Elevation = -0.02f;
                var down = (SvgImageBox)elevation.Controls["imgDown"];
                Assert.True(down.Visible);
                Assert.False(elevation.Controls["imgUp"].Visible);
                Assert.StartsWith("-1:50 (", down.ToolTip);
                Assert.Equal(-2.0, elevation.Percentage, 6);

                // Back on the level the ratio and the percentage read zero again.
                elevation.Elevation = 0f;
                Assert.True(elevation.Controls["imgFlat"].Visible);
                Assert.Equal(0.0, elevation.Percentage);
                Assert.StartsWith("0:0", ((SvgImageBox)elevation.Controls["imgFlat"]).ToolTip);
            }
        }

        [Fact]
        public void HUDRadar_LoadsTheScheduleAndMarksTheCurrentStation()
        {
            using (var radar = new HUDRadarForm("view-1"))
            {
                var browser = Find<ChromiumWebBrowser>(radar);
                Assert.Contains("RefererViewId=view-1", browser.Address);
                var timetable = Rows("Alpha", "Bravo", "Charlie", "Delta");
                radar.SetTimetable(timetable, 2);

                // "Load schedule waypoints" sends the stops, starting at the next stop.
                Raise(radar, "btnMapOptions_Click");
                string load = browser.ExecutedScripts.Last(n => n.Contains("ThirdRailsSchedule.load"));
                Assert.Contains("\"name\":\"Delta\"", load);
                Assert.Contains("startStation: \"Charlie\"", load);

                radar.SetTimetable(timetable, 3);
                Assert.Contains("setCurrentStation(\"Delta\")", browser.ExecutedScripts.Last());
                // Past the last stop (or before the first) no station is marked.
                int scripts = browser.ExecutedScripts.Count;
                radar.SetTimetable(timetable, 4);
                radar.SetTimetable(timetable, -1);
                Assert.Equal(scripts, browser.ExecutedScripts.Count);
            }
        }

        [Fact]
        public void HUDRadar_PageMessagesRaiseTheirAnnouncements()
        {
            using (var radar = new HUDRadarForm("view-1"))
            {
                var heard = new List<string>();
                radar.OnNextStop += (s, e) => heard.Add("next");
                radar.OnFreeroamCallingAt += (s, e) => heard.Add("calling: " + e.Announcement);
                radar.OnFreeroamApproach += (s, e) => heard.Add("approach: " + e.Announcement);
                radar.OnFreeroamNextAhead += (s, e) => heard.Add("ahead: " + e.Announcement);

                foreach (var type in new[] { "schedule:nextstop", "freeroam:callingat", "freeroam:approach", "freeroam:nextahead" })
                {
                    dynamic payload = new ExpandoObject();
                    payload.destination = "Bravo";
                    dynamic message = new ExpandoObject();
                    message.type = type;
                    message.payload = payload;
                    Raise(radar, "_chromeBrowser_JavascriptMessageReceived", new JavascriptMessageReceivedEventArgs(null, (object)message));
                }

                Assert.Equal(new[] { "next", "calling: Passing Bravo", "approach: Approaching Bravo", "ahead: Next station ahead: Bravo" }, heard);
            }
        }

        [Fact]
        public void HUDRadar_TelemetryShowsDistanceAndGradient()
        {
            using (var radar = new HUDRadarForm("view-1"))
            {
                radar.SetDistance("3.1", "5", 0.02f);
                Assert.Equal("3.1mi / 5km", Find<Control>(radar, "lblDistance").Text);
                Assert.Equal("2.00%", Find<Control>(radar, "lblElevationPercentage").Text);
            }
        }

        internal static List<TimeTableRow> Rows(params string[] stations)
        {
            return stations.Select((n, i) => new TimeTableRow
            {
                Destination = n,
                Arrival = i == 0 ? "" : $"10:{i * 10:00}",
                Departure = i == stations.Length - 1 ? "" : $"10:{i * 10 + 1:00}",
                Platform = (i + 1).ToString()
            }).ToList();
        }

        /// <summary>
        /// Calls the handler a designer or the form itself wires to a control's event.
        /// </summary>
        internal static void Raise(object target, string handler, EventArgs e = null)
        {
            target.GetType().GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public)
                .Invoke(target, new object[] { target, e ?? EventArgs.Empty });
        }

        internal static T Find<T>(Control parent, string name = null) where T : Control
        {
            foreach (Control c in parent.Controls)
            {
                if (c is T t && (name == null || c.Name == name))
                    return t;
                var inner = Find<T>(c, name);
                if (inner != null)
                    return inner;
            }
            return null;
        }
    }
}
