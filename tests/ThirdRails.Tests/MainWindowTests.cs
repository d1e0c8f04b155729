using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraMap;
using ThirdRails.Classes;
using ThirdRails.Forms;
using ThirdRails.Helpers;
using ThirdRailsCore.Classes;
using ThirdRailsCore.Enums;
using Xunit;

namespace ThirdRails.Tests
{
    /// <summary>
    /// The main window as the program starts it. It reads and writes Settings.ini and ThirdRails.ini,
    /// so it shares their collection; the train comes from the TSW stand-in on the game's own port.
    /// </summary>
    [Collection("Settings.ini")]
    public class MainWindowTests
    {
        /// <summary>
        /// The field is named by a string, so renaming a field in MainForm breaks these tests only
        /// when they run, not when they compile.
        /// </summary>
        private static T Field<T>(object owner, string name) => SettingsTests.Field<T>(owner, name);

        /// <summary>
        /// Only non-public instance methods are looked up, and on the type passed in, not the
        /// owner's runtime type, so passing typeof(Control) reaches the protected OnMouseDown of
        /// the map.
        /// </summary>
        private static object Call(object owner, Type type, string name, params object[] args) =>
            type.GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(owner, args);

        /// <summary>
        /// Depth-first, each control before its descendants, so First returns the outermost match
        /// in tree order.
        /// </summary>
        private static IEnumerable<Control> All(Control control) =>
            control.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(All(c)));

        /// <summary>
        /// The train starts at latitude 52.0 and longitude 5.0 heading 90, which is why the follow
        /// tests expect a latitude near 52.0 and a longitude growing past 5.0.
        /// </summary>
        private static TSWDataTests.Game Game() => new TSWDataTests.Game("--lat 52.0 --lon 5.0 --heading 90 --port 31270");

