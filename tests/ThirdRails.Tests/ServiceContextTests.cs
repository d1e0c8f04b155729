using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using ThirdRails.Forms;
using ThirdRails.UserControls;
using ThirdRailsCore.Classes;
using ThirdRailsCore.Enums;
using ThirdRailsCore.Helpers;
using Xunit;
using static ThirdRails.Tests.AnnouncementScreensTests;

namespace ThirdRails.Tests
{
    public class ServiceContextTests
    {
        private static SimpleButton Button(Form form, string text) =>
            AllControls(form).OfType<SimpleButton>().First(b => b.Text == text);

        [Fact]
        public void RttSearchThroughTheRadarGivesTheLiveUkService()
        {
            _ = AppBaseTests.Radar.Value;
            using (var form = new Form())
            using (var control = new ThirdRailsControl())
            {
                form.Controls.Add(control);
                form.Show();
                bool searched = false;
                var timer = DriveDialogs(() =>
                {
                    var dialog = Application.OpenForms.OfType<RTTForm>().FirstOrDefault();
                    if (dialog == null)
                        return false;
                    var services = Field<DataGridView>(dialog, "gridServices");
                    if (!searched)
                    {
                        Field<TextEdit>(dialog, "txtFrom").Text = "PAD";
                        Field<TextEdit>(dialog, "txtTo").Text = "DID";
                        Field<DateTimePicker>(dialog, "dtWhen").Value = new DateTime(2026, 3, 2, 9, 50, 0);
                        Field<CheckEdit>(dialog, "chkRealTimeDrive").Checked = true;
                        Button(dialog, "Search").PerformClick();
                        searched = true;
                        return false;
                    }
                    if (services.Rows.Count == 0 || !Field<SimpleButton>(dialog, "btnOK").Enabled)
                        return false;
                    Field<SimpleButton>(dialog, "btnOK").PerformClick();
                    return true;
                });
                control.OpenFromRTTService();
                timer.Dispose();

                Assert.Equal("P10001", control.LiveServiceId);
                Assert.Equal("Swindon", control.Destination);
                Assert.Equal("Great Western Railway", control.TOC);
                Assert.True(control.IsRTTUKDrive);
                Assert.Equal(RealDriveType.RealTime, control.RealDriveType);
                var rows = control.LiveTimetable;
                Assert.Equal(control.TrainNumber + " " + rows.First().StationCode + "-" + rows.Last().StationCode, control.TagName);
                Assert.Equal(TimetableHelper.GetTotalDuration(rows), control.RouteDuration);
            }
        }
    }
}
