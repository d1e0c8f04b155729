/*
 * Drives the live-drive windows and controls as a user would: forms are shown, event handlers are
 * invoked by name, controls are found by type, name or caption, and the message loop is pumped
 * until delayed work lands. Timetables come from Rows, four stops Alpha to Delta ten minutes
 * apart, which NewLiveForm loads into ThirdRailsLiveForm. Dialogs opened during a click are
 * answered from an Application.Idle handler that removes itself on first use. Tests that save
 * settings put Settings.ini back afterwards.
 */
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
using ThirdRailsCore.Enums;
using Xunit;

namespace ThirdRails.Tests
{
    // The HUD reads and writes Settings.ini, as do the settings and app base tests.
    [Collection("Settings.ini")]
    public class LiveDriveTests
    {
        [Fact]
        public void ElevationControl_ShowsGradientIconAndRatio()
        {
            // Controls sit on a shown form so their handles exist and Visible reports the real
            // state; an unshown parent would make every child read false.
            using (var form = new Form())
            {
                var elevation = new ElevationControl();
                form.Controls.Add(elevation);
                form.Show();

                // A gradient of -0.02 is one in fifty downhill: only the down icon shows, its
                // tooltip starts with -1:50, and Percentage reads -2.0.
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
            // The view id given to the constructor reaches the radar page's address as
            // RefererViewId.
            using (var radar = new HUDRadarForm("view-1"))
            {
                var browser = Find<ChromiumWebBrowser>(radar);
                Assert.Contains("RefererViewId=view-1", browser.Address);
                var timetable = Rows("Alpha", "Bravo", "Charlie", "Delta");
                // Index 2 marks Charlie, the third stop, as current.
                radar.SetTimetable(timetable, 2);

                // "Load schedule waypoints" sends the stops, starting at the next stop.
                Raise(radar, "btnMapOptions_Click");
                // The latest load script carries the stops as JSON, including Delta, and names
                // Charlie as the start station.
                string load = browser.ExecutedScripts.Last(n => n.Contains("ThirdRailsSchedule.load"));
                Assert.Contains("\"name\":\"Delta\"", load);
                Assert.Contains("startStation: \"Charlie\"", load);

                radar.SetTimetable(timetable, 3);
                // Moving to index 3 sends a setCurrentStation script that names Delta.
                Assert.Contains("setCurrentStation(\"Delta\")", browser.ExecutedScripts.Last());
                // Past the last stop (or before the first) no station is marked.
                int scripts = browser.ExecutedScripts.Count;
                radar.SetTimetable(timetable, 4);
                radar.SetTimetable(timetable, -1);
                // The script count is taken before and compared after, so a script sent for either
                // index would fail the test.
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

                // Each page message carries the destination Bravo; its type decides which event
                // fires and how the announcement is worded.
                foreach (var type in new[] { "schedule:nextstop", "freeroam:callingat", "freeroam:approach", "freeroam:nextahead" })
                {
                    dynamic payload = new ExpandoObject();
                    payload.destination = "Bravo";
                    dynamic message = new ExpandoObject();
                    message.type = type;
                    message.payload = payload;
                    // The handler is called directly, with the message wrapped in
                    // JavascriptMessageReceivedEventArgs and no browser behind it.
                    Raise(radar, "_chromeBrowser_JavascriptMessageReceived", new JavascriptMessageReceivedEventArgs(null, (object)message));
                }

                // Worked texts: callingat gives Passing Bravo, approach gives Approaching Bravo,
                // and nextahead gives Next station ahead: Bravo. nextstop raises OnNextStop, whose
                // arguments are not read here.
                Assert.Equal(new[] { "next", "calling: Passing Bravo", "approach: Approaching Bravo", "ahead: Next station ahead: Bravo" }, heard);
            }
        }

        [Fact]
        public void HUDRadar_TelemetryShowsDistanceAndGradient()
        {
            using (var radar = new HUDRadarForm("view-1"))
            {
                // The distances arrive as already formatted strings and are joined as 3.1mi / 5km;
                // the gradient 0.02 shows as a percentage with two decimals, 2.00%.
                radar.SetDistance("3.1", "5", 0.02f);
                Assert.Equal("3.1mi / 5km", Find<Control>(radar, "lblDistance").Text);
                Assert.Equal("2.00%", Find<Control>(radar, "lblElevationPercentage").Text);
            }
        }

        [Fact]
        public void LiveForm_AnnouncesTheNextStop()
        {
            using (var live = NewLiveForm())
            {
                var heard = new List<AnnouncementEventArgs>();
                live.OnAnnouncement += (s, e) => heard.Add(e);
                // The announcement may arrive after the hot key call returns, so Pump waits up to
                // ten seconds for it.
                live.ExecuteHotKey(HotKeysTypes.NextStop);
                Pump(() => heard.Count > 0);

                var call = Assert.Single(heard);
                Assert.Equal(ThirdRails.Classes.CommunicationType.NextStop, call.CommunicationType);
                // Bravo is next because the timetable starts at Alpha; the public text ends with
                // the station name.
                Assert.Equal("Next Stop: Bravo", call.Announcement);
                Assert.EndsWith("Bravo", call.PublicAnnouncement);
            }
        }

        [Fact]
        public void LiveDrive_HudShowsNextStopAndDelayAsFed()
        {
            using (var game = new TSWDataTests.Game())
            using (var live = NewLiveForm())
            {
                // The main window listens to the announcements; without a listener the HUD is not refreshed.
                live.OnAnnouncement += (s, e) => { };
                // The embedded live control holds the Drive Now button and the clock.
                var liveEx = Find<ThirdRailsLiveEx>(live);
                Raise(liveEx, "simpleButton1_Click_1");   // "Drive Now"
                // Drive Now opens exactly one HUDForm. The using blocks do not own it, so finally
                // closes it.
                var hud = Application.OpenForms.OfType<HUDForm>().Single();
                try
                {
                    live.ExecuteHotKey(HotKeysTypes.NextStop);
                    Pump(() => Find<Control>(hud, "lblStation").Text == "Bravo");
                    Assert.Equal("Bravo", Find<Control>(hud, "lblStation").Text);
                    // Bravo's row gives platform 2, shown as P2, and the arrival time 10:10.
                    Assert.Equal("P2", Find<Control>(hud, "lblPlatform").Text);
                    Assert.Equal("10:10", Find<Control>(hud, "lblExpectedArrived").Text);

                    // The clock is set to 10:14:30; calling at Bravo then counts five minutes late.
                    var clock = Find<TimeSettingControl>(liveEx);
                    // Worked delay: Bravo was due at 10:10, so arriving at 10:14:30 is 4 min 30 s
                    // late and shows as 5L; the departure label keeps the timetable's 10:11.
                    clock.Initialize(DateTime.Today.AddHours(10).AddMinutes(14).AddSeconds(30), "", "");
                    // The clock's button applies the chosen time before the Arriving hot key is
                    // sent.
                    Find<SimpleButton>(clock).PerformClick();
                    live.UpdateTimeAndSpeed(0, false);
                    live.ExecuteHotKey(HotKeysTypes.Arriving);
                    Pump(() => Find<Control>(hud, "lblTimeliness").Text == "5L");
                    Assert.Equal("5L", Find<Control>(hud, "lblTimeliness").Text);
                    Assert.Equal("10:11", Find<Control>(hud, "lblDepart").Text);

                    // The speedometer the radar opens shows the AWS warning; its reset reaches the main window.
                    int resets = 0;
                    live.OnTryResetAWS += (s, e) => resets++;
                    hud.OpenRadar();
                    // The radar's svgImageBox4 handler opens the speedometer form, which is then
                    // looked up by its name in OpenForms.
                    Raise(Application.OpenForms.OfType<HUDRadarForm>().Single(), "svgImageBox4_Click");
                    // A speed sent with the AWS warning flag makes the speedometer's AWS button
                    // visible; clicking it must raise OnTryResetAWS exactly once.
                    live.SetSpeed(40, 0f, isAWSAlarmWarning: true);
                    var speedo = (SpeedoMeterForm)Application.OpenForms["SpeedoMeterForm"];
                    var aws = Find<Button>(speedo, null, "AWS");
                    Assert.True(aws.Visible);
                    aws.PerformClick();
                    Assert.Equal(1, resets);
                }
                finally
                {
                    hud.Close();
                }
            }
        }

        [Fact]
        public void LiveForm_AnnouncementAfterAChatKeepsItsPublicText()
        {
            using (var live = NewLiveForm())
            {
                var heard = new List<AnnouncementEventArgs>();
                live.OnAnnouncement += (s, e) => heard.Add(e);
                // A wave from the HUD radar is a greeting: it has no public text.
                Raise(Find<ThirdRailsLiveEx>(live), "_hud_OnServiceAnnouncement", new AnnouncementEventArgs("Hello", ThirdRails.Classes.CommunicationType.Greet));
                // Announce follows the greeting at once, to check that the greeting's empty public
                // text does not carry over.
                live.Announce("Level crossing ahead");

                Assert.Equal(new[] { "", "Level crossing ahead" }, heard.Select(n => n.PublicAnnouncement));
            }
        }

        [Fact]
        public void LiveForm_ClockSwitchesBetweenRealTimeAndASetTime()
        {
            using (var live = NewLiveForm())
            {
                var realTime = new List<bool>();
                live.OnRealTimeToggle += (s, e) => realTime.Add(e.DrivingInRealTime);
                var clock = Find<TimeSettingControl>(live);
                // Find picks buttons by caption; Real time must report true and then Set time
                // false, in that order.
                Find<SimpleButton>(clock, null, "Real time").PerformClick();
                // A time set by hand always ends the real-time drive.
                Find<SimpleButton>(clock, null, "Set time").PerformClick();
                Assert.Equal(new[] { true, false }, realTime);
            }
        }

        [Fact]
        public void HudSpeedometer_OffersTheRemoteSpeedometerAsQRCode()
        {
            // ViewId feeds the remote speedometer address checked below.
            using (var hud = new HUDForm { ViewId = "view-1" })
            {
                hud.Show();
                hud.OpenRadar();
                Raise(Application.OpenForms.OfType<HUDRadarForm>().Single(), "svgImageBox4_Click");
                var speedo = (SpeedoMeterForm)Application.OpenForms["SpeedoMeterForm"];

                string caption = null, url = null;
                EventHandler answer = null;
                // The assertions after the click need the dialog already read, so it is read and
                // closed from Application.Idle, which fires while the click waits on it. The
                // handler removes itself once it has found the form, so it runs only once.
                answer = (s, e) =>
                {
                    var qr = Application.OpenForms.OfType<QRCodeForm>().FirstOrDefault();
                    if (qr == null) return;
                    Application.Idle -= answer;
                    caption = qr.Text;
                    url = Find<TextBox>(qr).Text;
                    qr.Close();
                };
                Application.Idle += answer;
                Find<Button>(speedo, null, "Remote").PerformClick();

                Assert.Equal("Remote Speedometer", caption);
                // The dialog's text box holds the URL that UrlHelper builds for the same view id.
                Assert.Equal(UrlHelper.GetRemoteSpeedometerUrl("view-1"), url);
                hud.Close();
            }
        }

        [Fact]
        public void HudSettings_AreAppliedAndSaved()
        {
            // Settings.ini is kept before the dialog saves to it and restored, or deleted when it
            // did not exist.
            var path = FileHelper.GetSettingIniFilePath();
            var kept = System.IO.File.Exists(path) ? System.IO.File.ReadAllText(path) : null;
            try
            {
                using (var hud = new HUDForm())
                {
                    hud.Show();
                    EventHandler answer = null;
                    // Trackbar 50 becomes opacity 0.5, the value 30 becomes the auto-hide delay in
                    // seconds, and the cleared box turns timetable actions off.
                    answer = (s, e) =>
                    {
                        var dialog = Application.OpenForms.OfType<HUDSettingsForm>().FirstOrDefault();
                        if (dialog == null) return;
                        Application.Idle -= answer;
                        Find<TrackBar>(dialog).Value = 50;
                        Find<NumericUpDown>(dialog).Value = 30;
                        Find<CheckBox>(dialog).Checked = false;
                        Find<SimpleButton>(dialog, null, "OK").PerformClick();
                    };
                    Application.Idle += answer;
                    // Raising the radar's show-settings handler opens the dialog; on OK, the HUD
                    // applies the new opacity at once.
                    Raise(hud, "_hudRadar_OnShowHUDSettings");
                    Assert.Equal(0.5, hud.Opacity, 2);
                }
                // A fresh TRMSettings reads the file, so these checks prove that OK also wrote the
                // values to disk.
                var saved = new ThirdRails.Classes.TRMSettings();
                Assert.Equal(0.5, saved.HudOpacity, 2);
                Assert.Equal(30, saved.AutoHideMouseSeconds);
                Assert.False(saved.HudShowTimetableActions);
            }
            finally
            {
                if (kept != null) System.IO.File.WriteAllText(path, kept); else System.IO.File.Delete(path);
            }
        }

        [Fact]
        public void SimpleHud_AddsAServiceAnnouncementWithNoOneListening()
        {
            using (var hud = new HUDForm(true))
            {
                hud.Show();
                // The main window does not listen for added announcements on the simple HUD.
                Raise(hud, "announcementControl1_OnServiceAnnouncementAdded", new AnnouncementEventArgs("Mind the gap", ThirdRails.Classes.CommunicationType.Service));
            }
        }

        [Fact]
        public void Ebula_ShowsTheServiceRowsAndTheNextStop()
        {
            using (var form = new Form())
            {
                var ebula = new EbulaControl();
                form.Controls.Add(ebula);
                form.Show();
                // After loading, Alpha is the current stop and Bravo the next, as the labels below
                // show.
                ebula.SetLiveTimeTable(Rows("Alpha", "Bravo", "Charlie", "Delta"), "svc", RealDriveType.None);

                var grid = Find<DevExpress.XtraGrid.GridControl>(ebula);
                Assert.Equal(4, ((DevExpress.XtraGrid.Views.Grid.GridView)grid.MainView).DataRowCount);
                Assert.Equal("Bravo", Find<Control>(ebula, "lblCurrentDestination").Text);
                Assert.Equal("Alpha", Find<Control>(ebula, "lblCurrentAt").Text);
                // EvaluateParameters replaces placeholders written as ${NAME}; FINALDESTINATION
                // resolves to the last row.
                Assert.Equal("Delta", ebula.EvaluateParameters("${FINALDESTINATION}"));

                // Approach before a guard voice is chosen: the service call, with the phrase's space.
                string spoken = null;
                ebula.OnAnnouncement += (s, e) => spoken = e.PublicAnnouncement;
                Raise(ebula, "btnApproach_Click");
                Assert.Contains("Not in Service service!", spoken);
                Assert.EndsWith("Approaching: Bravo", spoken);

                // An edit during the run keeps the next stop.
                ebula.MoveStationForward();
                var cells = grid.Controls.OfType<DataGridView>().Single();
                // The Platform cell of the third row, Charlie, is edited through the grid's
                // DataGridView; EndEdit commits the text, and the current cell then moves to the
                // fourth row.
                cells.CurrentCell = cells[cells.Columns.Cast<DataGridViewColumn>().Single(c => c.HeaderText == "Platform").Index, 2];
                cells.BeginEdit(true);
                cells.EditingControl.Text = "4";
                cells.EndEdit();
                cells.CurrentCell = cells[cells.CurrentCell.ColumnIndex, 3];
                // The new platform reaches the timetable row, and the next-stop label still begins
                // with Charlie.
                Assert.Equal("4", ebula.GetTimeTable()[2].Platform);
                Assert.StartsWith("Charlie", Find<Control>(ebula, "lblCurrentDestination").Text);
            }
        }

        [Fact]
        public void Ebula_RetourReversesTheTimetableKeepingItsRunningTimes()
        {
            using (var form = new Form())
            {
                var ebula = new EbulaControl();
                form.Controls.Add(ebula);
                form.Show();
                ebula.SetLiveTimeTable(Rows("Alpha", "Bravo", "Charlie"), "svc", RealDriveType.None);

                EventHandler answer = null;
                // Setting DialogResult on the modal TimetableEditDialog closes it, after the new
                // departure of 11:00 is set.
                answer = (s, e) =>
                {
                    var dialog = Application.OpenForms.OfType<TimetableEditDialog>().FirstOrDefault();
                    if (dialog == null) return;
                    Application.Idle -= answer;
                    dialog.NewDeparture = DateTime.Today.AddHours(11);
                    dialog.DialogResult = DialogResult.OK;
                };
                Application.Idle += answer;
                Raise(ebula, "btnRetour_ItemClick");

                var rows = ebula.GetTimeTable();
                // Each gap is taken from the original: Charlie's 10:20 arrival is 9 minutes after
                // Bravo's 10:11 departure, Bravo's stop lasts 1 minute, and Bravo's 10:10 arrival
                // is 9 minutes after Alpha's 10:01. The reversed first row has no arrival and the
                // last has no departure.
                Assert.Equal(new[] { "Charlie", "Bravo", "Alpha" }, rows.Select(n => n.Destination));
                // Alpha 10:01 - Bravo 10:10/10:11 - Charlie 10:20 back from 11:00: Bravo 11:09/11:10, Alpha 11:19.
                Assert.Equal(new[] { "", "11:00" }, new[] { rows[0].Arrival, rows[0].Departure });
                Assert.Equal(new[] { "11:09", "11:10" }, new[] { rows[1].Arrival, rows[1].Departure });
                Assert.Equal(new[] { "11:19", "" }, new[] { rows[2].Arrival, rows[2].Departure });
            }
        }

        [Fact]
        public void ServiceGuard_VolumeChangeIsReportedOnceAndInactiveGuardClearsMute()
        {
            using (var form = new Form())
            {
                var guard = new ServiceGuardControl();
                form.Controls.Add(guard);
                form.Show();
                // Settings are assigned before Init and the change handler is attached after it,
                // so only the trackbar move below is counted.
                guard.SpeechSettings = SpeechSettings.CreateDefaultSetting();
                guard.Init(40, null);
                int changes = 0;
                guard.OnSpeechSettingsChanged += (s, e) => changes++;

                // Moving the volume track bar to 70 raises one change event and updates both the
                // settings and the label.
                Find<TrackBarControl>(guard).Value = 70;
                Assert.Equal(1, changes);
                Assert.Equal(70, guard.SpeechSettings.Volume);
                Assert.Equal("Volume - 70", Find<Control>(guard, "lblVolume").Text);

                // The chosen voice's language code is the language of its phrases.
                var voices = Find<ComboBoxEdit>(guard, "cboVoice");
                // Adding a configuration with language code de-DE to the voice list and selecting
                // it sets the guard's language to German.
                voices.Properties.Items.Add(new GarnoLor.Classes.AnnouncementConfiguration { VoiceName = "Anna", Language = "de-DE" });
                voices.SelectedIndex = voices.Properties.Items.Count - 1;
                Assert.Equal(AnnouncementLanguage.German, guard.SpeechSettings.Language);

                var mute = Find<CheckEdit>(guard, "chkMute");
                // Mute applies only to an active guard: while the guard is active mute reads true,
                // and deactivating it clears the mute and disables the mute box.
                Find<CheckEdit>(guard, "chkActive").Checked = true;
                mute.Checked = true;
                Assert.True(guard.MuteTimetableAnnouncements);
                Find<CheckEdit>(guard, "chkActive").Checked = false;
                Assert.False(guard.MuteTimetableAnnouncements);
                Assert.False(mute.Enabled);
            }
        }

        [Fact]
        public void EBulaForm_ZoomsAndSwitchesBetweenCompactAndFullView()
        {
            using (var ebula = new EBulaForm())
            {
                ebula.Show();
                var viewer = Find<DevExpress.XtraPdfViewer.PdfViewer>(ebula);
                float zoom = viewer.ZoomFactor;
                Raise(ebula, "svgImageBox1_Click_1");   // zoom in
                Raise(ebula, "svgImageBox1_Click_1");
                Raise(ebula, "svgImageBox2_Click");     // zoom out
                // Two zoom-ins and one zoom-out leave the viewer one step up, 10 above its
                // starting factor.
                Assert.Equal(zoom + 10, viewer.ZoomFactor);

                Raise(ebula, "svgImageBox1_Click");     // full view: the viewer fills the window
                Assert.Equal(DockStyle.Fill, viewer.Dock);
                Assert.False(Find<Control>(ebula, "btnZoomIn").Visible);
                Raise(ebula, "svgImageBox1_Click");     // compact again
                Assert.Equal(DockStyle.None, viewer.Dock);
                Assert.True(Find<Control>(ebula, "btnZoomIn").Visible);
                // Returning to compact view also restores the window to 360 by 286.
                Assert.Equal(new System.Drawing.Size(360, 286), ebula.Size);
            }
        }

        private static ThirdRailsLiveForm NewLiveForm()
        {
            // As the main window opens it: speech settings, then the timetable.
            var live = new ThirdRailsLiveForm(false) { SpeechSettings = SpeechSettings.CreateDefaultSetting() };
            live.Show();
            live.SetLiveTimeTable(Rows("Alpha", "Bravo", "Charlie", "Delta"), "svc", RealDriveType.None);
            return live;
        }

        /// <summary>
        /// Worked rows for four stations: Alpha departs 10:01, Bravo 10:10/10:11, Charlie
        /// 10:20/10:21, and Delta arrives 10:30. The first row has no arrival, the last has no
        /// departure, and platforms run 1 to 4.
        /// </summary>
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
            // Finds the handler by name among public and non-public instance methods.
            var method = target.GetType().GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
            // A handler taking plain EventArgs gets EventArgs.Empty when no arguments are given; a
            // handler with a derived argument type gets null instead.
            bool plain = method.GetParameters()[1].ParameterType == typeof(EventArgs);
            // The target itself is passed as the sender.
            method.Invoke(target, new object[] { target, e ?? (plain ? EventArgs.Empty : null) });
        }

        /// <summary>
        /// Lets queued messages and async continuations run until the condition holds (or 10 s pass).
        /// </summary>
        internal static void Pump(Func<bool> done)
        {
            var until = DateTime.Now.AddSeconds(10);
            // Returns as soon as the condition holds or ten seconds pass, and never fails on
            // timeout, so each caller asserts the condition itself afterwards.
            while (!done() && DateTime.Now < until)
            {
                // DoEvents runs pending window messages, including work posted back to the UI
                // thread; the short sleep keeps the loop from spinning.
                Application.DoEvents();
                System.Threading.Thread.Sleep(10);
            }
        }

        internal static T Find<T>(Control parent, string name = null, string text = null) where T : Control
        {
            // Searches depth-first in Controls order, testing each control before its children.
            // Name and text filter only when given, and null means no match anywhere below the
            // parent.
            foreach (Control c in parent.Controls)
            {
                if (c is T t && (name == null || c.Name == name) && (text == null || c.Text == text))
                    return t;
                var inner = Find<T>(c, name, text);
                if (inner != null)
                    return inner;
            }
            return null;
        }
    }
}