        /// <summary>Runs the action and picks the file in the file dialog ("Save As" or "Open") it opens.</summary>
        private static void PickFile(Form owner, string caption, string path, Action action) =>
            SettingsTests.Answer(owner, caption, dialog =>
            {
                // The file-name box is the editable plain ComboBox; the exact type check skips
                // derived combo boxes in the dialog.
                All(dialog).OfType<ComboBox>().First(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
                // The confirm button is the caption without " As": "Save As" clicks "Save", and
                // "Open" clicks "Open".
                All(dialog).OfType<Button>().First(b => b.Text == caption.Replace(" As", "")).PerformClick();
            }, action);

        private static void WaitFor(Func<bool> done)
        {
            // Polls every 20 ms for up to 20 seconds while pumping messages, since the window's
            // work runs on this same thread.
            var deadline = DateTime.UtcNow.AddSeconds(20);
            while (!done() && DateTime.UtcNow < deadline)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
            // done is checked once more, so a condition met just at the deadline still passes;
            // otherwise the failure reads "timed out".
            Assert.True(done(), "timed out");
        }

        /// <summary>A shown main window in Classic mode (should the layout still be asked for, Classic is kept).</summary>
        private static MainForm Start()
        {
            Assert.NotNull(AppBaseTests.Radar.Value);
            // Written before the window is built, so it starts in Classic mode with
            // OpenServiceContextAfterFollow off.
            new TRMSettings { UIMode = UIMode.Classic, OpenServiceContextAfterFollow = false }.WriteSettings();
            UserHelper.GetUser();
            var form = new MainForm();
            SettingsTests.Answer(form, "Welcome to ThirdRails", onboarding => All(onboarding).OfType<Button>().First(b => b.Text == "OK").PerformClick(), form.Show);
            return form;
        }

        /// <summary>Follows the train until the window has its first positions, runs the check, then stops.</summary>
        private static void Following(MainForm form, Action check)
        {
            var follow = Field<BarCheckItem>(form, "btnFollow");
            follow.Checked = true;
            try
            {
                // At least two positions are awaited, so that the route path layer has something
                // to draw and Last is a stamped position.
                WaitFor(() => Locations(form)?.Count >= 2);
                check();
            }
            finally
            {
                // Unchecked in finally, so a failing check still stops following before the window
                // is disposed; DoEvents lets the window handle the change.
                follow.Checked = false;
                Application.DoEvents();
            }
        }

        private static ObservableCollection<Location> Locations(MainForm form) => Field<ObservableCollection<Location>>(form, "_locations");

        private static IList<MapItem> LayerItems(MainForm form, string getLayer) =>
            ((MapItemStorage)((VectorItemsLayer)Call(form, typeof(MainForm), getLayer)).Data).Items;

        private static string TempFile(string extension) => Path.Combine(Path.GetTempPath(), "MainWindowTests-" + Guid.NewGuid().ToString("N") + extension);

        [Fact]
        public void StartUp_AsksForTheUIModeOnTheFirstStartAndStaysUnlicensed()
        {
            Assert.NotNull(AppBaseTests.Radar.Value);
            // UIMode.None makes the window treat this as a first start and show the mode choice.
            new TRMSettings { UIMode = UIMode.None }.WriteSettings();
            string licence = FileHelper.GetDonationPoweredLicFilePath();
            // A file that is not a valid licence leaves the program unlicensed, which the visible
            // friend button confirms below.
            File.WriteAllText(licence, "not a licence");
            try
            {
                using (var form = new MainForm())
                {
                    SettingsTests.Answer(form, "Welcome to ThirdRails", onboarding =>
                    {
                        All(onboarding).OfType<RadioButton>().First(r => r.Text.StartsWith("Radar First")).Checked = true;
                        All(onboarding).OfType<Button>().First(b => b.Text == "OK").PerformClick();
                    }, form.Show);

                    // Choosing Radar First turns on HUD mode and is saved, as the next read of the
                    // settings shows.
                    Assert.True(Field<BarCheckItem>(form, "chkHudMode").Checked);
                    Assert.Equal(UIMode.RadarFirst, new TRMSettings().UIMode);
                    Assert.Equal(BarItemVisibility.Always, Field<BarButtonItem>(form, "btnThirdRailsFriend").Visibility);
                }
            }
            finally
            {
                File.Delete(licence);
            }
        }

        [Fact]
        public void Follow_DrawsTheTrainFromTheSimulatorOnTheMap()
        {
            using (Game())
            using (var form = Start())
            {
                // A desktop whose time separator is a dot still stamps the positions hh:mm:ss.
                CultureInfo.DefaultThreadCurrentCulture = new CultureInfo("fi-FI");
                try
                {
                    Following(form, () =>
                    {
                        var last = Locations(form).Last();
                        Assert.Equal(52.0, last.Lat, 2);
                        Assert.True(last.Long > 5.0, "the train runs east");
                        Assert.Contains(LayerItems(form, "GetRoutePathLayer"), item => item is MapPolyline);
                        Assert.Matches(@"^\d\d:\d\d:\d\d$", last.TimeStamp);
                    });
                }
                finally
                {
                    // Resetting to null gives later tests the system culture again.
                    CultureInfo.DefaultThreadCurrentCulture = null;
                }
            }
        }

        [Fact]
        public void Follow_WithoutTheGamesApiKeyStopsAndExplainsOnTheWindowsThread()
        {
            using (Game())
            using (var form = Start())
            {
                var keyFile = FileHelper.GetTSWAPIKeyFilePath(TswDetector.DetectRunningTswVersion());
                var key = File.ReadAllText(keyFile);
                // Without the key file for the detected TSW version, following has to stop and
                // show the "Train Sim World API" dialog; the key is put back in finally.
                File.Delete(keyFile);
                var follow = Field<BarCheckItem>(form, "btnFollow");
                bool? onWindowsThread = null;
                // Answered from a thread of its own, as a dialog shown on another thread would block the window's.
                using (new System.Threading.Timer(_ =>
                {
                    var dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Text == "Train Sim World API" && f.Visible);
                    // The timer fires every 200 ms on a pool thread; it does nothing until the
                    // dialog is visible, and only the first sighting is recorded.
                    if (dialog == null || onWindowsThread.HasValue) return;
                    // The check runs on the dialog's own thread: if the form needs no Invoke
                    // there, the dialog was shown on the window's thread.
                    onWindowsThread = (bool)dialog.Invoke((Func<bool>)(() => !form.InvokeRequired));
                    // BeginInvoke closes the dialog without making the timer thread wait for it.
                    dialog.BeginInvoke((Action)dialog.Close);
                }, null, 200, 200))
                try
                {
                    follow.Checked = true;
                    WaitFor(() => onWindowsThread.HasValue);
                    Assert.True(onWindowsThread);
                    // The window clears the follow button by itself after the dialog, before
                    // finally unchecks it again.
                    WaitFor(() => !follow.Checked);
                }
                finally
                {
                    follow.Checked = false;
                    File.WriteAllText(keyFile, key);
                }
            }
        }

