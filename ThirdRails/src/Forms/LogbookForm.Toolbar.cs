/*
 * Runs the logbook window's toolbar and tab actions: pie charts of per-loco totals, the summary
 * labels, the lookup combo boxes, the period switch, map requests, sharing, uploads and backups.
 * Most handlers fetch rows from GetActiveActivities or GetFocusedActivity and pass them to chart,
 * label or upload code. Dashboards form a chain: the dashboard tab loads the last or default file
 * through LoadDashBoard, which records it in _currentLoadedDashboard and the recent list. The edit
 * action copies the default file before opening the designer, and CanOpenDashboardDesigner caches
 * a passed license check in _hasValidLicense. The dashboard viewer takes its rows from the grid,
 * so grid filters carry into it.
 */
using DevExpress.DashboardCommon;
using DevExpress.DashboardWin;
using DevExpress.Utils;
using DevExpress.Utils.Drawing.Helpers;
using DevExpress.Utils.Frames;
using DevExpress.Utils.Menu;
using DevExpress.Utils.Win;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraBars.Docking2010;
using DevExpress.XtraBars.Docking2010.Views;
using DevExpress.XtraBars.Docking2010.Views.Tabbed;
using DevExpress.XtraBars.FluentDesignSystem;
using DevExpress.XtraBars.Helpers;
using DevExpress.XtraBars.InternalItems;
using DevExpress.XtraBars.Navigation;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraBars.ToolbarForm;
using DevExpress.XtraCharts;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.ButtonPanel;
using DevExpress.XtraEditors.ColorPickEditControl;
using DevExpress.XtraEditors.ColorPickEditControl.Drawing;
using DevExpress.XtraEditors.ColorPickEditControl.Functions;
using DevExpress.XtraEditors.Design;
using DevExpress.XtraEditors.Design.GraphicOptions;
using DevExpress.XtraEditors.Drawing;
using DevExpress.XtraEditors.FixWindowsXP;
using DevExpress.XtraEditors.Frames;
using DevExpress.XtraEditors.Printing;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.Repository.Native;
using DevExpress.XtraEditors.ViewInfo;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraNavBar;
using DevExpress.XtraPrinting;
using DevExpress.XtraTab;
using DevExpress.XtraTreeList;
using DevExpress.XtraWaitForm.Localization;
using DevExpress.XtraWizard;
using DevExpress.XtraWizard.ViewInfo;
using HtmlAgilityPack;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Linq;
using System.Speech.Synthesis;
using System.Windows.Forms;
using ThirdRails.Classes;
using ThirdRails.Helpers;
using ThirdRailsCore.Classes;
using ThirdRailsCore.Clients;
using ThirdRailsCore.Helpers;
using ThirdRailsCore.Models;
using ThirdRailsLogbook.Classes;
using ThirdRailsLogbook.Helpers;

namespace ThirdRails.Forms
{
    public partial class LogbookForm : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Replaces whatever the chart shows with one pie series built from the totals. The series
        /// must use a pie view, because its label and view are cast to PieSeriesLabel and
        /// PieSeriesView and any other kind throws InvalidCastException. The distance flag is not
        /// read here.
        /// </summary>
        void AddTotalSerieToChartControl(List<LocoTotal> totals, DevExpress.XtraCharts.Series serie, bool distance=false)
        {
            // Clearing first keeps only the new series on the chart, so repeated clicks swap
            // charts instead of stacking series.
            this.chartControl.Series.Clear();

            // An empty list gets a single "None" point of 0 so the pie still has an argument to
            // show. The point is added to the caller's list, so the caller sees it too.
            if (totals.Count == 0)
            {
                totals.Add(new LocoTotal { Loco = "None", Total = 0 });
            }
            foreach (var item in totals)
            {
                // Each total becomes one slice named after its Loco. For example, totals A=30 and
                // B=10 give slices labelled "A: 75% (30)" and "B: 25% (10)" under the text pattern
                // set below.
                serie.Points.Add(new SeriesPoint(item.Loco, item.Total));
            }

            // Add the series to the chart.
            this.chartControl.Series.Add(serie);

            // Adjust the series label's text pattern.
            serie.Label.TextPattern = "{A}: {VP:p0} ({V:n0})";

            // Place the labels in two columns.
            ((PieSeriesLabel)serie.Label).Position = PieSeriesLabelPosition.TwoColumns;

            // Use the default overlap resolving mode.
            ((PieSeriesLabel)serie.Label).ResolveOverlappingMode = ResolveOverlappingMode.Default;

            // Access the view-type-specific options of the series.
            PieSeriesView myView = (PieSeriesView)serie.View;

            // Add a PieSeriesTitleCollection Title to the series' view.
            myView.Titles.Add(new DevExpress.XtraCharts.SeriesTitle());

            // Specify Title properties.
            myView.Titles[myView.Titles.Count - 1].Text = serie.Name;
        }

