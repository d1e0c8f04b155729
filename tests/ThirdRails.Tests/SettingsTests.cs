using System;
using System.IO;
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
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(owner);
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
                using (var form = new SettingsForm(new TRMSettings(), SettingsTab.WhistleBoard))
                {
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
            }
            finally
            {
                if (kept != null) File.WriteAllText(path, kept); else File.Delete(path);
            }
        }
    }
}