        [Fact]
        public void QuickPOI_PlacesAPointOfInterestAtTheTrain()
        {
            using (Game())
            using (var form = Start())
            {
                Following(form, () =>
                {
                    Field<BarCheckItem>(form, "chkQuickPOI").Checked = true;
                    Field<TextEdit>(form, "txtDescription").Text = "Signal box";
                    Field<RadioGroup>(form, "rgType").SelectedIndex = (int)POIType.Info;
                    Field<SimpleButton>(form, "btnPlacePOI").PerformClick();

                    var pois = Field<List<POI>>(form, "_POIS");
                    var poi = pois.Last();
                    Assert.Equal("Signal box", poi.Description);
                    Assert.Equal(POIType.Info, poi.POIType);
                    Assert.Equal(52.0, poi.Lat, 2);
                    // The list of POIs and the POI layer must stay the same size, one callout for
                    // each POI.
                    Assert.Equal(pois.Count, LayerItems(form, "GetPOILayer").Count);

                    // A POI placed after a delete gets a new id, so deleting it removes that POI only.
                    Action<string> place = text => { Field<TextEdit>(form, "txtDescription").Text = text; Field<SimpleButton>(form, "btnPlacePOI").PerformClick(); };
                    Action<string> delete = text =>
                    {
                        ((VectorItemsLayer)Call(form, typeof(MainForm), "GetPOILayer")).SelectedItem = LayerItems(form, "GetPOILayer").OfType<MapCallout>().First(c => c.Text.StartsWith(text + "<"));
                        // Deleting asks for confirmation in a "ThirdRails" box, answered Yes.
                        SettingsTests.Answer(form, "ThirdRails", box => All(box).OfType<Button>().First(b => b.Text == "Yes").PerformClick(), () => Field<BarButtonItem>(form, "btnDeletePOI").PerformClick());
                    };
                    place("Bravo");
                    delete("Signal box");
                    place("Charlie");
                    delete("Charlie");
                    // Trace: Signal box, then Bravo is placed, Signal box is deleted, Charlie is
                    // placed and deleted, so Bravo is left last; a reused id would have taken
                    // Bravo away with Charlie.
                    Assert.Equal("Bravo", pois.Last().Description);
                    Assert.Equal(pois.Count, LayerItems(form, "GetPOILayer").Count);
                });
            }
        }

