/*
 * Shared test helpers, plus tests for the settings window, the wait form and Whistle Board
 * accounts. Field reads any instance field by reflection. Answer finds and fills the modal window
 * that an action opens, while the action blocks in its modal loop. The tests back up Settings.ini,
 * User.db or the RailDriver setting first and restore it in finally, so the machine's own settings
 * survive.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraSplashScreen;
using DevExpress.XtraTab;
using ThirdRails.Classes;
using ThirdRails.Forms;
using ThirdRails.Helpers;
using Xunit;

namespace ThirdRails.Tests
{
    // Shares Settings.ini with AppBaseTests, so the two never run at once.
    [Collection("Settings.ini")]
    public class SettingsTests
    {
        internal static T Field<T>(object owner, string name)
        {
            // GetField searches only the runtime type. A private field declared on a base class,
            // or a wrong name, gives null and fails on GetValue.
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(owner);
        }

        /// <summary>Runs the action and answers the modal window with the given caption that it opens.</summary>
        internal static void Answer(Form owner, string caption, Action<Form> answer, Action action)
        {
            // A WinForms timer ticks on the UI thread, so it still fires while action sits in
            // ShowDialog's message loop.
            using (var timer = new Timer { Interval = 200 })
            {
                timer.Tick += (s, e) =>
                {
                    // Skips the owner itself and windows not yet visible, so a dialog is answered
                    // only once it is on screen.
                    var box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f != owner && f.Text == caption && f.Visible);
                    if (box == null)
                        return;
                    // Stopped before answering, so the same window is never answered twice.
                    timer.Stop();
                    answer(box);
                };
                timer.Start();
                action();
            }
        }

        [Fact]
        public void SilentMessageForm_ShowsCaptionAndDescriptionThroughTheSplashScreenManager()
        {
            using (var owner = new Form())
            using (var manager = new SplashScreenManager(owner, typeof(SilentMessageForm), true, true))
            {
                manager.ShowWaitForm();
                manager.SetWaitFormCaption("Could not read gps position.");
                manager.SetWaitFormDescription("No scenario");
                // Current points at the shown wait form, which lets its private labels be read. It
                // is null again once the form is closed.
                var form = SilentMessageForm.Current;
                Assert.Equal("Could not read gps position.", Field<LabelControl>(form, "lblMessage").Text);
                Assert.Equal("No scenario", Field<LabelControl>(form, "lblDescription").Text);
                manager.CloseWaitForm();
                Assert.Null(SilentMessageForm.Current);
            }
        }

        [Fact]
        public void SettingsForm_OKWritesTheSettingsThatTRMSettingsReadsBack()
        {
            var path = FileHelper.GetSettingIniFilePath();
            var kept = File.Exists(path) ? File.ReadAllText(path) : null;
            try
            {
                // As on a new install: no Settings.ini yet, so the settings written keep their read defaults.
                File.Delete(path);
                using (var form = new SettingsForm(new TRMSettings(), SettingsTab.WhistleBoard))
                {
                    form.Show();
                    // Opening on the WhistleBoard tab selects page index 3.
                    Assert.Equal(3, Field<XtraTabControl>(form, "xtraTabControl1").SelectedTabPageIndex);
                    Field<TextEdit>(form, "txtThirdRailsName").Text = "Night Owl";
                    Field<SpinEdit>(form, "seRefreshrate").Value = 750;
                    Field<CheckEdit>(form, "chkOpenRadarPanel").Checked = false;
                    Field<SimpleButton>(form, "btnOK").PerformClick();
                }
                var read = new TRMSettings();
                Assert.Equal("Night Owl", read.ThirdRailsName);
                Assert.Equal(750, read.RefreshRate);
                Assert.False(read.OpenHUDRadarAuto);
                Assert.Equal(70, read.GuardVolume);
            }
            finally
            {
                // Puts back the Settings.ini that was there before, or removes the one the test
                // created.
                if (kept != null) File.WriteAllText(path, kept); else File.Delete(path);
            }
        }

        [Fact]
        public void SettingsForm_CreatesAWhistleBoardAccountAndLogsItOut()
        {
            var radar = AppBaseTests.Radar.Value;
            var userFile = UserHelper.GetUserFilePath();
            var kept = File.Exists(userFile) ? File.ReadAllBytes(userFile) : null;
            // Starts with no User.db, so creating the account is the first sign-in.
            File.Delete(userFile);
            try
            {
                using (var form = new SettingsForm(new TRMSettings(), SettingsTab.WhistleBoard))
                {
                    form.Show();
                    // A random suffix keeps the account name different on each run.
                    string name = "driver" + Guid.NewGuid().ToString("N").Substring(0, 6);
                    Answer(form, "Create Whistle Board account", box =>
                    {
                        // The three text boxes are filled in order: user name, e-mail, password.
                        var boxes = box.Controls.OfType<TableLayoutPanel>().Single().Controls.OfType<TextBox>().ToList();
                        boxes[0].Text = name;
                        boxes[1].Text = name + "@example.org";
                        boxes[2].Text = "secret";
                        box.AcceptButton.PerformClick();
                    }, () => Field<SimpleButton>(form, "btnWBCreateAccount").PerformClick());
                    Assert.Equal(name, Field<LabelControl>(form, "lblWBUserName").Text);
                    // The account is in User.db itself, not left in LiteDB's log that logging out leaves behind.
                    Assert.False(File.Exists(Path.ChangeExtension(userFile, null) + "-log.db"));
                    Assert.False(string.IsNullOrEmpty(UserHelper.GetUser().Guid));

                    Answer(form, "Confirm", box => box.Controls.OfType<Button>().First(b => b.Text == "Yes").PerformClick(),
                        () => Field<SimpleButton>(form, "btnWBLogout").PerformClick());
                    // Logging out after Yes deletes User.db, so GetUser finds no user.
                    Assert.False(File.Exists(userFile));
                    Assert.Null(UserHelper.GetUser());
                }
            }
            finally
            {
                if (kept != null) File.WriteAllBytes(userFile, kept); else File.Delete(userFile);
            }
        }

        [Fact]
        public void SettingsForm_StoresTheRailDriverFolderChosenInItsDialog()
        {
            var dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
            // Walks up from the test binaries to the first folder that holds "stubs". Plugins is
            // the RailDriver folder typed into the dialog.
            while (!Directory.Exists(Path.Combine(dir.FullName, "stubs")))
                dir = dir.Parent;
            string plugins = Path.Combine(dir.FullName, "stubs", "RailWorks", "bin", "plugins");
            var settings = ThirdRails.Properties.Settings.Default;
            string kept = settings.RailDriverPath;
            try
            {
                using (var form = new SettingsForm(new TRMSettings()))
                {
                    form.Show();
                    Answer(form, "RailDriver settings", box =>
                    {
                        box.Controls.OfType<TableLayoutPanel>().Single().Controls.OfType<TextBox>().Single().Text = plugins;
                        box.AcceptButton.PerformClick();
                    }, () => Field<SimpleButton>(form, "simpleButton1").PerformClick());
                }
                Assert.Equal(plugins, settings.RailDriverPath);
            }
            finally
            {
                // RailDriverPath lives in the application's saved settings, so the old value is
                // written back and saved.
                settings.RailDriverPath = kept;
                settings.Save();
            }
        }
    }
}
