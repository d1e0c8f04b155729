/*
 * Drives the broadcast info form's Service Context from start to finish on the UI thread. Each
 * test first prepares a source on disk: a saved service, a timetable file, or a temporary
 * RailWorks folder holding a converted scenario. ChooseServiceContext then opens the form modally
 * for one region and polls a step that answers the source's dialogs. When the step reports done
 * and no dialog other than the form is open, it clicks broadcast so ShowDialog returns OK, and the
 * resulting BroadCastInfo and route-info text are checked. Temporary files, the logbook ride and
 * the RailDriverPath setting are removed or restored in finally blocks.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using ThirdRails.Forms;
using ThirdRails.Helpers;
using ThirdRails.UserControls;
using ThirdRailsCore.Classes;
using ThirdRailsCore.Enums;
using ThirdRailsCore.Helpers;
using ThirdRailsLogbook.Classes;
using Xunit;
using static ThirdRails.Tests.AnnouncementScreensTests;

namespace ThirdRails.Tests
{
    public class ServiceContextTests
    {
        /// <summary>
        /// Searches the whole control tree for a button with exactly this caption; First throws
        /// when none matches, which fails the test at that point.
        /// </summary>
        private static SimpleButton Button(Form form, string text) =>
            AllControls(form).OfType<SimpleButton>().First(b => b.Text == text);

        /// <summary>
        /// Opens the Service Context for the region as the main window does, lets the step drive
        /// the source's dialogs, applies and returns what the main window reads.
        /// </summary>
        private static BroadCastInfo ChooseServiceContext(RealDriveRegion region, Func<BroadcastInfoForm, bool> step, out string routeInfo)
        {
            // The form starts with an empty BroadCastInfo, so every field asserted later can only
            // have come from the chosen source.
            using (var form = new BroadcastInfoForm(false, false, region) { BroadCastInfo = new BroadCastInfo() })
            {
                bool sourceDone = false;
                // The callback runs in two phases: it calls the step until the step reports its
                // source done, then waits for the right moment to click broadcast, returning true
                // only after that click.
                var timer = DriveDialogs(() =>
                {
                    if (!sourceDone)
                    {
                        // The step's result is latched, so once it returns true it is never called
                        // again on later polls.
                        sourceDone = step(form);
                        return false;
                    }
                    // Polling continues while any dialog besides the form is still open, so the
                    // broadcast click comes only after the source's dialogs have closed.
                    if (OwnDialogs().Any(f => f != form))
                        return false;
                    Field<SimpleButton>(form, "btnBroadCast").PerformClick();
                    return true;
                });
                // ShowDialog blocks in its own modal message loop, and the polling above runs
                // inside that loop until broadcast closes the form.
                var result = form.ShowDialog();
                // The timer is disposed as soon as the modal loop returns, so it stops polling
                // before the result is checked.
                timer.Dispose();
                Assert.Equal(DialogResult.OK, result);
                // The route-info label is read before the form is disposed; the tests compare it
                // with a duration string.
                routeInfo = Field<LabelControl>(form, "lblRouteInfo").Text;
                return form.BroadCastInfo;
            }
        }

        /// <summary>
        /// Enters the file in the (Mono) file dialog once it shows and confirms it.
        /// </summary>
        private static bool ChooseFile(FileDialog dialog, string file)
        {
            // Reads the file dialog's private form; while it is null or hidden the dialog has not
            // appeared yet, so false tells the poller to try again on its next tick.
            var dialogForm = typeof(FileDialog).GetField("form", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(dialog) as Form;
            if (dialogForm == null || !dialogForm.Visible)
                return false;
            ((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(dialog)).Text = file;
            ((Button)typeof(FileDialog).GetField("openSaveButton", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(dialog)).PerformClick();
            // True is returned only after the name has been entered and the open/save button
            // clicked.
            return true;
        }

        [Fact]
        public void ServiceFileSavedFromTheContextIsLoadedBack()
        {
            // A Guid in the name stops repeated or parallel runs from sharing a file.
            var file = Path.Combine(Path.GetTempPath(), "ServiceContext-" + Guid.NewGuid().ToString("N") + ".service");
            try
            {
                // Region None is used here only to reach the save button; this form is shown
                // without being modal.
                using (var form = new BroadcastInfoForm(false, false, RealDriveRegion.None))
                {
                    form.BroadCastInfo = new BroadCastInfo { TagName = "1A23 PAD-RDG", TrainNumber = "1A23", Origin = "London Paddington", Destination = "Reading", TOC = "GWR", Tag = "crew" };
                    form.Show();
                    var control = Field<ThirdRailsControl>(form, "thirdRailsControl1");
                    // The poller answers the save dialog with the temporary path while the click
                    // below is blocked inside it.
                    var timer = DriveDialogs(() => ChooseFile(Field<SaveFileDialog>(control, "saveFileDialog"), file));
                    // This click opens the SaveFileDialog modally and returns only after
                    // ChooseFile has confirmed the path.
                    Field<DevExpress.XtraBars.BarButtonItem>(control, "btnSaveService").PerformClick();
                    timer.Dispose();
                }
                // The ServiceFile region loads the same file back through the control's
                // openFileDialog.
                var info = ChooseServiceContext(RealDriveRegion.ServiceFile,
                    form => ChooseFile(Field<OpenFileDialog>(Field<ThirdRailsControl>(form, "thirdRailsControl1"), "openFileDialog"), file), out _);

                // All six fields are compared as one array, so a failure shows which position
                // differs.
                Assert.Equal(new[] { "1A23 PAD-RDG", "1A23", "London Paddington", "Reading", "GWR", "crew" },
                    new[] { info.TagName, info.TrainNumber, info.Origin, info.Destination, info.TOC, info.Tag });
            }
            finally
            {
                File.Delete(file);
            }
        }

        /// <summary>
        /// The editor is expected to have exactly one ToolStrip; Single throws otherwise.
        /// </summary>
        private static ToolStripItem Tool(Form form, string text) =>
            AllControls(form).OfType<ToolStrip>().Single().Items.Cast<ToolStripItem>().First(i => i.Text == text);

        [Fact]
        public void TimetableFileGivesItsPathAndDuration()
        {
            var file = Path.Combine(Path.GetTempPath(), "ServiceContext-" + Guid.NewGuid().ToString("N") + ".ttt");
            string error = string.Empty;
            // Writes the file directly with two stops; error receives any message from the save.
            PersistentHelper.SaveObject(file, new List<TimeTableRow>
            {
                new TimeTableRow { Destination = "Amsterdam Centraal", Departure = "10:02" },
                new TimeTableRow { Destination = "Utrecht Centraal", Arrival = "10:29", Departure = "10:31" }
            }, ref error);
            try
            {
                // The last stop is typed into the Timetable Editor's new row after opening the file.
                using (var editor = new TimetableEditorForm())
                {
                    editor.Show();
                    var timer = DriveDialogs(() =>
                    {
                        // The open dialog is found by its "Open" caption; its name box is the
                        // plain drop-down ComboBox, and the exact type check rules out subclasses.
                        var dialog = OwnDialogs().FirstOrDefault(f => f.Text == "Open");
                        if (dialog == null) return false;
                        AllControls(dialog).OfType<ComboBox>().First(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown).Text = file;
                        AllControls(dialog).OfType<Button>().First(b => b.Text == "Open").PerformClick();
                        return true;
                    });
                    Tool(editor, "Open...").PerformClick();
                    timer.Dispose();
                    var grid = AllControls(editor).OfType<DataGridView>().Single();
                    // Three rows are the two loaded stops plus the grid's empty new row, into
                    // which the last stop is typed.
                    Assert.Equal(3, grid.Rows.Count);
                    // Column 0 gets the destination and column 1 the time. Against the first
                    // departure of 10:02, the time 11:07 gives the 65 minutes asserted below.
                    foreach (var (column, text) in new[] { (0, "Arnhem Centraal"), (1, "11:07") })
                    {
                        grid.CurrentCell = grid.Rows[2].Cells[column];
                        grid.BeginEdit(true);
                        grid.EditingControl.Text = text;
                        // Marks the cell dirty so that EndEdit commits the typed text.
                        grid.NotifyCurrentCellDirty(true);
                        grid.EndEdit();
                    }
                    // Moving the current cell off the new row commits it as a real row before
                    // Save.
                    grid.CurrentCell = grid.Rows[0].Cells[0];
                    Tool(editor, "Save").PerformClick();
                }
                // The TimetableFile region opens the same file through openFileDialogTimeTable.
                var info = ChooseServiceContext(RealDriveRegion.TimetableFile,
                    form => ChooseFile(Field<OpenFileDialog>(Field<ThirdRailsControl>(form, "thirdRailsControl1"), "openFileDialogTimeTable"), file), out var routeInfo);

                Assert.Equal(file, info.TimeTableFilePath);
                Assert.Null(info.LiveTimeTable);
                // 10:02 to 11:07 is 65 minutes, shown as 01:05:00.
                Assert.Equal("01:05:00", routeInfo);
            }
            finally
            {
                File.Delete(file);
            }
        }

        /// <summary>
        /// Wraps text in the English localised-string element that the property files and the
        /// scenario use for display names.
        /// </summary>
        private static string Localised(string text) =>
            "<Localisation-cUserLocalisedString><English>" + text + "</English></Localisation-cUserLocalisedString>";

        [Fact]
        public void ScenarioCatalogGivesTheFreightServiceOfTheRetrievedScenario()
        {
            // The temporary root gets RailWorks-style Content/Routes/R1/Scenarios/S1 and plugins
            // folders.
            var root = Path.Combine(Path.GetTempPath(), "RailWorks-" + Guid.NewGuid().ToString("N"));
            var scenarioFolder = Path.Combine(root, "Content", "Routes", "R1", "Scenarios", "S1");
            Directory.CreateDirectory(scenarioFolder);
            Directory.CreateDirectory(Path.Combine(root, "plugins"));
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Serz.exe"), Path.Combine(root, "Serz.exe"));
            File.WriteAllText(Path.Combine(root, "Content", "Routes", "R1", "RouteProperties.xml"),
                "<cRouteProperties><DisplayName>" + Localised("Test Line") + "</DisplayName></cRouteProperties>");
            // A StartTime of 36000 seconds is 10:00, the first departure asserted later.
            File.WriteAllText(Path.Combine(scenarioFolder, "ScenarioProperties.xml"),
                "<cScenarioProperties><DisplayName>" + Localised("Yard Trip") + "</DisplayName><ScenarioClass>eStandardScenarioClass</ScenarioClass>" +
                "<StartTime>36000</StartTime><FrontEndDriverList><sDriverFrontEndDetails><PlayerDriver>eTrue</PlayerDriver><LocoName>" + Localised("Class 66") +
                "</LocoName></sDriverFrontEndDetails></FrontEndDriverList></cScenarioProperties>");
            var xml = Path.Combine(root, "Scenario.xml");
            // The player driver picks up at Yard A (36600 s, 10:10) and drops off at Yard B (38400
            // s, 10:40).
            File.WriteAllText(xml,
                "<cRecordSet><Record><cConsist><Driver><cDriver><ServiceName>" + Localised("6Z01 Yard Trip") + "</ServiceName><PlayerDriver>1</PlayerDriver>" +
                "<DriverInstruction><cConsistOperations><DeltaTarget>" +
                "<cDriverInstructionTarget><DisplayName>Yard A</DisplayName><Operation>ePick up</Operation><ArrivalTime>36600</ArrivalTime></cDriverInstructionTarget>" +
                "<cDriverInstructionTarget><DisplayName>Yard B</DisplayName><Operation>eDrop off</Operation><ArrivalTime>38400</ArrivalTime></cDriverInstructionTarget>" +
                "</DeltaTarget></cConsistOperations></DriverInstruction></cDriver></Driver></cConsist></Record></cRecordSet>");
            // Serz converts the XML into Scenario.bin inside the scenario folder.
            Serz.Program.Main(new[] { xml, "/bin:" + Path.Combine(scenarioFolder, "Scenario.bin") });

            var railDriverPath = Properties.Settings.Default.RailDriverPath;
            // The setting is pointed at the temporary plugins folder and restored in finally,
            // because it persists beyond this test.
            Properties.Settings.Default.RailDriverPath = Path.Combine(root, "plugins");
            // A logbook ride, which brings its distance, is chosen before the scenario.
            var logbook = new LocalLogbook(FileHelper.GetLocalLogbookFileName());
            // The ride has a distance of 10, which the last assertions show is not kept.
            var ride = new Activity { Date = DateTime.Now, Description = "Ride " + Guid.NewGuid().ToString("N"), Distance = 10,
                TimeTable = new List<TimeTableRow> { new TimeTableRow { Destination = "Yard A", Departure = "09:00" }, new TimeTableRow { Destination = "Yard C", Arrival = "09:20" } } };
            logbook.AddActivity(ride);
            try
            {
                int retrieved = 0;
                bool scenarioOpened = false;
                var info = ChooseServiceContext(RealDriveRegion.Logbook, form =>
                {
                    // While the picker is open, the ride's row is selected by its description in
                    // column 1, and then the picker is confirmed.
                    var picker = OwnDialogs().OfType<ActivityPickerForm>().FirstOrDefault();
                    if (picker != null)
                    {
                        var grid = AllControls(picker).OfType<DataGridView>().Single();
                        grid.CurrentCell = grid.Rows.Cast<DataGridViewRow>().First(r => (string)r.Cells[1].Value == ride.Description).Cells[0];
                        Button(picker, "OK").PerformClick();
                        return false;
                    }
                    if (!scenarioOpened)
                    {
                        scenarioOpened = true;
                        // BeginInvoke lets this tick return before the button opens its dialog; a
                        // direct click would keep the step blocked inside that dialog's modal
                        // loop.
                        form.BeginInvoke((Action)(() => Field<DevExpress.XtraBars.BarButtonItem>(Field<ThirdRailsControl>(form, "thirdRailsControl1"), "btnTSScenario").PerformClick()));
                        return false;
                    }
                    var dialog = OwnDialogs().OfType<TSScenarioCatalogForm>().FirstOrDefault();
                    // Waits until the catalog dialog is open and its scenario grid has been bound.
                    if (dialog == null || ((dialog.Controls.Find("gridControlScenarios", true).FirstOrDefault() as DevExpress.XtraGrid.GridControl)?.DataSource == null))
                        return false;
                    // Retrieved twice, as when another scenario is chosen.
                    if (retrieved++ < 2)
                    {
                        // retrieved is 0 and then 1 here, so Retrieve is clicked twice and the
                        // third pass confirms with OK.
                        Button(dialog, "Retrieve Timetable").PerformClick();
                        return false;
                    }
                    Button(dialog, "OK").PerformClick();
                    return true;
                }, out var routeInfo);

                Assert.True(info.IsScenarioFromTS);
                Assert.Equal("Test Line|Yard Trip", info.RouteAndScenario);
                Assert.Equal(ServiceType.Freight, info.ServiceType);
                Assert.Equal(new[] { "Yard A", "Yard A", "Yard B" }, info.LiveTimeTable.Select(r => r.Destination));
                Assert.Equal(ActionType.FreightOperation, info.LiveTimeTable[0].Action);
                // 10:00 comes from the scenario's StartTime of 36000 seconds.
                Assert.Equal("10:00", info.LiveTimeTable[0].Departure);
                Assert.Equal("Yard B", info.Destination);
                // The scenario gives a duration and no distance: the ride's is not kept.
                Assert.Equal("00:40:00", routeInfo);

                // Clearing the chosen service leaves no scenario behind.
                using (var form = new BroadcastInfoForm(false, false, RealDriveRegion.None) { BroadCastInfo = info })
                {
                    form.Show();
                    var label = Field<LabelControl>(Field<ThirdRailsControl>(form, "thirdRailsControl1"), "lblRealtimeService");
                    // Clicking the realtime-service label is the action that clears the chosen
                    // service.
                    WeatherScreensTests.InvokeOnClick(label);
                    Assert.False(form.BroadCastInfo.IsScenarioFromTS);
                }
            }
            finally
            {
                // Removes the ride, restores the setting and deletes the whole temporary tree,
                // even when an assertion has failed.
                logbook.Delete(ride);
                Properties.Settings.Default.RailDriverPath = railDriverPath;
                Directory.Delete(root, true);
            }
        }
    }
}