        [Fact]
        public void Project_SavesThePOIsAndOpensThemAgain()
        {
            string path = TempFile(".trp");
            try
            {
                using (var form = Start())
                {
                    var poi = new POI { Id = 1, Description = "Platform 4", POIType = POIType.Destination, Lat = 51.5, Long = -0.12, TimeStamp = "10:00:00" };
                    // AddPOI is called directly with a matching location, so this test needs no
                    // running game.
                    Call(form, typeof(MainForm), "AddPOI", new Location { Lat = poi.Lat, Long = poi.Long, TimeStamp = poi.TimeStamp }, poi);
                    PickFile(form, "Save As", path, () => Field<BarButtonItem>(form, "btnSaveProject").PerformClick());
                }
                // A second window reads nothing from the first, so the POI can only come from the
                // saved project.
                using (var form = Start())
                {
                    PickFile(form, "Open", path, () => Field<BarButtonItem>(form, "btnOpenProject").PerformClick());

                    // Opening a project puts its file name, without extension, into the window
                    // title.
                    Assert.Equal("ThirdRails - " + Path.GetFileNameWithoutExtension(path), form.Text);
                    Assert.Equal("Platform 4", Assert.Single(Field<List<POI>>(form, "_POIS")).Description);
                    Assert.Single(LayerItems(form, "GetPOILayer"));

                    // Starting a broadcast uploads the open project's POIs to the radar server.
                    Call(form, typeof(MainForm), "StartBroadCast");
                    using (var web = new System.Net.WebClient())
                        WaitFor(() => web.DownloadString(AppBaseTests.Radar.Value + "/api/radar/pois?viewId=" + Field<TRMSettings>(form, "_settings").ThirdRailsId).Contains("Platform 4"));
                    Call(form, typeof(MainForm), "StopBroadCast", false);
                }
            }
            finally
            {
                File.Delete(path);
            }
        }

        [Fact]
        public void RouteOffset_PickedOnTheMapIsSavedAndLoadedAgain()
        {
            string path = TempFile(".tro");
            try
            {
                using (Game())
                using (var form = Start())
                {
                    Following(form, () =>
                    {
                        Field<BarButtonItem>(form, "btnSetRouteOffset").PerformClick();
                        var map = Field<MapControl>(form, "mapControl1");
                        // Simulates a left click 20 pixels right of and below the map's centre
                        // while the window is picking the route offset.
                        Call(map, typeof(Control), "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, map.Width / 2 + 20, map.Height / 2 + 20, 0));
                        var offset = Field<Tuple<double, double>>(form, "_routeOffsetXY");
                        Assert.NotNull(offset);

                        PickFile(form, "Save As", path, () => Field<BarButtonItem>(form, "btnSaveRouteOffset").PerformClick());
                        // Clearing must empty the offset, so the value that compares equal
                        // afterwards can only have come from the file.
                        Field<BarButtonItem>(form, "btnClearRouteOffset").PerformClick();
                        Assert.Null(Field<Tuple<double, double>>(form, "_routeOffsetXY"));
                        PickFile(form, "Open", path, () => Field<BarButtonItem>(form, "btnLoadRouteOffset").PerformClick());
                        // Tuple equality compares both coordinates by value.
                        Assert.Equal(offset, Field<Tuple<double, double>>(form, "_routeOffsetXY"));
                    });
                }
            }
            finally
            {
                File.Delete(path);
            }
        }

        [Fact]
        public void Closing_SavesTheWindowAndLayoutThatTheNextStartReads()
        {
            // Both button states are run with different sizes, so a value left over from the first
            // pass cannot make the second pass succeed.
            foreach (bool mapControls in new[] { true, false })
            {
                var size = mapControls ? new Size(900, 700) : new Size(800, 640);
                using (var form = Start())
                {
                    form.Size = size;
                    Field<BarCheckItem>(form, "btnMapControls").Checked = mapControls;
                    form.Close();
                }
                // Closing writes the bar manager layout file that the next start reads back.
                Assert.True(File.Exists(FileHelper.GetBarManagerSettingFilePath()));
                using (var form = Start())
                {
                    Assert.Equal(mapControls, Field<BarCheckItem>(form, "btnMapControls").Checked);
                    Assert.Equal(size, form.Size);
                }
            }
        }
    }
}
