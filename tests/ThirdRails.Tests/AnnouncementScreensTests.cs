/*
 * Drives the announcement screens through their own Windows Forms and DevExpress controls and
 * checks what they save, speak and raise. Private fields and one private handler are reached by
 * reflection. Dialogs that the code under test opens modally are answered by DriveDialogs. It is a
 * UI timer whose step runs on the test's thread inside the modal loop, finds the dialog through
 * OwnDialogs and fills it through Field and AllControls. One test checks a configuration written
 * to the announcement database, one the text spoken to standard output, one the HUD panel's
 * category filter and ad hoc announcement, and one the categories in a saved service announcement
 * file.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using GarnoLor.Classes;
using PellaNix.Classes;
using ThirdRails.Classes;
using ThirdRails.Forms;
using ThirdRails.Helpers;
using ThirdRails.Usercontrols;
using ThirdRailsCore.Classes;
using Xunit;

namespace ThirdRails.Tests
{
    public class AnnouncementScreensTests
    {
        /// <summary>
        /// Reads a non-public instance field of the runtime type by name. A private field declared
        /// in a base class is not found with these flags. A name that is not found makes GetField
        /// return null, so GetValue then throws NullReferenceException.
        /// </summary>
        internal static T Field<T>(object owner, string name) =>
            (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);

        /// <summary>
        /// Runs the step on every tick of a UI timer until it returns true; the step sees the
        /// dialogs opened by the code under test. After 30 seconds the open dialogs are closed,
        /// so a dialog the step cannot finish, or one opened after it, fails the test instead of
        /// hanging the run.
        /// </summary>
        internal static Timer DriveDialogs(Func<bool> step)
        {
            // A Windows Forms timer ticks through the message loop of the thread that started it.
            // It keeps ticking inside a modal ShowDialog loop on that thread, so the step runs
            // while the test's own call is blocked.
            var timer = new Timer { Interval = 50 };
            var deadline = DateTime.Now.AddSeconds(30);
            bool done = false;
            timer.Tick += (s, e) =>
            {
                // After the deadline the step is no longer called. Closing the dialogs lets the
                // blocked ShowDialog calls return, so the test goes on.
                if (DateTime.Now > deadline)
                    OwnDialogs().ToList().ForEach(f => f.Close());
                else if (!done)
                    done = step();
            };
            timer.Start();
            return timer;
        }

        [Fact]
        public void BuilderSavesAConfigurationEditedThroughTheEditor()
        {
            // A fresh name per run lets the lookup below use Single to find just this run's
            // configuration among any already saved for the voice.
            var name = "Test " + Guid.NewGuid().ToString("N");
            TRVoice voice;
            bool edited = false;
            using (var form = new AnnouncementBuilderForm())
            {
                form.Show();
                Field<DevExpress.XtraTab.XtraTabControl>(form, "xtraTabControl1").SelectedTabPage = Field<DevExpress.XtraTab.XtraTabPage>(form, "tabTTS");
                var voices = Field<ListBoxControl>(form, "lbTTSVoices");
                // Relies on at least one voice being listed. The selected voice is kept for the
                // assertions on the saved configuration.
                voices.SelectedIndex = 0;
                voice = (TRVoice)voices.SelectedItem;

                var timer = DriveDialogs(() =>
                {
                    // While the editor is open, the configuration dialog it was opened from is
                    // open too. The editor is therefore looked for first, or the grid step would
                    // run again.
                    var editor = OwnDialogs().OfType<AnnouncementEditor>().FirstOrDefault();
                    if (editor != null)
                    {
                        Field<MemoEdit>(editor, "txtAnnouncement").Text = "Next stop ";
                        // Position 10 is the end of "Next stop " (ten characters), so the token
                        // inserted next lands after it, as the assertion below expects.
                        Field<MemoEdit>(editor, "txtAnnouncement").SelectionStart = 10;
                        Field<BarButtonItem>(editor, "btnNextDestination").PerformClick();
                        // The flag tells later ticks that the configuration dialog is back from
                        // the editor and only needs its OK. False keeps the step running for that.
                        edited = true;
                        Field<SimpleButton>(editor, "btnOK").PerformClick();
                        return false;
                    }
                    var dialog = OwnDialogs().OfType<AnnouncementConfigForm>().FirstOrDefault();
                    if (dialog == null)
                        return false;
                    var buttons = AllControls(dialog).OfType<SimpleButton>().ToList();
                    if (!edited)
                    {
                        Field<TextEdit>(dialog, "txtName").Text = name;
                        var grid = Field<DataGridView>(dialog, "gridAnnouncements");
                        var row = grid.Rows.Cast<DataGridViewRow>().First(r => (r.Cells["Key"].Value as string) == "NEXT STOP");
                        grid.CurrentCell = row.Cells["Text"];
                        // The click is posted rather than made here, so this tick returns before
                        // the editor's modal loop starts. Later ticks then find the editor.
                        dialog.BeginInvoke((Action)(() => buttons.First(b => b.Text == "Edit text...").PerformClick()));
                        return false;
                    }
                    // Second visit, after the editor has closed: OK saves the configuration, and
                    // true ends the step.
                    buttons.First(b => b.Text == "OK").PerformClick();
                    return true;
                });
                // The timer is disposed right after this click, so the dialogs are expected to be
                // driven to their end while the click runs.
                Field<BarButtonItem>(form, "btnNew").PerformClick();
                timer.Dispose();
                // Switching tabs clears the configurations listed for the voice.
                Field<DevExpress.XtraTab.XtraTabControl>(form, "xtraTabControl1").SelectedTabPage = Field<DevExpress.XtraTab.XtraTabPage>(form, "tabAI");
            }

            var db = new AnnouncementDB(FileHelper.GetAnnouncementDBFileName());
            // Configurations are looked up by the voice's description. The saved one is deleted
            // before the assertions, so a failing assertion leaves no test entry in the database.
            var saved = db.GetAnnouncementConfigurations(voice.Description).Single(c => c.Name == name);
            db.DeleteConfig(saved);
            Assert.Equal("Next stop ${NEXTDESTINATION}", saved.GetText("Next Stop"));
            Assert.Single(saved.Announcements);
            Assert.Equal(voice.Name, saved.VoiceName);
        }

        [Fact]
        public void EditorTestSpeaksTheTextWithItsTokensFilled()
        {
            // Captures what the speech writes to the console, since the assertion reads the spoken
            // text from there.
            var output = new StringWriter();
            var before = Console.Out;
            using (var speech = new TTSSpeech())
            using (var editor = new AnnouncementEditor("Next stop ${NEXTDESTINATION}, ${NOTATOKEN}"))
            {
                // The editor gets a TRVoice built from the first installed voice's name, culture
                // and description.
                var voice = speech.GetInstalledVoices<System.Speech.Synthesis.InstalledVoice>()[0].VoiceInfo;
                editor.TRVoice = new TRVoice(voice.Name, voice.Culture.ToString(), voice.Description);
                editor.TTSSpeech = speech;
                // Synchronized because the speech may write from another thread than the test's.
                Console.SetOut(TextWriter.Synchronized(output));
                try
                {
                    Field<BarButtonItem>(editor, "btnTest").PerformClick();
                    // Speaking is asynchronous, so this polls up to 100 times 20 ms, about two
                    // seconds, for the text to appear.
                    for (int i = 0; i < 100 && !output.ToString().Contains("Next stop"); i++)
                        System.Threading.Thread.Sleep(20);
                }
                finally
                {
                    // Restored in finally so that later tests write to the real console even if
                    // the click throws.
                    Console.SetOut(before);
                }
                // In the interpolated string "${{NOTATOKEN}}" yields the literal "${NOTATOKEN}".
                // The expected text has the known token filled with "parameter" and the unknown
                // one left as written.
                Assert.Contains($"[{voice.Name}] Next stop parameter, ${{NOTATOKEN}}", output.ToString());
            }
        }

        [Fact]
        public void HudPanelListsTheCategoryAndAnnouncesAdHocText()
        {
            using (var form = new Form())
            using (var control = new AnnouncementControl())
            {
                form.Controls.Add(control);
                form.Show();
                // Lines of the form "#[Name]" start a category, and the lines after them are its
                // announcements.
                control.UpdateServiceAnnouncements(new List<string> { "#[Welcome]", "Welcome aboard", "#[Security]", "Mind the gap" }, "en-GB", false);
                // Checking the Welcome button limits the grid to that category's text, as the next
                // assertion shows.
                Field<CheckButton>(control, "chkButtonWelcome").Checked = true;
                var rows = (List<FlatRow>)Field<DevExpress.XtraGrid.GridControl>(control, "gridAnnouncements").DataSource;
                Assert.Equal(new[] { "Welcome aboard" }, rows.Select(r => r.Text));
                Assert.Equal("Announcements (Inactive)", Field<LabelControl>(control, "lblAnnouncement").Text);

                AnnouncementEventArgs announced = null;
                control.OnAnnouncement += (s, e) => announced = e;
                var adhoc = Field<ButtonEdit>(control, "txtAdhocAnnouncement");
                adhoc.Text = "Delay of five minutes";
                // The private key handler is invoked directly with an Enter key instead of sending
                // keystrokes. The announcement is expected to be raised during this call, since it
                // is checked right after.
                typeof(AnnouncementControl).GetMethod("txtAdhocAnnouncement_KeyDown", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(control, new object[] { adhoc, new KeyEventArgs(Keys.Enter) });
                Assert.Equal("Delay of five minutes", announced.Announcement);
                Assert.Equal(CommunicationType.Service, announced.CommunicationType);

                // The editor opened from the box and cancelled leaves the box's text as it was.
                var timer = DriveDialogs(() =>
                {
                    var editor = OwnDialogs().OfType<AnnouncementEditor>().FirstOrDefault();
                    if (editor == null)
                        return false;
                    // Setting DialogResult on a modal form closes it and ends its ShowDialog.
                    editor.DialogResult = DialogResult.Cancel;
                    return true;
                });
                // The ButtonEdit's button is found as the one Button among its child controls.
                // Clicking it opens the editor that the timer cancels.
                AllControls(adhoc).OfType<Button>().Single().PerformClick();
                timer.Dispose();
                Assert.Equal("Delay of five minutes", adhoc.Text);
            }
        }

        [Fact]
        public void ServiceAnnouncementsAreSavedUnderTheirCategories()
        {
            // A unique temporary file keeps runs apart. It is deleted in finally.
            var file = Path.Combine(Path.GetTempPath(), "Serviceannouncements." + Guid.NewGuid().ToString("N") + ".txt");
            File.WriteAllLines(file, new[] { "Next stop ${NEXTDESTINATION}", "Please keep your belongings with you" });
            try
            {
                using (var form = new ServiceAnnouncementsForm(file))
                {
                    form.Show();
                    // Saving rewrites the file, which is read back and categorized after the form
                    // is disposed.
                    AllControls(form).OfType<SimpleButton>().First(b => b.Text == "Save").PerformClick();
                }
                var categorized = ServiceAnnouncementHelper.GetCategorizeAnnouncements(File.ReadAllLines(file).ToList());
                Assert.Equal(new[] { "Next stop ${NEXTDESTINATION}" }, categorized["Schedule"]);
                Assert.Equal(new[] { "Please keep your belongings with you" }, categorized["Other"]);
                // The saved file carries category headers in the "#[Name]" form that the HUD panel
                // test feeds to UpdateServiceAnnouncements.
                Assert.Contains("#[Welcome]", File.ReadAllLines(file));
            }
            finally
            {
                File.Delete(file);
            }
        }

        /// <summary>
        /// The modal forms of this test's thread (forms other tests left open belong to theirs).
        /// </summary>
        internal static IEnumerable<Form> OwnDialogs() =>
            Application.OpenForms.Cast<Form>().Where(f => !f.InvokeRequired && f.Modal);

        /// <summary>
        /// Flattens the control tree depth first, each control followed by all its descendants. The
        /// parent itself is not included.
        /// </summary>
        internal static IEnumerable<Control> AllControls(Control parent) =>
            parent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(AllControls(c)));
    }
}
