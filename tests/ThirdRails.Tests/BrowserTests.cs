/*
 * Opens BrowserForm for real and drives it through its private controls, which are reached by
 * field name. The tests check the addresses its embedded Chromium browser is sent to and the UK
 * station lookup by CRS code.
 */
using System.Linq;
using System.Windows.Forms;
using CefSharp.WinForms;
using DevExpress.XtraBars;
using DevExpress.XtraMap;
using ThirdRails.Classes;
using ThirdRails.Forms;
using ThirdRails.Helpers;
using Xunit;

namespace ThirdRails.Tests
{
    public class BrowserTests
    {
        /// <summary>
        /// Reads the form's private _liveRadarBrowser field through the field helper of the
        /// settings tests.
        /// </summary>
        static ChromiumWebBrowser LiveBrowser(BrowserForm form) => SettingsTests.Field<ChromiumWebBrowser>(form, "_liveRadarBrowser");

        [Fact]
        public void BrowserForm_OpensTheCommunityRadarAndMovesGoogleMapsToTheSimPosition()
        {
            using (var form = new BrowserForm("me", "group", "-1"))
            {
                form.Show();
                // Showing the form opens the community radar address first.
                Assert.Equal(Constants.URL_THIRDRAILSRADAR, LiveBrowser(form).Address);

                // This ribbon button switches the live view to Google Maps. PositionMap then moves
                // it, giving the @lat,lon,17z address for 52.5, 10.25.
                SettingsTests.Field<BarButtonItem>(form, "barButtonItem8").PerformClick();
                form.PositionMap(new GeoPoint(52.5, 10.25));
                Assert.Equal("https://www.google.com/maps/@52.5,10.25,17z", LiveBrowser(form).Address);
            }
        }

        [Fact]
        public void BrowserForm_LiveRadarsPresetShowsTheCommunityRadar()
        {
            using (var form = new BrowserForm("me", null, "-1", false, LiveBrowserPresetPages.LiveRadars))
            {
                form.Show();
                form.OpenPresetPage(LiveBrowserPresetPages.LiveRadars);
                Assert.Equal(Constants.URL_THIRDRAILSRADAR, LiveBrowser(form).Address);
            }
        }

        [Fact]
        public void BrowserForm_UKStationBrowserFindsAStationByItsCRSCodeAndShowsItOnTheMap()
        {
            using (var form = new BrowserForm("me", null, "-1"))
            {
                form.Show();
                SettingsTests.Field<BarButtonItem>(form, "btnUKCRSBrowser").PerformClick();
                var browser = SettingsTests.Field<ThirdRails.Usercontrols.UKStationCRSBrowserControl>(form, "ukCRSBrowserControl");
                Assert.Equal(ThirdRails.Usercontrols.UKStationViewType.Map, browser.ViewType);
                var search = browser.Controls.OfType<TextBox>().Single();
                var list = browser.Controls.OfType<ListView>().Single();
                // Typing the code btn narrows the list to exactly one item, Brighton.
                search.Text = "btn";
                Assert.Equal("Brighton", list.Items.Cast<ListViewItem>().Single().Text);
                // Selecting the item centres the map on the station, at latitude 50.829 to three
                // decimals.
                list.Items[0].Selected = true;
                var map = browser.Controls.OfType<MapControl>().Single();
                Assert.Equal(50.829, ((GeoPoint)map.CenterPoint).Latitude, 3);
            }
        }
    }
}
