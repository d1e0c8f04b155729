/*
 * Tests for the logbook window and the ride-logging dialog, run against a throwaway LiteDB-style
 * database file. Each test seeds rides through LocalLogbook, opens LogbookForm on the same file,
 * and reads private controls by reflection through SettingsTests.Field. Modal windows such as the
 * edit form or delete confirmation are answered with SettingsTests.Answer. After the window
 * closes, the test checks what the form wrote back by reading the database again through the
 * shared _logbook.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using ThirdRails.Forms;
using ThirdRails.Usercontrols;
using ThirdRailsCore.Classes;
using ThirdRailsLogbook.Classes;
using Xunit;

namespace ThirdRails.Tests
{
    public class LogbookTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so the Guid in the name gives every test its
        /// own empty database file.
        /// </summary>
        private readonly string _dbPath = Path.Combine(Path.GetTempPath(), "LogbookTests-" + Guid.NewGuid().ToString("N") + ".db");
        /// <summary>
        /// Seeds and checks the same file the form opens, so rides added here are what the form
        /// loads and edits made there are read back here.
        /// </summary>
        private readonly LocalLogbook _logbook;

        public LogbookTests()
        {
            _logbook = new LocalLogbook(_dbPath);
        }

        public void Dispose()
        {
            // Removes the test's database once the test ends, so no file is left in the temp
            // folder.
            File.Delete(_dbPath);
        }

        /// <summary>
        /// Stores a ride with two GPS points, from distance 0 to the given miles, where the last
        /// point carries the "Brighton" announcement, plus one timetable row. Class is the loco's
        /// first word, so "Class 377" gives "Class".
        /// </summary>
        private Activity AddRide(DateTime date, string loco, double miles, string origin = "London Waterloo")
        {
            var activity = new Activity
            {
                Date = date,
                Description = "1A01",
                Origin = origin,
                Destination = "Brighton",
                Loco = loco,
                Class = loco.Split(' ')[0],
                Distance = miles,
                Duration = TimeSpan.FromMinutes(45),
                Simulator = "TSW",
                Guid = Guid.NewGuid().ToString("N"),
                Locations = new List<Location>
                {
                    new Location { Lat = 51.50, Long = -0.11, Speed = 0, Distance = 0, TimeStamp = "10:00:00" },
                    new Location { Lat = 51.40, Long = -0.15, Speed = 80, Distance = miles, TimeStamp = "10:45:00", Announcement = "Brighton" }
                },
                TimeTable = new List<TimeTableRow> { new TimeTableRow { Destination = "Brighton", Arrival = "10:45", RealArrival = "10:45" } }
            };
            _logbook.AddActivity(activity);
            return activity;
        }

        /// <summary>
        /// Reads a private field of a form or control by name, as SettingsTests.Field does.
        /// </summary>
        private static T Field<T>(object owner, string name) => SettingsTests.Field<T>(owner, name);

        /// <summary>
        /// Gives the rows bound to the grid, or null if the data source is not a
        /// List&lt;ActivityBase&gt;.
        /// </summary>
        private static List<ActivityBase> Rows(LogbookForm form) => Field<GridControl>(form, "gridControl").DataSource as List<ActivityBase>;

        [Fact]
        public void LogbookForm_ShowsTheRidesOfTheYearNewestFirstWithTotals()
        {
            // Two rides fall in the current year and one in the year before. The default period
            // shows only the first two, newest (Jan 9) first: 10 + 20 = 30 miles and 2 rides. All
            // Time brings the count to 3.
            int year = DateTime.Now.Year;
            AddRide(new DateTime(year, 1, 5), "Class 377", 10);
            AddRide(new DateTime(year, 1, 9), "Class 444", 20);
            AddRide(new DateTime(year - 1, 6, 1), "Class 377", 30);
            using (var form = new LogbookForm(_dbPath))
            {
                form.Show();
                var rows = Rows(form);
                Assert.Equal(new[] { "Class 444", "Class 377" }, rows.Select(r => r.Loco));
                Assert.Equal("2", Field<LabelControl>(form, "lblRides").Text);
                Assert.StartsWith("30.00 mi.", Field<LabelControl>(form, "lblTotalDistance").Text);

                Field<BarButtonItem>(form, "btnAllTime").PerformClick();
                Assert.Equal(3, Rows(form).Count);
                Assert.Equal("Period: All Time", Field<BarSubItem>(form, "mnuPeriod").Caption);
            }
        }

        [Fact]
        public void LogbookForm_PieOfMilesPerLocoSumsTheRidesOfEachLoco()
        {
            int year = DateTime.Now.Year;
            // The pie is expected to show 23 for Class 377, so the summed 10.4 + 12.4 = 22.8 must
            // come out rounded to a whole mile.
            AddRide(new DateTime(year, 1, 5), "Class 377", 10.4);
            AddRide(new DateTime(year, 1, 9), "Class 377", 12.4);
            AddRide(new DateTime(year, 1, 12), "Class 444", 20);
            using (var form = new LogbookForm(_dbPath))
            {
                form.Show();
                Field<BarButtonItem>(form, "btnMilesPerLoco").PerformClick();
                var series = Field<DevExpress.XtraCharts.ChartControl>(form, "chartControl").Series.Single();
                Assert.Equal("Miles per Loco", series.Name);
                var totals = series.Points.Cast<DevExpress.XtraCharts.SeriesPoint>().ToDictionary(p => (string)p.Argument, p => p.Values[0]);
                Assert.Equal(23, totals["Class 377"]);
                Assert.Equal(20, totals["Class 444"]);
            }
        }

        [Fact]
        public void LogbookForm_FocusedRideShowsItsRouteTimetableAndChart()
        {
            // The single ride is focused when the form opens, so its 2 GPS points, 1 timetable
            // stop and the one announced point appear without any click.
            AddRide(DateTime.Now.Date, "Class 377", 12);
            using (var form = new LogbookForm(_dbPath))
            {
                form.Show();
                Assert.Equal("2", Field<LabelControl>(form, "lblGPSPositions").Text);
                Assert.Equal("1", Field<LabelControl>(form, "lblTimetableStops").Text);
                var chart = Field<RideChartControl>(form, "_rideChartControlStatic");
                Assert.Equal(2, chart.Locations.Count);
                Assert.Equal("Brighton", chart.Annotations.Single().Announcement);
            }
        }

        [Fact]
        public void LogbookForm_ReplayShowsTheSpeedOfATSWRideInKmh()
        {
            // The ride's second point has speed 80. The overlay treats it as km/h for a TSW ride:
            // 80 km/h is about 49.71 mph.
            AddRide(DateTime.Now.Date, "Class 377", 12);
            using (var form = new LogbookForm(_dbPath))
            {
                form.Show();
                Field<BarButtonItem>(form, "btnReplay").PerformClick();
                // Replay runs on a timer, so messages are pumped here until the first tick moves
                // _counterTick, or 10 seconds pass.
                var until = DateTime.Now.AddSeconds(10);
                while (Field<int>(form, "_counterTick") < 1 && DateTime.Now < until)
                    Application.DoEvents();
                var overlay = Field<DevExpress.XtraMap.MapOverlay>(form, "_routeReplayOverlay");
                Assert.Contains("Speed: 49.71 mph  /  80.00 km/h", ((DevExpress.XtraMap.MapOverlayTextItem)overlay.Items.First()).Text);
            }
        }

        [Fact]
        public void LogbookForm_EditedRideIsStoredAndMarkedForRepublishing()
        {
            // The three rides are dated today, yesterday and two days ago, so in the grid the ride
            // is row 0 and other is row 1. Two rides share the origin "London Waterloo".
            var ride = AddRide(DateTime.Now.Date, "Class 377", 12);
            var other = AddRide(DateTime.Now.Date.AddDays(-1), "Class 444", 20, "Victoria");
            AddRide(DateTime.Now.Date.AddDays(-2), "Class 377", 5);
            using (var form = new LogbookForm(_dbPath))
            {
                form.Show();
                // Share stays disabled until a ride has been changed.
                Assert.False(Field<BarButtonItem>(form, "btnShare").Enabled);
                // A description typed into the ride's drop-down cell is stored on that ride when another ride is clicked.
                var cells = Field<GridControl>(form, "gridControl").Controls.OfType<DataGridView>().Single();
                // Finds the grid column tied to the colDescription object through its Tag, in row
                // 0, which is the ride being edited.
                cells.CurrentCell = cells[cells.Columns.Cast<DataGridViewColumn>().Single(c => c.Tag == Field<object>(form, "colDescription")).Index, 0];
                cells.BeginEdit(true);
                // Waits until the cell's drop-down editor has been created before typing into it.
                LiveDriveTests.Pump(() => cells.Controls.OfType<ComboBox>().Any());
                cells.Controls.OfType<ComboBox>().Single().Text = "1A02";
                // Moving to another row commits the typed description, so ride is stored with
                // "1A02" and other keeps "1A01".
                cells.CurrentCell = cells[0, 1];
                Assert.Equal("1A02", _logbook.GetActivityById<Activity>(ride.Id).Description);
                Assert.Equal("1A01", _logbook.GetActivityById<Activity>(other.Id).Description);
                // Puts the focus back on row 0 so the Edit button acts on ride.
                cells.CurrentCell = cells[0, 0];
                // Fills in the edit form: the box after the "Origin" caption, whose drop-down lists the rides' origins, then OK.
                SettingsTests.Answer(form, "Edit", box =>
                {
                    var fields = box.Controls.OfType<TableLayoutPanel>().Single().Controls.Cast<Control>().ToList();
                    var origin = (ComboBoxEdit)fields[fields.FindIndex(c => c is Label && c.Text == "Origin") + 1];
                    var list = origin.Controls.OfType<ComboBox>().Single();
                    list.DroppedDown = true;
                    // The origin drop-down holds each origin once, even though two rides start at
                    // London Waterloo.
                    Assert.Equal(new object[] { "London Waterloo", "Victoria" }, list.Items.Cast<object>());
                    list.DroppedDown = false;
                    origin.Text = "Clapham Junction";
                    box.AcceptButton.PerformClick();
                }, () => Field<BarButtonItem>(form, "btnEdit").PerformClick());
                Assert.True(Field<BarButtonItem>(form, "btnShare").Enabled);
            }
            // Changing the origin marks the ride for republishing and leaves its two stored GPS
            // points as they were.
            var stored = _logbook.GetActivityById<Activity>(ride.Id);
            Assert.Equal("Clapham Junction", stored.Origin);
            Assert.True(stored.Republish);
            Assert.Equal(2, stored.Locations.Count);
        }

        [Fact]
        public void LogbookForm_DeleteAfterConfirmationRemovesTheRide()
        {
            // Radar.Value is read before the form opens, as ServicesTests also does.
            var radar = AppBaseTests.Radar.Value;
            var ride = AddRide(DateTime.Now.Date, "Class 377", 12);
            using (var form = new LogbookForm(_dbPath))
            {
                form.Show();
                SettingsTests.Answer(form, "TRM", box => box.Controls.OfType<Button>().First(b => b.Text == "Yes").PerformClick(),
                    () => Field<BarButtonItem>(form, "btnDelete").PerformClick());
                // Answering Yes removes the ride both from the grid and from the database.
                Assert.Empty(Rows(form));
            }
            Assert.Null(_logbook.GetActivityById<Activity>(ride.Id));
        }

        [Fact]
        public void LogDialog_RideDetailsAreStoredInTheLogbook()
        {
            // RouteAndScenario holds route and scenario joined by '|'. The dialog splits them into
            // Route "Brighton Main Line" and Scenario "1A01 Morning".
            var info = new BroadCastInfo { Origin = "London Waterloo", Destination = "Brighton", StockInfo = "Formed of 8 cars", TOC = "Southern", RouteAndScenario = "Brighton Main Line|1A01 Morning", RollingStock = "Class 377" };
            var locations = new ObservableCollection<Location>
            {
                new Location { Lat = 51.50, Long = -0.11, Distance = 0, TimeStamp = "10:00:00" },
                new Location { Lat = 51.40, Long = -0.15, Distance = 12, TimeStamp = "10:45:00" }
            };
            using (var owner = new Form())
            using (var dialog = new LogDialog(12, info, locations, true))
            {
                owner.Show();
                DialogResult result = DialogResult.None;
                SettingsTests.Answer(owner, "Log your ride", box =>
                {
                    // Ticking "Stop broadcasting" before OK is what makes StopRequested true once
                    // the dialog closes.
                    box.Controls.OfType<TableLayoutPanel>().Single().Controls.OfType<CheckBox>().Single(c => c.Text == "Stop broadcasting").Checked = true;
                    box.AcceptButton.PerformClick();
                }, () => result = dialog.ShowDialog(owner));
                Assert.Equal(DialogResult.OK, result);
                Assert.True(dialog.StopRequested);
                // What the main window copies from the dialog into the ride it logs.
                Activity activity = ThirdRailsLogbook.Helpers.ActivityHelper.CreateActivity(info, locations.ToList());
                activity.Route = dialog.Route;
                activity.Scenario = dialog.Scenario;
                activity.Origin = dialog.Origin;
                activity.Destination = dialog.Destination;
                activity.Stock = dialog.StockInfo;
                activity.TOC = dialog.TOC;
                _logbook.AddActivity(activity);
            }
            // Only this one activity was stored, so Single reads it back and checks the fields
            // copied from the dialog.
            var stored = _logbook.GetAllActivities<ActivityBase>().Single();
            Assert.Equal("Brighton Main Line", stored.Route);
            Assert.Equal("1A01 Morning", stored.Scenario);
            Assert.Equal("Formed of 8 cars", stored.Stock);
            Assert.Equal("London Waterloo", stored.Origin);
        }
    }
}