        /// <summary>
        /// Opens a print preview of the activities grid.
        /// </summary>
        private void btnPrintGrid_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.gvActivities.ShowPrintPreview();
        }

        /// <summary>
        /// Opens a print preview of the chart as it is drawn at that moment.
        /// </summary>
        private void btnPrintChart_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.chartControl.ShowPrintPreview();
        }

        /// <summary>
        /// The second argument picks grouping: false groups by loco and true groups by class, as
        /// the class buttons below show.
        /// </summary>
        private void btnMilesPerLoco_ItemClick(object sender, ItemClickEventArgs e)
        {
            CreateMilesPerLocoChart(GetActiveActivities(), false);
        }

        /// <summary>
        /// Passing null lets SetupSerieLabelsAndLegend work out which series to update.
        /// </summary>
        private void chkShowLabel_CheckedChanged(object sender, ItemClickEventArgs e)
        {
            SetupSerieLabelsAndLegend(null);
        }

        private void btnTimePerloco_ItemClick(object sender, ItemClickEventArgs e)
        {
            CreateTimePerLocoChart(GetActiveActivities(), false);
        }

        /// <summary>
        /// Passing null lets SetupSerieExplodedView work out which series to update.
        /// </summary>
        private void chkShowExploded_CheckedChanged(object sender, ItemClickEventArgs e)
        {
            SetupSerieExplodedView(null);
        }

        private void btnMilesPerClass_ItemClick(object sender, ItemClickEventArgs e)
        {
            CreateMilesPerLocoChart(GetActiveActivities(), true);
        }

        private void btnTimePerClass_ItemClick(object sender, ItemClickEventArgs e)
        {
            CreateTimePerLocoChart(GetActiveActivities(), true);
        }

        /// <summary>
        /// Fills the four summary labels from the activities now active. Nothing changes when the
        /// list is null, so the labels keep their old values.
        /// </summary>
        private void UpdateTotals()
        {
            var acts = GetActiveActivities();
            if (acts != null)
            {
                var totalDistance = acts.Sum(n => n.Distance);
                // Distance is stored in miles and converted once, so both units come from the same
                // total.
                var totalDistanceKm = TRGeoUtils.MilesToKilometer(totalDistance);

                this.lblTotalDistance.Text = CommonUtils.GetRoundedTwoDigitsDouble(totalDistance) + " mi. / " + CommonUtils.GetRoundedTwoDigitsDouble(totalDistanceKm) + " km. ";


                // Durations are summed as ticks and rebuilt into one TimeSpan. For example,
                // 1:30:00 plus 0:45:00 shows as "02:15:00", and totals of a day or more show with
                // a day part.
                TimeSpan totalDuration = new TimeSpan(acts.Sum(n => n.Duration.Ticks));

                this.lblTotalTime.Text = totalDuration.ToString();

                // Counts distinct Loco values, so three rides on locos A, A and B give 2.
                int locoCount = acts.GroupBy(n => n.Loco).Count();
                this.lblLocoCount.Text = string.Format("{0}", locoCount);

                // The ride count is the number of active activities, duplicates included.
                this.lblRides.Text = acts.Count.ToString();
            }
        }

        /// <summary>
        /// Refills a grid combo's dropdown just before it opens, using the distinct values of the
        /// bound column across the active activities. The sender must be a ComboBoxEdit with at
        /// least one data binding, whose first binding's field picks the column.
        /// </summary>
        private void cboGridDataLookup_QueryPopUp(object sender, CancelEventArgs e)
        {
            // The field name is compared in upper case below, so "Class", "class" and "CLASS" all
            // match the same branch.
            var databindingText = (sender as DevExpress.XtraEditors.ComboBoxEdit).DataBindings[0].BindingMemberInfo.BindingField;
            // Rows come from GetActiveActivities, so the choices follow the loaded period.
            var activities = GetActiveActivities();

            (sender as DevExpress.XtraEditors.ComboBoxEdit).Properties.Items.Clear();
            // Items were cleared just above, so a field that matches no branch leaves an empty
            // dropdown. Each branch sorts its values, and Distinct keeps any value only once.
            if (databindingText.ToUpper() == "CLASS")
            {
                (sender as DevExpress.XtraEditors.ComboBoxEdit).Properties.Items.AddRange(activities.Select(n => n.Class).Distinct().OrderBy(n => n).ToList());
            }
            else if (databindingText.ToUpper() == "DESCRIPTION")
            {
                (sender as DevExpress.XtraEditors.ComboBoxEdit).Properties.Items.AddRange(activities.Select(n => n.Description).Distinct().OrderBy(n => n).ToList());
            }
            else if (databindingText.ToUpper() == "ORIGIN")
            {
                (sender as DevExpress.XtraEditors.ComboBoxEdit).Properties.Items.AddRange(activities.Select(n => n.Origin).Distinct().OrderBy(n => n).ToList());
            }
            else if (databindingText.ToUpper() == "DESTINATION")
            {
                (sender as DevExpress.XtraEditors.ComboBoxEdit).Properties.Items.AddRange(activities.Select(n => n.Destination).Distinct().OrderBy(n => n).ToList());
            }
            else if (databindingText.ToUpper() == "STOCK")
            {
                (sender as DevExpress.XtraEditors.ComboBoxEdit).Properties.Items.AddRange(activities.Select(n => n.Stock).Distinct().OrderBy(n => n).ToList());
            }
            else if (databindingText.ToUpper() == "TOC")
            {
                (sender as DevExpress.XtraEditors.ComboBoxEdit).Properties.Items.AddRange(activities.Select(n => n.TOC).Distinct().OrderBy(n => n).ToList());
            }
            else if (databindingText.ToUpper() == "COUNTRY")
            {
                (sender as DevExpress.XtraEditors.ComboBoxEdit).Properties.Items.AddRange(activities.Select(n => n.Country).Distinct().OrderBy(n => n).ToList());
            }
            else if (databindingText.ToUpper() == "ROUTE")
            {
                (sender as DevExpress.XtraEditors.ComboBoxEdit).Properties.Items.AddRange(activities.Select(n => n.Route).Distinct().OrderBy(n => n).ToList());
            }
            else if (databindingText.ToUpper() == "SCENARIO")
            {
                (sender as DevExpress.XtraEditors.ComboBoxEdit).Properties.Items.AddRange(activities.Select(n => n.Scenario).Distinct().OrderBy(n => n).ToList());
            }
            else if (databindingText.ToUpper() == "SCENARIOSOURCE")
            {
                (sender as DevExpress.XtraEditors.ComboBoxEdit).Properties.Items.AddRange(activities.Select(n => n.ScenarioSource).Distinct().OrderBy(n => n).ToList());
            }
        }

        /// <summary>
        /// The menu caption shows the period that was last chosen.
        /// </summary>
        void UpdatePeriodMenu(string text)
        {
            this.mnuPeriod.Caption = "Period: " + text;
        }

        /// <summary>
        /// The caption is updated before LoadActivities runs, so it shows the choice even while
        /// loading.
        /// </summary>
        private void btnPeriodCurrentYear_ItemClick(object sender, ItemClickEventArgs e)
        {
            UpdatePeriodMenu(this.btnPeriodCurrentYear.Caption);
            // Loads only the activities of the current calendar year.
            LoadActivities(DateTime.Now.Year);
        }

        private void btnLastYear_ItemClick(object sender, ItemClickEventArgs e)
        {
            UpdatePeriodMenu(this.btnLastYear.Caption);
            // Loads the year before the current one.
            LoadActivities(DateTime.Now.Year - 1);
        }

        private void btnAllTime_ItemClick(object sender, ItemClickEventArgs e)
        {
            UpdatePeriodMenu(this.btnAllTime.Caption);
            // Null asks LoadActivities for every year.
            LoadActivities(null);
        }

        private void barButtonItem1_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Same as the miles-per-loco chart but with the third flag set to true.
            CreateMilesPerLocoChart(GetActiveActivities(), false, true);
        }

        private void barButtonItem2_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Same as the miles-per-class chart but with the third flag set to true.
            CreateMilesPerLocoChart(GetActiveActivities(), true, true);
        }

        /// <summary>
        /// Posts the focused activity to the feed. This needs a user from UserHelper, and nothing
        /// happens when no row is focused.
        /// </summary>
        private void btnShare_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (Helpers.UserHelper.GetUser() != null)
            {
                var focusedActivity = GetFocusedActivity();
                if (focusedActivity != null)
                {
                    // The wait cursor is set before the post, and the finally block restores it
                    // even when the post throws.
                    Cursor = Cursors.WaitCursor;
                    try
                    {
                        string result = string.Empty;

                        // On failure the server's reply comes back through the ref string and is
                        // shown in the warning.
                        if (!FeedHelper.PostActivityToFeed(focusedActivity, ref result))
                        {
                            DevExpress.XtraEditors.XtraMessageBox.Show("Publishing failed.\r\n\r\nServer response:\r\n" + result + "\r\n\r\nPlease try again", "ThirdRails", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                    }
                    finally
                    {
                        Cursor = Cursors.Default;
                    }
                }
            }
            else
            {
                DevExpress.XtraEditors.XtraMessageBox.Show("A user account is required to publish a post. Claim your user account via File - Settings", "Feed", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Toggles the grid's column chooser: a non-null CustomizationForm means it is open, so it
        /// is hidden.
        /// </summary>
        private void btnCustomization_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (gvActivities.CustomizationForm != null)
            {
                gvActivities.HideCustomization();
            }
            else
            {
                gvActivities.ShowCustomization();
            }
        }

        /// <summary>
        /// Toggles the grid's find panel on and off.
        /// </summary>
        private void btnShowFindPanel_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (gvActivities.IsFindPanelVisible)
            {
                gvActivities.HideFindPanel();
            }
            else
            {
                gvActivities.ShowFindPanel();
            }
        }

        /// <summary>
        /// Loads tab content lazily. The community page loads its web feed only on its first
        /// selection, and the dashboard tab loads a dashboard only when the viewer has none.
        /// </summary>
        private void tabControl_SelectedPageChanged(object sender, TabPageChangedEventArgs e)
        {
            if (e.Page == tabCommunityActivity)
            {
                if (!_whistleBoardLoaded)
                {
                    webBrowser.Load("https://www.railhub.example/Feed.aspx?NoAds=no");
                    // The flag keeps later visits to the tab from reloading the page.
                    _whistleBoardLoaded = true;
                }
            }
            else if (e.Page == tabDashboard)
            {
                bool isLoaded = false;
                // With no dashboard yet, the last used file wins if it still exists, and otherwise
                // the bundled default is tried.
                if (dashboardViewer1.Dashboard == null)
                {
                    string lastFilePath = GetLastLoadedDashboardFilePath();

                    if (!string.IsNullOrEmpty(lastFilePath) && File.Exists(lastFilePath))
                    {
                        LoadDashBoard(lastFilePath);
                        isLoaded = true;
                    }
                    else
                    {
                        isLoaded = LoadDefaultDashboard();
                    }
                }

                // When no file was loaded just now, either because a dashboard was already shown
                // or because no file was found, the data is reloaded so it follows the current
                // grid rows.
                if (!isLoaded)
                {
                    dashboardViewer1.ReloadData();
                }
            }
        }

        /// <summary>
        /// Builds the path of the bundled default dashboard: a Dashboard folder beside the running
        /// executable, plus the file name from Constants.
        /// </summary>
        string GetDefaultDashboardFilePath()
        {
            var baseAppInstalPath = Path.GetDirectoryName(Application.ExecutablePath);
            return baseAppInstalPath + "\\Dashboard\\" + Constants.DEFAULTDASHBOARDFILENAME;
        }

        /// <summary>
        /// Returns true only when the default file exists and was passed to LoadDashBoard. Callers
        /// use false to know nothing was loaded.
        /// </summary>
        bool LoadDefaultDashboard()
        {
            string filePath = GetDefaultDashboardFilePath();
            if (File.Exists(filePath))
            {
                LoadDashBoard(filePath);
                return true;
            }
            return false;
        }

        void LoadDashBoard(string filepath)
        {
            // The ActivityBase type is registered with DeserializationSettings before loading, so
            // a dashboard file whose data source uses that type can be read. Loading first would
            // fail on such files.
            DeserializationSettings.RegisterTrustedClass(typeof(ThirdRailsLogbook.Classes.ActivityBase));
            dashboardViewer1.LoadDashboard(filepath);
            // The stored path lets the edit action later tell whether the bundled default is the
            // one shown.
            _currentLoadedDashboard = filepath;
            AddToMruList(filepath);
        }

        /// <summary>
        /// Once the form is visible, the map centers on the first recorded location of the current
        /// activity, if it has any.
        /// </summary>
        private void LogbookForm_Shown(object sender, EventArgs e)
        {
            if (_currentActivity != null && _currentActivity.Locations.Count > 0)
            {
                MapToCenterPointAndZoom(_currentActivity.Locations.First());
            }
        }

        /// <summary>
        /// Runs for each map tile request from the OpenStreetMap provider. The Referer depends on
        /// the provider's Kind, and every request gets the same user agent.
        /// </summary>
        private void openStreetMapDataProvider1_WebRequest(object sender, DevExpress.XtraMap.MapWebRequestEventArgs e)
        {
            if (this.openStreetMapDataProvider1.Kind == DevExpress.XtraMap.OpenStreetMapKind.Basic)
            {
                e.Referer = "https://www.trainlog.example";
            }
            else
            {
                e.Referer = "https://www.openstreetmap.org/";
            }

            e.UserAgent = "example.trainlog.app";
        }

        private void btnDashboard_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The grid's data source is passed only if it is a List of ActivityBase, and null
            // otherwise. The dialog blocks until closed and is disposed by the using block.
            using (DashboardDesignerForm form = new DashboardDesignerForm(gridControl.DataSource as List<ActivityBase>))
            {
                form.TopMost = this.TopMost;
                form.ShowDialog();
            }
        }

        private void dashboardViewer1_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Feeds the dashboard the grid's rows after its filter and sort, so the dashboard matches
        /// what the grid shows. The whole data source is used when that call returns null.
        /// </summary>
        private void dashboardViewer1_DataLoading(object sender, DataLoadingEventArgs e)
        {
            var list = this.gridControl.MainView.DataController.GetAllFilteredAndSortedRows();
            if (list != null)
            {
                e.Data = list;
            }
            else
            {
                e.Data = this.gridControl.DataSource as List<ActivityBase>;
            }
        }

        /// <summary>
        /// Decides whether dashboard features may open. A cached true returns at once, and
        /// otherwise the license file is checked again.
        /// </summary>
        private bool CanOpenDashboardDesigner(bool skipDonationForm=false)
        {
            if (_hasValidLicense)
            {
                return true;
            }
            else
            {
                bool result = false;

                // With no valid license file, the donation dialog is shown unless skipDonationForm
                // is set. The file is checked again only after the dialog returns OK.
                if (!DonationHelper.ValidateLicFile(FileHelper.GetDonationPoweredLicFilePath()))
                {
                    if (!skipDonationForm)
                    {
                        using (DonationFunctionForm donationForm = new DonationFunctionForm())
                        {
                            donationForm.TopMost = this.TopMost;
                            if (donationForm.ShowDialog() == DialogResult.OK)
                            {
                                result = DonationHelper.ValidateLicFile(FileHelper.GetDonationPoweredLicFilePath());
                            }
                        }
                    }
                }
                else
                {
                    result = true;
                }
                // A false result is stored too, but only true is cached in effect, because any
                // later call with false re-runs the check.
                _hasValidLicense = result;
                return result;
            }
        }


        private void btnDesignDashboard_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (CanOpenDashboardDesigner())
            {
                OpenDashboardDesigner();
            }
        }

        /// <summary>
        /// Opens the designer on the grid's activities and, if one is given, the dashboard file.
        /// The default empty path opens no file, and ShowDialog blocks until the designer closes.
        /// </summary>
        void OpenDashboardDesigner(string dashboardFilePath = "")
        {
            using (DashboardDesignerForm form = new DashboardDesignerForm(gridControl.DataSource as List<ActivityBase>))
            {
                form.TopMost = this.TopMost;
                form.OpenDashboardFile(dashboardFilePath);
                form.ShowDialog();
            }
        }

        /// <summary>
        /// After the license check, the user picks a dashboard file, which is loaded and added to
        /// the recent list.
        /// </summary>
        private void btnViewDashboard_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (CanOpenDashboardDesigner())
            {
                FileHelper.DecorateFileDialog(this.openFileDialog, FileDialogType.Dashboard);
                if (this.openFileDialog.ShowDialog() == DialogResult.OK)
                {
                    LoadDashBoard(this.openFileDialog.FileName); ;
                }
            }
        }

        /// <summary>
        /// Opens the shown dashboard in the designer, then reloads it so edits saved in the
        /// designer appear in the viewer.
        /// </summary>
        private void btnEditDashboard_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (CanOpenDashboardDesigner())
            {
                string filePath = _currentLoadedDashboard;

                // The bundled default is never edited in place. A copy in the user's folder is
                // opened instead, and that copy becomes the loaded dashboard after the reload
                // below.
                if (_currentLoadedDashboard == GetDefaultDashboardFilePath()) //default dashboard is loaded
                {
                    filePath = CopyDefaultDashboardToMyDocuments();
                }

                OpenDashboardDesigner(filePath);
                if (!string.IsNullOrEmpty(filePath))
                {
                    LoadDashBoard(filePath);
                }
            }
        }

        /// <summary>
        /// Returns the user's copy of the default dashboard, making it from the bundled file first
        /// if needed.
        /// </summary>
        private string CopyDefaultDashboardToMyDocuments()
        {
            string defaultDahsboardFilePath = GetDefaultDashboardFilePath();
            string targetFilePath = FileHelper.GetDefaultDashboardFilePath();

            // Copying only when the target is missing keeps earlier edits to the copy, and
            // File.Copy would throw on an existing target anyway.
            if (!File.Exists(targetFilePath))
                File.Copy(defaultDahsboardFilePath, targetFilePath);
                
            return targetFilePath;
        }

        /// <summary>
        /// The recent dashboards list is rebuilt each time the menu opens, so new loads appear at
        /// once.
        /// </summary>
        private void btnOpenMenu_Popup(object sender, EventArgs e)
        {
            LoadRecentUsedDashboards();
        }

        private void LogbookForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The recent dashboards list is saved when the form closes, and read back by
            // LoadRecentUsedDashboards.
            SaveRecentUsedDashboards();
        }

        /// <summary>
        /// The result is ignored, so a missing default file changes nothing.
        /// </summary>
        private void btnOpenTRMDefault_ItemClick(object sender, ItemClickEventArgs e)
        {
            LoadDefaultDashboard();
        }

        private void btnHelp_ItemClick(object sender, ItemClickEventArgs e)
        {
            AppHelper.ExecuteUrl(@"https://devexpress.github.io/dotnet-eud/dashboard-for-desktop/articles/dashboard-designer.html");
        }

        private void splitterControl4_SplitterMoved(object sender, SplitterEventArgs e)
        {

        }

        /// <summary>
        /// Flips the replay timer, so the same button both pauses and resumes.
        /// </summary>
        private void btnPause_ItemClick(object sender, ItemClickEventArgs e)
        {
            timerReplay.Enabled = !timerReplay.Enabled;
        }

        /// <summary>
        /// Uploads station positions from the current activity. A location counts only when its
        /// announcement text, trimmed, matches a timetable destination while ignoring case, for
        /// example " Leeds " against "LEEDS". Since the handler is async void, failures of the call
        /// are caught here and shown.
        /// </summary>
        private async void btnUploadStations_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (_currentActivity == null) return;

            var locsWithAnnouncements = _currentActivity.Locations
                .Where(n => !string.IsNullOrWhiteSpace(n.Announcement))
                .ToList();

            var stations = new List<StationInfo>();

            foreach (var loc in locsWithAnnouncements)
            {
                var unverifiedStation = loc.Announcement.Trim();

                // Null destinations are skipped by the ?. test. An announcement that repeats at
                // several locations adds one entry for each.
                if (_currentActivity.TimeTable.Any(n => n.Destination?.Equals(unverifiedStation, StringComparison.OrdinalIgnoreCase) == true))
                    stations.Add(new StationInfo { Name = unverifiedStation, Lat = loc.Lat, Lon = loc.Long });
            }

            // Nothing is sent when no announcement matched, and the user is told so.
            if (stations.Count == 0)
            {
                MessageBox.Show("No stations found to upload.", "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            try
            {
                var service = new ThirdRailsCore.data.Services.RadarDataService("https://www.railhub.example", "SYSTEM");
                // The message below reports the count sent on success and a warning when the
                // service returns false.
                bool success = await service.PostStationsAsync(stations);

                MessageBox.Show(success ? $"Uploaded {stations.Count} stations successfully." : "Upload failed or server returned an error.",
                               "Bulk Upload", MessageBoxButtons.OK, success ? MessageBoxIcon.Information : MessageBoxIcon.Warning);
            }
            catch(Exception ex)
            {
                MessageBox.Show("Error uploading stations:\n" + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// BackupData reports through its result and the out path, and false is shown as "no data"
        /// rather than as an error.
        /// </summary>
        private void btnBackUp_ItemClick(object sender, ItemClickEventArgs e)
        {
            string backupFilePath;
            if (MigrationHelper.BackupData(Constants.LOGBOOKFILENAME, out backupFilePath))
            {
                DevExpress.XtraEditors.XtraMessageBox.Show("Backup created successfully:\n" + backupFilePath, "Backup completed", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                DevExpress.XtraEditors.XtraMessageBox.Show("No data found to back up.", "Backup skipped", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Posts the focused activity, with its Driver, to the route service, then shows how many
        /// stations and segments the reply reports. Nothing happens when no row is focused.
        /// </summary>
        private async void btnPostToRouteX_Click(object sender, EventArgs e)
        {
            var act = GetFocusedActivity();
            if (act == null) return;
            var request = RouteXHelper.CreateRequest(act, act.Driver);

            var client = new RouteXClient("https://www.railhub.example/api/routex/postactivity");
            var response = await client.PostActivityAsync(request);

            MessageBox.Show($"Stations: {response.StationsDetected}, Segments: {response.SegmentsCreated}");
        }

        private void labelControl2_Click(object sender, EventArgs e)

        {
        }

        private void lblZeusInfo_Click(object sender, EventArgs e)
        {
            // The ddMMyyyy value changes once a day, so the help page URL differs from one day to
            // the next.
            string uniqueParam = DateTime.Now.ToString("ddMMyyyy");
            AppHelper.ExecuteUrl(@"https://www.trainlog.example/tut_zeus.html?v=" + uniqueParam);
        }
    }
}
