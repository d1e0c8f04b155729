/*
 * Tests the Zeus weather screens through their private controls. Covered are the preset workshop
 * and story edit dialog saving to a temporary preset database, and the story editor's insert,
 * span, fit, generate and validation. Also covered are the presentation grid, the story strip, the
 * preset tiles, and the HUD console fed by a live runtime bridge. Field reads private fields by
 * reflection, and Story builds an Autumn story whose anchors are numbered in order. WithDialog
 * polls with a WinForms timer, so a modal dialog opened by a click can be answered on the same
 * thread.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BraneBex.Catalog;
using BraneBex.Interpolation;
using BraneBex.Lifecycle;
using BraneBex.Model;
using BraneBex.Playback;
using BraneBex.Presets;
using BraneBex.Profiles;
using BraneBex.Runtime;
using BraneBex.Transitions;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using ThirdRails.Forms;
using ThirdRails.Usercontrols;
using ThirdRailsCore.Classes.Zeus;
using ThirdRailsCore.Data;
using Xunit;

namespace ThirdRails.Tests
{
    public class WeatherScreensTests
    {
        /// <summary>
        /// A wrong name makes GetField return null, and the call then throws, failing the test.
        /// </summary>
        private static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
        }

        /// <summary>
        /// Anchors are numbered 0, 1, 2… in argument order, and each takes the story's trigger
        /// mode. The season is always Autumn, which lets tests see a save switch it to Auto.
        /// </summary>
        private static WeatherStory Story(WeatherTriggerMode mode, params (double at, WeatherProfileType profile, FogMode fog)[] anchors)
        {
            return new WeatherStory
            {
                Season = Season.Autumn,
                TriggerMode = mode,
                Anchors = anchors.Select((a, i) => new WeatherAnchor { Sequence = i, TriggerMode = mode, TriggerValue = a.at, WeatherProfile = a.profile, FogMode = a.fog }).ToList()
            };
        }

        // Answers the next modal dialog of type T (opened by the action) on the UI thread, then closes it through answer.
        private static void WithDialog<T>(Action open, Action<T> answer, Form opener = null) where T : Form
        {
            // The timer ticks on the UI thread's message loop, which includes the modal loop that
            // open starts.
            var timer = new Timer { Interval = 20 };
            var deadline = DateTime.UtcNow.AddSeconds(15);
            Exception failure = null;
            timer.Tick += (s, e) =>
            {
                // Picks the most recently opened visible form of type T, skipping the opener so
                // that WithDialog<Form> is not answered with the window that opened the dialog.
                var dialog = Application.OpenForms.OfType<T>().LastOrDefault(f => f.Visible && f != opener);
                if (dialog == null && DateTime.UtcNow > deadline)
                {
                    // Another modal window (an error message) came instead: close it so the test fails rather than hangs.
                    timer.Stop();
                    // After 15 seconds with no match, the newest visible modal window is closed
                    // and named in the exception.
                    var other = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && f.Modal);
                    failure = new TimeoutException(typeof(T).Name + " did not open; " + (other?.Text ?? "no window") + " did.");
                    other?.Close();
                    return;
                }
                if (dialog == null) return;
                // Stopping before answer ensures a later tick cannot answer again while answer
                // runs or opens dialogs of its own.
                timer.Stop();
                // If answer throws, the exception is kept and the dialog is cancelled, so its
                // modal loop ends and open returns instead of hanging.
                try { answer(dialog); }
                catch (Exception ex) { failure = ex; dialog.DialogResult = DialogResult.Cancel; }
            };
            timer.Start();
            try { open(); }
            finally { timer.Dispose(); }
            // The kept failure is rethrown only after open has returned and the timer has been
            // disposed.
            if (failure != null) throw failure;
        }

        /// <summary>
        /// Each test gets a fresh database path, which it deletes in finally.
        /// </summary>
        private static string TempDatabase() => Path.Combine(Path.GetTempPath(), "WeatherScreensTests-" + Guid.NewGuid().ToString("N") + ".db");

        [Fact]
        public void Workshop_SavesANewPresetAndItsCopyToTheStoreAndListsThem()
        {
            var file = TempDatabase();
            try
            {
                using (var form = new WeatherPresetWorkshopForm(file))
                {
                    form.Show();
                    // New opens the edit dialog modally; the answer fills in the name, the
                    // description and a two-anchor time story, then confirms.
                    WithDialog<WeatherStoryEditDialogForm>(() => Field<BarButtonItem>(form, "btnNew").PerformClick(), dialog =>
                    {
                        Field<TextEdit>(dialog, "_presetNameEditor").Text = "Grey morning";
                        Field<TextEdit>(dialog, "_presetDescriptionEditor").Text = "Cloud, then rain";
                        Field<WeatherEditorControl>(dialog, "weatherEditorControl1").LoadStory(Story(WeatherTriggerMode.Time,
                            (0, WeatherProfileType.HeavyCloud, FogMode.Haze), (1800, WeatherProfileType.LightRain, FogMode.None)));
                        Field<SimpleButton>(dialog, "btnOK").PerformClick();
                    });

                    // A separate database object on the same file reads back what the workshop
                    // wrote, not the form's cached list.
                    var saved = new WeatherStoryPresetDB(file).GetPresets().Single();
                    Assert.Equal("Grey morning", saved.Name);
                    Assert.Equal("Cloud, then rain", saved.Description);
                    Assert.Equal(WeatherStoryPresetSource.User, saved.Source);
                    // Workshop presets apply to any season.
                    Assert.Equal(Season.Auto, saved.Story.Season);
                    Assert.Equal(new[] { 0d, 1800d }, saved.Story.Anchors.Select(a => a.TriggerValue).ToArray());
                    Assert.Equal(new[] { FogMode.Haze, FogMode.None }, saved.Story.Anchors.Select(a => a.FogMode).ToArray());
                    // With one preset the caption uses the singular form.
                    Assert.Equal("1 preset", Field<BarStaticItem>(form, "barTxtCount").Caption);

                    // Copy keeps the story under a new Id and a "- Copy" name.
                    WithDialog<WeatherStoryEditDialogForm>(() => Field<BarButtonItem>(form, "btnCopy").PerformClick(),
                        dialog => Field<SimpleButton>(dialog, "btnOK").PerformClick());
                    // Ordering by name gives the original and the copy a fixed order for the
                    // comparisons.
                    var presets = new WeatherStoryPresetDB(file).GetPresets().OrderBy(p => p.Name).ToList();
                    Assert.Equal(new[] { "Grey morning", "Grey morning - Copy" }, presets.Select(p => p.Name).ToArray());
                    Assert.NotEqual(presets[0].Id, presets[1].Id);
                    Assert.Equal(WeatherProfileType.LightRain, presets[1].Story.Anchors[1].WeatherProfile);
                    Assert.Equal("2 presets", Field<BarStaticItem>(form, "barTxtCount").Caption);
                    // The copy is focused after the reload.
                    Assert.Equal("Grey morning - Copy", ((WeatherStoryPreset)Field<GridView>(form, "gvPresets").GetFocusedRow()).Name);
                }
            }
            finally
            {
                File.Delete(file);
            }
        }

        [Fact]
        public void Workshop_KeepsTheDialogOpenWithoutAName()
        {
            var file = TempDatabase();
            try
            {
                using (var form = new WeatherPresetWorkshopForm(file))
                {
                    form.Show();
                    bool stayedOpen = false;
                    WithDialog<WeatherStoryEditDialogForm>(() => Field<BarButtonItem>(form, "btnNew").PerformClick(), dialog =>
                    {
                        // OK with an empty name must leave the dialog visible with DialogResult
                        // None; that is recorded before Cancel closes it, so WithDialog can
                        // return.
                        Field<SimpleButton>(dialog, "btnOK").PerformClick();
                        stayedOpen = dialog.Visible && dialog.DialogResult == DialogResult.None;
                        Field<SimpleButton>(dialog, "btnCancel").PerformClick();
                    });
                    Assert.True(stayedOpen);
                    Assert.Empty(new WeatherStoryPresetDB(file).GetPresets());
                }
            }
            finally
            {
                File.Delete(file);
            }
        }

        [Fact]
        public void StoryEditor_InsertsAndSpansAnchorsAndHandsTheStoryBack()
        {
            // Starts from 0 s Clear with no fog and 1200 s HeavyCloud with Fog.
            var story = Story(WeatherTriggerMode.Time, (0, WeatherProfileType.Clear, FogMode.None), (1200, WeatherProfileType.HeavyCloud, FogMode.Fog));
            using (var dialog = new WeatherStoryEditDialogForm(story))
            {
                dialog.Show();
                var editor = Field<WeatherEditorControl>(dialog, "weatherEditorControl1");
                var grid = Field<GridView>(editor, "gvAnchors");
                Assert.Equal(Season.Autumn, editor.SelectedSeason);

                // Insert goes before the focused anchor, halfway, one profile step towards it.
                grid.FocusedRowHandle = grid.GetRowHandle(1);
                // With anchor 1 focused, the insert lands at 600, halfway between the two, with
                // LightCloud, one step from Clear towards HeavyCloud.
                Field<SimpleButton>(editor, "btnAddAnchor").PerformClick();
                // A span repeats the focused anchor ten minutes later and shifts the rest.
                grid.FocusedRowHandle = grid.GetRowHandle(0);
                // Spanning anchor 0 adds Clear at 600 and shifts the later anchors by 600, to 1200
                // LightCloud and 1800 HeavyCloud.
                Field<SimpleButton>(editor, "btnCreateSpan").PerformClick();

                // The dialog is closed with OK, as a confirmed edit would be, before WeatherStory
                // is read.
                dialog.DialogResult = DialogResult.OK;
                dialog.Close();
                var result = dialog.WeatherStory;
                Assert.Equal(new[] { 0d, 600d, 1200d, 1800d }, result.Anchors.Select(a => a.TriggerValue).ToArray());
                Assert.Equal(new[] { WeatherProfileType.Clear, WeatherProfileType.Clear, WeatherProfileType.LightCloud, WeatherProfileType.HeavyCloud },
                    result.Anchors.Select(a => a.WeatherProfile).ToArray());
                // The sequence numbers are renumbered to follow the new order.
                Assert.Equal(new[] { 0, 1, 2, 3 }, result.Anchors.Select(a => a.Sequence).ToArray());
                Assert.Equal(FogMode.Fog, result.Anchors[3].FogMode);
            }
        }

        [Fact]
        public void StoryEditor_FitsTheStoryOrASelectionToALength()
        {
            using (var form = new Form())
            {
                var editor = new WeatherEditorControl();
                form.Controls.Add(editor);
                form.Show();
                editor.LoadStory(Story(WeatherTriggerMode.Time, (0, WeatherProfileType.Clear, FogMode.None), (600, WeatherProfileType.LightCloud, FogMode.None),
                    (1200, WeatherProfileType.HeavyCloud, FogMode.None), (1800, WeatherProfileType.LightRain, FogMode.None)));
                var length = Field<BarEditItem>(editor, "seLength");
                var fit = Field<BarButtonItem>(editor, "btnFit");
                // The length shows the story's span: the last anchor at 1800 s is 30 minutes.
                Assert.Equal(30d, Convert.ToDouble(length.EditValue));

                // The whole story is scaled to 60 minutes.
                length.EditValue = 60d;
                // Scaling 30 minutes to 60 doubles every trigger value: 0, 600, 1200, 1800 become
                // 0, 1200, 2400, 3600.
                fit.PerformClick();
                Assert.Equal(new[] { 0d, 1200d, 2400d, 3600d }, editor.Anchors.Select(a => a.TriggerValue).ToArray());

                // A selection is scaled and the anchors after it keep their spacing.
                var grid = Field<GridView>(editor, "gvAnchors");
                grid.ClearSelection();
                grid.SelectRow(grid.GetRowHandle(0));
                grid.SelectRow(grid.GetRowHandle(1));
                // The caption changes once rows are selected.
                Assert.Equal("Fit Selection", fit.Caption);
                length.EditValue = 10d;
                // The selected span of 0 to 1200 shrinks to 10 minutes, ending at 600, and the
                // later anchors move back by 600, to 1800 and 3000.
                fit.PerformClick();
                Assert.Equal(new[] { 0d, 600d, 1800d, 3000d }, editor.Anchors.Select(a => a.TriggerValue).ToArray());
            }
        }

        [Fact]
        public void StoryEditor_GeneratesAStoryAsLongAsTheService()
        {
            // There is no story yet, only a 90-minute service length.
            using (var dialog = new WeatherStoryEditDialogForm(null, TimeSpan.FromMinutes(90)))
            {
                dialog.Show();
                var editor = Field<WeatherEditorControl>(dialog, "weatherEditorControl1");
                WithDialog<WeatherRandomizerForm>(() => Field<BarButtonItem>(editor, "btnGenerateStory").PerformClick(),
                    randomizer => Field<SimpleButton>(randomizer, "btnGenerate").PerformClick());
                // The editor's error text is used as the assertion message if creating the story
                // fails.
                Assert.True(editor.TryCreateWeatherStory(out var story, out var error), error);
                Assert.Equal(WeatherTriggerMode.Time, story.TriggerMode);
                // The generated story ends at 90 minutes, which is 5400 s.
                Assert.Equal(5400d, story.Anchors.Last().TriggerValue);
                // The count is a range because the generator is random.
                Assert.InRange(story.Anchors.Count, 2, 8);
            }
        }

        [Fact]
        public void StoryEditor_RefusesAnInvalidStoryAndKeepsTheAnchors()
        {
            using (var editor = new WeatherEditorControl())
            {
                editor.LoadStory(Story(WeatherTriggerMode.Distance, (0, WeatherProfileType.Clear, FogMode.None), (5000, WeatherProfileType.LightSnow, FogMode.DenseFog)));
                var unordered = Story(WeatherTriggerMode.Time, (0, WeatherProfileType.Clear, FogMode.None), (600, WeatherProfileType.Clear, FogMode.None));
                // The -5 places the second anchor before the first.
                unordered.Anchors[1].TriggerValue = -5;
                Assert.Throws<InvalidOperationException>(() => editor.LoadStory(unordered));
                // A rejected load leaves the earlier distance story and its anchors in place.
                Assert.Equal(WeatherTriggerMode.Distance, editor.SelectedTriggerMode);
                Assert.Equal(new[] { 0d, 5000d }, editor.Anchors.Select(a => a.TriggerValue).ToArray());
            }
        }

        [Fact]
        public void StoryEditor_TakesATypedDistanceInKilometres()
        {
            using (var form = new Form())
            {
                var editor = new WeatherEditorControl();
                form.Controls.Add(editor);
                form.Show();
                editor.LoadStory(Story(WeatherTriggerMode.Distance, (0, WeatherProfileType.Clear, FogMode.None), (5000, WeatherProfileType.LightSnow, FogMode.None)));
                // 40 is typed into the second anchor's distance cell.
                var cells = Field<DevExpress.XtraGrid.GridControl>(editor, "gridControlAnchors").Controls.OfType<DataGridView>().Single();
                // Finds the column whose Tag is the editor's colAt and takes its cell in the
                // second row.
                cells.CurrentCell = cells[cells.Columns.Cast<DataGridViewColumn>().Single(c => c.Tag == Field<object>(editor, "colAt")).Index, 1];
                cells.BeginEdit(true);
                cells.EditingControl.Text = "40";
                cells.EndEdit();
                // The typed 40 is read as kilometres and stored as 40000 metres.
                Assert.Equal(40000d, editor.Anchors[1].TriggerValue);
            }
        }

        [Fact]
        public void StoryEditor_SavesAUserPresetWithAutoSeason()
        {
            var file = TempDatabase();
            try
            {
                using (var dialog = new WeatherStoryEditDialogForm(Story(WeatherTriggerMode.Time,
                    (0, WeatherProfileType.Thunderstorm, FogMode.None), (900, WeatherProfileType.LightRain, FogMode.Subtle))))
                {
                    // The private preset database is swapped for the temporary store before saving
                    // is enabled.
                    typeof(WeatherStoryEditDialogForm).GetField("_jitPresetDatabase", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(dialog, new WeatherStoryPresetDB(file));
                    dialog.EnableJitPresetSaving();
                    dialog.Show();
                    Field<TextEdit>(dialog, "txtJitPresetName").Text = "Storm passing";
                    // The save's message window is any visible form other than the dialog itself;
                    // closing it lets the click return.
                    WithDialog<Form>(() => Field<SimpleButton>(dialog, "btnSaveJitPreset").PerformClick(), message => message.Close(), dialog);
                    Assert.True(dialog.PresetSaved);
                }
                var saved = new WeatherStoryPresetDB(file).GetPresets().Single();
                Assert.Equal("Storm passing", saved.Name);
                // The story was built for Autumn but is saved with Season.Auto.
                Assert.Equal(Season.Auto, saved.Story.Season);
                Assert.Equal(FogMode.Subtle, saved.Story.Anchors[1].FogMode);
            }
            finally
            {
                File.Delete(file);
            }
        }

        [Fact]
        public void Presentation_ShowsOneColumnPerAnchorInTriggerOrder()
        {
            using (var control = new WeatherPresentationControl())
            {
                // Edit stays disabled until a story has been loaded.
                Assert.False(Field<SimpleButton>(control, "btnEditForecast").Enabled);
                var story = Story(WeatherTriggerMode.Time, (0, WeatherProfileType.Clear, FogMode.None), (600, WeatherProfileType.LightRain, FogMode.Haze), (3900, WeatherProfileType.HeavyCloud, FogMode.DenseFog));
                control.LoadStory(story, "Showers", "A wet start");

                var grid = Field<GridView>(control, "gvWeather");
                // The first column is the blank row-label column. Times drop the hour below one
                // hour, so 600 s shows as 10:00 and 3900 s as 01:05:00.
                Assert.Equal(new[] { " ", "00:00", "10:00", "01:05:00" }, grid.Columns.Select(c => c.Caption).ToArray());
                var table = (System.Data.DataTable)Field<DevExpress.XtraGrid.GridControl>(control, "gridControlWeather").DataSource;
                // Row 1 holds the profile display names, and row 2 holds the fog modes as enum
                // values.
                Assert.Equal(new object[] { "Type", "Clear", "Light Rain", "Heavy Cloud" }, table.Rows[1].ItemArray);
                Assert.Equal(new object[] { "Fog", FogMode.None, FogMode.Haze, FogMode.DenseFog }, table.Rows[2].ItemArray);
                Assert.True(Field<SimpleButton>(control, "btnEditForecast").Enabled);

                // A read-only forecast raises no edit.
                bool edited = false;
                control.EditRequested += (s, e) => edited = true;
                control.ReadOnly = true;
                // With ReadOnly set, the click raises no EditRequested.
                Field<SimpleButton>(control, "btnEditForecast").PerformClick();
                Assert.False(edited);
            }
        }

        [Fact]
        public void Strip_ShowsTheStoryFromTheCurrentAnchorWithItsFog()
        {
            using (var strip = new WeatherStoryStripControl())
            {
                var story = Story(WeatherTriggerMode.Distance, (0, WeatherProfileType.Clear, FogMode.None), (1500, WeatherProfileType.Clear, FogMode.Haze),
                    (3000, WeatherProfileType.LightRain, FogMode.None), (4500, WeatherProfileType.Clear, FogMode.DenseFog));
                // 21.5 °C rounds to 22 C; 21.5 × 9/5 + 32 = 70.7, which shows as 71 F.
                strip.Temperature = 21.5;
                // From anchor 1, the two Clear anchors form one group, 0 km - 1.5 km. The textless
                // second label is the fog icon, and its tooltip shows anchor 1's Haze.
                strip.LoadStory(story, 1);
                var labels = strip.Controls.OfType<LabelControl>().ToList();
                Assert.Equal(new[] { "22C / 71F", "", "0 km - 1.5 km", "3 km", "4.5 km" }, labels.Select(l => l.Text).ToArray());
                Assert.Equal("Fog: Haze", labels[1].ToolTip);

                // Without fog there is no fog icon; groups before the current anchor are dropped.
                strip.LoadStory(story, 2);
                // From anchor 2, the Clear group is dropped, and LightRain has no fog, so no icon
                // label appears.
                Assert.Equal(new[] { "22C / 71F", "3 km", "4.5 km" }, strip.Controls.OfType<LabelControl>().Select(l => l.Text).ToArray());
                strip.LoadStory(story, 3);
                // Anchor 3's DenseFog brings the icon back at index 1.
                Assert.Equal("Fog: Dense Fog", strip.Controls.OfType<LabelControl>().ElementAt(1).ToolTip);
            }
        }

        [Fact]
        public void Strip_HoldButtonAsksForHoldOrResumeByTheHeldState()
        {
            // Commands are enabled so that the first label acts as the hold/resume button.
            using (var strip = new WeatherStoryStripControl { WeatherCommandsEnabled = true })
            {
                var asked = new List<string>();
                strip.HoldWeatherRequested += (s, e) => asked.Add("hold");
                strip.ResumeWeatherRequested += (s, e) => asked.Add("resume");
                strip.LoadStory(Story(WeatherTriggerMode.Time, (0, WeatherProfileType.Clear, FogMode.None), (600, WeatherProfileType.LightSnow, FogMode.None)));
                var button = strip.Controls.OfType<LabelControl>().First();
                Assert.Equal("Hold Weather", button.ToolTip);
                InvokeOnClick(button);
                // The tooltip follows the held state passed here, as the host reports it after a
                // hold.
                strip.UpdateWeatherCommandState(true);
                Assert.Equal("Resume Weather Story", button.ToolTip);
                InvokeOnClick(button);
                Assert.Equal(new[] { "hold", "resume" }, asked.ToArray());
            }
        }

        internal static void InvokeOnClick(Control control)
        {
            // OnClick is protected; invoking it raises Click as a user click would, without the
            // control needing to be on screen.
            typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, new object[] { EventArgs.Empty });
        }

        private static void PressEnterOnTile(WeatherPresetUserControl control, string id)
        {
            // The tile's index in the private table is used as the row handle to focus, and Enter
            // sent to the grid selects that tile.
            var tiles = Field<System.Data.DataTable>(control, "_tiles");
            var row = tiles.Rows.Cast<System.Data.DataRow>().ToList().FindIndex(r => (string)r["Id"] == id);
            Field<DevExpress.XtraGrid.Views.Tile.TileView>(control, "tileView1").FocusedRowHandle = row;
            typeof(Control).GetMethod("OnKeyDown", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(Field<DevExpress.XtraGrid.GridControl>(control, "gridControlPresets"), new object[] { new KeyEventArgs(Keys.Enter) });
        }

        [Fact]
        public void PresetTiles_BuildAStoryForTheDurationFromZeusOrYourPresets()
        {
            var file = TempDatabase();
            try
            {
                new WeatherStoryPresetDB(file).Upsert(new WeatherStoryPreset
                {
                    Id = "mine",
                    Name = "Mine",
                    Source = WeatherStoryPresetSource.User,
                    Story = Story(WeatherTriggerMode.Time, (0, WeatherProfileType.Clear, FogMode.None), (600, WeatherProfileType.HeavyRain, FogMode.None), (1200, WeatherProfileType.Clear, FogMode.Fog))
                });
                using (var form = new Form())
                {
                    var control = new WeatherPresetUserControl();
                    form.Controls.Add(control);
                    form.Show();
                    var chosen = new List<WeatherStorySelectedEventArgs>();
                    control.StorySelected += (s, e) => chosen.Add(e);
                    // A 90-minute duration is set before any tile is chosen.
                    Field<BarEditItem>(control, "cboDuration").EditValue = 90;

                    PressEnterOnTile(control, "scattered-showers");
                    Assert.Equal("Scattered Showers", chosen[0].PresetName);
                    // The built-in story is fitted to the 90 minutes, ending at 5400 s.
                    Assert.Equal(5400d, chosen[0].Story.Anchors.Last().TriggerValue);
                    Assert.Equal("scattered-showers", control.SelectedPresetId);

                    // The private user preset store is swapped for the temporary file holding
                    // "Mine".
                    typeof(WeatherPresetUserControl).GetField("_userPresetDatabase", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(control, new WeatherStoryPresetDB(file));
                    Field<BarEditItem>(control, "cboSource").EditValue = "Yours";
                    PressEnterOnTile(control, "mine");
                    // A user story is fitted to the duration and plays in any season.
                    Assert.Equal("Mine", chosen[1].PresetName);
                    // The 20-minute user story is scaled by 4.5 to fit 90 minutes: 0, 600, 1200
                    // become 0, 2700, 5400.
                    Assert.Equal(new[] { 0d, 2700d, 5400d }, chosen[1].Story.Anchors.Select(a => a.TriggerValue).ToArray());
                    Assert.Equal(Season.Auto, chosen[1].Story.Season);
                    Assert.Equal(FogMode.Fog, chosen[1].Story.Anchors[2].FogMode);
                }
            }
            finally
            {
                File.Delete(file);
            }
        }

        [Fact]
        public void PresetTiles_RefuseADurationUnderTwentyMinutes()
        {
            using (var control = new WeatherPresetUserControl())
            {
                var chosen = new List<WeatherStorySelectedEventArgs>();
                control.StorySelected += (s, e) => chosen.Add(e);
                // Sets the text "15", which is below the 20-minute minimum.
                Field<BarEditItem>(control, "cboDuration").EditValue = "15";
                Assert.False(control.TryGetDuration(out _, out var error));
                PressEnterOnTile(control, "increasing-clouds");
                Assert.Empty(chosen);
                // The refused Enter raises no StorySelected and shows the same error as the
                // duration's hint.
                Assert.Equal(error, Field<BarEditItem>(control, "cboDuration").Hint);
            }
        }

        private static ZeusRuntimeBridge CreateBridge()
        {
            // One Random seeded with 7 is shared by the resolvers and the generator, so the bridge
            // behaves the same on every run.
            var random = new Random(7);
            var profileCatalog = new WeatherProfileCatalog();
            var weatherPlayer = new WeatherTransitionPlayer(new WeatherProfileResolver(profileCatalog, random), new WeatherStateInterpolator(),
                new WetnessLifecycle(), new GroundSnowLifecycle());
            return new ZeusRuntimeBridge(new ZeusController(new WeatherStoryPlayer(), new WeatherTransitionGenerator(new WeatherTransitionCatalog(), random),
                weatherPlayer, new WeatherInitialStateResolver(profileCatalog, random)));
        }

        [Fact]
        public void WeatherConsole_ShowsTheBridgesStateAndHoldsTheWeather()
        {
            var bridge = CreateBridge();
            bridge.Prepare(Story(WeatherTriggerMode.Time, (0, WeatherProfileType.HeavyCloud, FogMode.None), (600, WeatherProfileType.HeavyRain, FogMode.Fog)));
            // One update is run to completion before the console reads the state.
            bridge.UpdateAsync(null).Wait();
            using (var console = new HUDWeatherConsoleForm(null))
            {
                console.HoldWeatherRequested += (s, e) => bridge.HoldWeather();
                console.Show();
                var state = bridge.GetCurrentState();
                console.UpdateZeusState(state);

                // No time has passed since the story started.
                Assert.Equal("At 00:00:00", Field<LabelControl>(console, "lblStoryPosition").Text);
                var strip = Field<WeatherStoryStripControl>(console, "weatherStoryStripControl1");
                // The console's strip is compact: the anchors show as icons with their times as tooltips.
                var labels = strip.Controls.OfType<LabelControl>().ToList();
                // Skip(2) passes over the hold button and the temperature label; each compact
                // anchor's tooltip shows its profile and time.
                Assert.Equal(new[] { "HeavyCloud - 00:00:00", "HeavyRain - 00:10:00" }, labels.Skip(2).Select(l => l.ToolTip).ToArray());
                // The temperature label starts with whole degrees Celsius, rounded away from zero
                // and formatted in the invariant culture.
                Assert.StartsWith(string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:0}C", Math.Round(state.WeatherState.Temperature, MidpointRounding.AwayFromZero)), labels[1].Text);
                // Live bars hold the weather channels; history gets its first sample.
                var bars = Field<DevExpress.XtraCharts.Series>(console, "_currentValues").Points.Select(p => p.Values[0]).ToArray();
                var weather = state.WeatherState;
                // The six bars follow this channel order.
                Assert.Equal(new[] { weather.Cloudiness, weather.Precipitation, weather.Wetness, weather.FogDensity, weather.GroundSnow, weather.PiledSnow }, bars);
                // The single update has given the history exactly one point.
                Assert.Single(Field<DevExpress.XtraCharts.Series[]>(console, "_historySeries")[0].Points);

                // The Log view lists the bridge's log, newest first.
                InvokeOnClick(Field<LabelControl[]>(console, "_modeLabels")[2]);
                // The first log entry, written when the story started, names the season and the
                // anchor count.
                Assert.Contains("Weather story started (Autumn, 2 anchors).", Field<MemoEdit>(console, "_logMemo").Text);

                // The strip's hold button reaches the bridge; the next state shows it held.
                InvokeOnClick(strip.Controls.OfType<LabelControl>().First());
                // Pushing the state after the hold is what switches the strip's tooltip.
                console.UpdateZeusState(bridge.GetCurrentState());
                Assert.True(bridge.GetCurrentState().IsWeatherHeld);
                Assert.Equal("Resume Weather Story", strip.Controls.OfType<LabelControl>().First().ToolTip);
                // The newest entry comes first, stamped with the same 00:00:00 story position
                // shown above.
                Assert.StartsWith("00:00:00  Info  Weather held.", Field<MemoEdit>(console, "_logMemo").Text);
            }
        }
    }
}
