using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BraneBex.Model;
using BraneBex.Presets;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using ThirdRails.Forms;
using ThirdRails.Usercontrols;
using ThirdRailsCore.Data;
using Xunit;

namespace ThirdRails.Tests
{
    public class WeatherScreensTests
    {
        private static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
        }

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
            var timer = new Timer { Interval = 20 };
            Exception failure = null;
            timer.Tick += (s, e) =>
            {
                var dialog = Application.OpenForms.OfType<T>().LastOrDefault(f => f.Visible && f != opener);
                if (dialog == null) return;
                timer.Stop();
                try { answer(dialog); }
                catch (Exception ex) { failure = ex; dialog.DialogResult = DialogResult.Cancel; }
            };
            timer.Start();
            try { open(); }
            finally { timer.Dispose(); }
            if (failure != null) throw failure;
        }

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
                    WithDialog<WeatherStoryEditDialogForm>(() => Field<BarButtonItem>(form, "btnNew").PerformClick(), dialog =>
                    {
                        Field<TextEdit>(dialog, "_presetNameEditor").Text = "Grey morning";
                        Field<TextEdit>(dialog, "_presetDescriptionEditor").Text = "Cloud, then rain";
                        Field<WeatherEditorControl>(dialog, "weatherEditorControl1").LoadStory(Story(WeatherTriggerMode.Time,
                            (0, WeatherProfileType.HeavyCloud, FogMode.Haze), (1800, WeatherProfileType.LightRain, FogMode.None)));
                        Field<SimpleButton>(dialog, "btnOK").PerformClick();
                    });

                    var saved = new WeatherStoryPresetDB(file).GetPresets().Single();
                    Assert.Equal("Grey morning", saved.Name);
                    Assert.Equal("Cloud, then rain", saved.Description);
                    Assert.Equal(WeatherStoryPresetSource.User, saved.Source);
                    // Workshop presets apply to any season.
                    Assert.Equal(Season.Auto, saved.Story.Season);
                    Assert.Equal(new[] { 0d, 1800d }, saved.Story.Anchors.Select(a => a.TriggerValue).ToArray());
                    Assert.Equal(new[] { FogMode.Haze, FogMode.None }, saved.Story.Anchors.Select(a => a.FogMode).ToArray());
                    Assert.Equal("1 preset", Field<BarStaticItem>(form, "barTxtCount").Caption);

                    // Copy keeps the story under a new Id and a "- Copy" name.
                    WithDialog<WeatherStoryEditDialogForm>(() => Field<BarButtonItem>(form, "btnCopy").PerformClick(),
                        dialog => Field<SimpleButton>(dialog, "btnOK").PerformClick());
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
            var story = Story(WeatherTriggerMode.Time, (0, WeatherProfileType.Clear, FogMode.None), (1200, WeatherProfileType.HeavyCloud, FogMode.Fog));
            using (var dialog = new WeatherStoryEditDialogForm(story))
            {
                dialog.Show();
                var editor = Field<WeatherEditorControl>(dialog, "weatherEditorControl1");
                var grid = Field<GridView>(editor, "gvAnchors");
                Assert.Equal(Season.Autumn, editor.SelectedSeason);

                // Insert goes before the focused anchor, halfway, one profile step towards it.
                grid.FocusedRowHandle = grid.GetRowHandle(1);
                Field<SimpleButton>(editor, "btnAddAnchor").PerformClick();
                // A span repeats the focused anchor ten minutes later and shifts the rest.
                grid.FocusedRowHandle = grid.GetRowHandle(0);
                Field<SimpleButton>(editor, "btnCreateSpan").PerformClick();

                dialog.DialogResult = DialogResult.OK;
                dialog.Close();
                var result = dialog.WeatherStory;
                Assert.Equal(new[] { 0d, 600d, 1200d, 1800d }, result.Anchors.Select(a => a.TriggerValue).ToArray());
                Assert.Equal(new[] { WeatherProfileType.Clear, WeatherProfileType.Clear, WeatherProfileType.LightCloud, WeatherProfileType.HeavyCloud },
                    result.Anchors.Select(a => a.WeatherProfile).ToArray());
                Assert.Equal(new[] { 0, 1, 2, 3 }, result.Anchors.Select(a => a.Sequence).ToArray());
                Assert.Equal(FogMode.Fog, result.Anchors[3].FogMode);
            }
        }

        [Fact]
        public void StoryEditor_GeneratesAStoryAsLongAsTheService()
        {
            using (var dialog = new WeatherStoryEditDialogForm(null, TimeSpan.FromMinutes(90)))
            {
                dialog.Show();
                var editor = Field<WeatherEditorControl>(dialog, "weatherEditorControl1");
                WithDialog<WeatherRandomizerForm>(() => Field<BarButtonItem>(editor, "btnGenerateStory").PerformClick(),
                    randomizer => Field<SimpleButton>(randomizer, "btnGenerate").PerformClick());
                Assert.True(editor.TryCreateWeatherStory(out var story, out var error), error);
                Assert.Equal(WeatherTriggerMode.Time, story.TriggerMode);
                Assert.Equal(5400d, story.Anchors.Last().TriggerValue);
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
                unordered.Anchors[1].TriggerValue = -5;
                Assert.Throws<InvalidOperationException>(() => editor.LoadStory(unordered));
                Assert.Equal(WeatherTriggerMode.Distance, editor.SelectedTriggerMode);
                Assert.Equal(new[] { 0d, 5000d }, editor.Anchors.Select(a => a.TriggerValue).ToArray());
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
                    typeof(WeatherStoryEditDialogForm).GetField("_jitPresetDatabase", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(dialog, new WeatherStoryPresetDB(file));
                    dialog.EnableJitPresetSaving();
                    dialog.Show();
                    Field<TextEdit>(dialog, "txtJitPresetName").Text = "Storm passing";
                    WithDialog<Form>(() => Field<SimpleButton>(dialog, "btnSaveJitPreset").PerformClick(), message => message.Close(), dialog);
                    Assert.True(dialog.PresetSaved);
                }
                var saved = new WeatherStoryPresetDB(file).GetPresets().Single();
                Assert.Equal("Storm passing", saved.Name);
                Assert.Equal(Season.Auto, saved.Story.Season);
                Assert.Equal(FogMode.Subtle, saved.Story.Anchors[1].FogMode);
            }
            finally
            {
                File.Delete(file);
            }
        }

        [Fact]
        public void Screens_OpenWithTheirDesignerResources()
        {
            using (var form = new Form())
            {
                form.Controls.Add(new WeatherEditorControl());
                form.Controls.Add(new WeatherPresentationControl());
                form.Controls.Add(new WeatherPresetUserControl());
                form.Controls.Add(new WeatherStoryStripControl());
                form.Show();
            }
            foreach (Form form in new Form[] { new WeatherStoryEditDialogForm(), new HUDWeatherConsoleForm(null), new HUDWeatherForm(null), new WeatherRandomizerForm() })
            {
                using (form)
                {
                    form.Show();
                    Application.DoEvents();
                    form.Close();
                }
            }
        }
    }
}
