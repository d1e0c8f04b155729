/*
 * Replays a recorded activity on the map and draws pie charts of logbook totals, along with the
 * handlers for the activities grid and the ribbon buttons. A replay uses _counterTick as an index
 * into _currentActivity.Locations. The index starts at -1, each timerReplay tick moves it forward,
 * and that tick moves the pushpin and refreshes the weather, the bottom-right overlay and the
 * speed-chart list. Stopping puts the index back to -1 and parks the pin on the first location.
 * The header and replay overlays are created on first use and then reused, with only their first
 * text item rewritten. The charts group activities by Loco or Class into LocoTotal lists before
 * passing them to AddTotalSerieToChartControl.
 */
using DevExpress.Map;
using DevExpress.Utils;
using DevExpress.Utils.Menu;
using DevExpress.XtraBars;
using DevExpress.XtraCharts;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Menu;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraMap;
using DevExpress.XtraPdfViewer;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Linq;
using System.Windows.Forms;
using ThirdRails.Classes;
using ThirdRails.Helpers;
using ThirdRailsCore.Classes;
using ThirdRailsCore.Enums;
using ThirdRailsCore.Helpers;
using ThirdRailsLogbook.Classes;
using ThirdRailsLogbook.Helpers;

namespace ThirdRails.Forms
{
    public partial class LogbookForm : XtraForm
    {
        /// <summary>
        /// Wires up any view registered with the grid other than gvActivities. FocusedRowChanged is
        /// removed before it is added, so registering the same view again still leaves only one
        /// handler attached. ColumnByFieldName returns null when the view has no Action column, so
        /// that column is hidden only when it exists.
        /// </summary>
        private void gridControl_ViewRegistered(object sender, ViewOperationEventArgs e)
        {
            if (e.View != this.gvActivities)
            {
                (e.View as GridView).FocusedRowChanged -= this.alternativeView_FocusedRowChanged;
                (e.View as GridView).FocusedRowChanged += this.alternativeView_FocusedRowChanged;
                (e.View as GridView).CustomColumnDisplayText += alternativeView_CustomColumnDisplayText;
                if ((e.View as GridView).Columns.ColumnByFieldName("Action") != null)
                {
                    (e.View as GridView).Columns.ColumnByFieldName("Action").Visible = false;
                }
            }
        }

        /// <summary>
        /// Matches Speed and Distance whatever their case, through ToUpper, and gives both columns
        /// a two-decimal numeric format, so 12.3456 shows as 12.35.
        /// </summary>
        private void alternativeView_CustomColumnDisplayText(object sender, CustomColumnDisplayTextEventArgs e)
        {
            if (e.Column.FieldName.ToUpper() == "SPEED" || e.Column.FieldName.ToUpper() == "DISTANCE")
            {
                e.Column.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
                e.Column.DisplayFormat.FormatString = "n2";
            }
        }


        /// <summary>
        /// Only Location rows react: the pushpin moves to the row, the replay overlay and weather
        /// follow it, and the map centres on it. Rows of any other type, and senders that are not a
        /// GridView, are ignored.
        /// </summary>
        private void alternativeView_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            GridView view = sender as GridView;
            if (view != null)
            {
                var row = view.GetRow(e.FocusedRowHandle);
                if (row is Location)
                {
                    Location displayedLocation = view.GetRow(e.FocusedRowHandle) as Location;
                    CreateOrRelocatePushpin(CreateGeoPoint(displayedLocation));
                    UpdateReplayOverlay(displayedLocation);
                    UpdateReplayWeather(displayedLocation);
                    mapControl1.CenterPoint = CreateGeoPoint(displayedLocation);
                }
            }
        }

        /// <summary>
        /// When the timer is already running, setting _counterTick to -1 restarts the replay from
        /// the first location, because the tick handler increments before it indexes. Otherwise
        /// enabling the timer starts it, continuing from whatever index it was left at.
        /// </summary>
        private void btnReplay_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (timerReplay.Enabled)
            {
                _counterTick = -1;
                timerReplay.Start();
            }
            else
            {
                timerReplay.Enabled = true;
            }
        }

        /// <summary>
        /// Calls CreateOrRelocatePushpin for every location in list order within one call, with no
        /// timer between steps.
        /// </summary>
        private void Replay(Activity activity)
        {
            foreach (var location in activity.Locations)
            {
                this.CreateOrRelocatePushpin(this.CreateGeoPoint(location));
            }
        }

        private GeoPoint CreateGeoPoint(Location location)
        {
            // GeoPoint takes latitude first, then longitude.
            return new GeoPoint(location.Lat, location.Long);
        }

        /// <summary>
        /// The counter goes back to -1 so the next run starts at index 0, and Stop leaves the timer
        /// disabled. The pin and the weather return to the first location only when an activity
        /// with at least one location is loaded.
        /// </summary>
        private void StopReplayTimer()
        {
            this._counterTick = -1;
            this.timerReplay.Enabled = true;
            this.timerReplay.Stop();
            if (this._currentActivity != null && this._currentActivity.Locations.Count > 0)
            {
                this.CreateOrRelocatePushpin(this.CreateGeoPoint(this._currentActivity.Locations.First()));
                this.UpdateReplayWeather(this._currentActivity.Locations.First());
            }
        }

        private void btnStop_ItemClick(object sender, ItemClickEventArgs e)
        {
            StopReplayTimer();
        }

        /// <summary>
        /// Each tick increments the index and then draws that location while the index is below
        /// Count. With 3 locations the ticks draw indexes 0, 1 and 2. The next tick reaches 3,
        /// fails 3 &gt;= 4 and stops the replay. A missing activity also stops the timer.
        /// </summary>
        private void timerReplay_Tick(object sender, EventArgs e)
        {
            if (this._currentActivity != null)
            {
                this._counterTick++;
                if (this._currentActivity.Locations.Count >= this._counterTick + 1)
                {
                    var mapLocation = this._currentActivity.Locations[this._counterTick];
                    this.UpdateReplayWeather(mapLocation);
                    var point = this.CreateGeoPoint(mapLocation);
                    this.CreateOrRelocatePushpin(point);
                    this.UpdateReplayOverlay(this._currentActivity.Locations[this._counterTick]);
                    this.UpdateSpeedChart(this._currentActivity.Locations[this._counterTick]);
                    // The map follows the pin only while Keep Centre is checked. Otherwise the map
                    // stays where it is and the pin may move out of view.
                    if (this.btnKeepCentre.Checked)
                    {
                        this.mapControl1.CenterPoint = point;
                    }
                }
                else
                {
                    this.StopReplayTimer();
                }
            }
            else
            {
                this.StopReplayTimer();
            }
        }

        /// <summary>
        /// Appends each replayed location to _speedChartLocations. Nothing in this method removes
        /// entries.
        /// </summary>
        private void UpdateSpeedChart(Location location)
        {
            this._speedChartLocations.Add(location);
        }

        private void UpdateHeaderOverlay()
        {
            // The overlay is built once and holds a single text item. Every later call only
            // rewrites that item's text.
            if (this._headerOverlay == null)
            {
                this._headerOverlay = new MapOverlay();
                this._headerOverlay.Alignment = ContentAlignment.TopLeft;
                this._headerOverlay.JoiningOrientation = Orientation.Vertical;
                this._headerOverlay.Margin = new System.Windows.Forms.Padding(0, 4, 8, 8);
                this._headerOverlay.Padding = new System.Windows.Forms.Padding(7);
                this._headerOverlay.Items.Add(new MapOverlayTextItem() { Text = "" });
                this.mapControl1.Overlays.Add(this._headerOverlay);
            }
            // The as-cast gives null when no row is focused or the row is not an ActivityBase, and
            // then the placeholder title stays.
            var activity = this.gvActivities.GetRow(this.gvActivities.FocusedRowHandle) as ActivityBase;
            var txtTitle = "No ride selected";
            if (activity != null)
            {
                // The title is the date in dd-MM-yyyy form, then the description, then origin and
                // destination joined by " - ".
                txtTitle = activity.Date.ToString("dd-MM-yyyy") + ": " + activity.Description + " " + activity.Origin + " - " + activity.Destination + " ";
            }
            (this._headerOverlay.Items.First() as MapOverlayTextItem).Text = txtTitle;
        }

        /// <summary>
        /// Adds a text callout at the point to the route layer. The layer's Data must be a
        /// MapItemStorage for the Add to succeed.
        /// </summary>
        private void AddCallOut(string text, GeoPoint geoPoint)
        {
            MapCallout callout = new MapCallout();
            callout.Text = text;
            callout.Location = geoPoint;
            (this.routeLayer.Data as MapItemStorage).Items.Add(callout);
        }

        private void UpdateReplayOverlay(Location location)
        {
            // Created lazily like the header overlay, but anchored bottom-right. Later calls reuse
            // its first text item.
            if (this._routeReplayOverlay == null)
            {
                this._routeReplayOverlay = new MapOverlay();
                this._routeReplayOverlay.Alignment = ContentAlignment.BottomRight;
                this._routeReplayOverlay.JoiningOrientation = Orientation.Vertical;
                this._routeReplayOverlay.Margin = new System.Windows.Forms.Padding(0, 4, 8, 8);
                this._routeReplayOverlay.Padding = new System.Windows.Forms.Padding(7);
                this._routeReplayOverlay.Items.Add(new MapOverlayTextItem() { Text = "" });
                this.mapControl1.Overlays.Add(this._routeReplayOverlay);
            }
            var txtItem = this._routeReplayOverlay.Items.First() as MapOverlayTextItem;
            // Distance is held in miles and converted to kilometres for the second figure, both
            // rounded to two digits.
            var miles = CommonUtils.GetRoundedTwoDigitsDouble(location.Distance);
            var km = CommonUtils.GetRoundedTwoDigitsDouble(TRGeoUtils.MilesToKilometer(location.Distance));
            // TSW rides store their speed in km/h, other rides in mph.
            bool speedInKm = _currentActivity?.Simulator == "TSW";
            // For TSW the stored km/h is divided by MilesToKilometer(1), the kilometre value of
            // one mile, to get mph. For other simulators the stored mph is converted the other
            // way. When no activity is loaded, speed is treated as mph.
            var mph = CommonUtils.GetRoundedTwoDigitsDouble(speedInKm ? location.Speed / TRGeoUtils.MilesToKilometer(1) : location.Speed);
            var kmph = CommonUtils.GetRoundedTwoDigitsDouble(speedInKm ? location.Speed : TRGeoUtils.MilesToKilometer(location.Speed));
            var txtTitle = "" + location.TimeStamp + "  Distance: " + miles + " mi  /  " + km + " km " + "\r\n" + "Speed: " + mph + " mph  /  " + kmph + " km/h";
            if (!string.IsNullOrEmpty(location.Announcement))
            {
                // Announcements that contain a colon are shown unchanged. Any other text gets a
                // prefix, so "X" becomes "Calling At: X". Each call with an announcement adds a
                // new callout to the route layer.
                var textAnnouncement = (location.Announcement.Contains(":") ? "" : "Calling At: ") + location.Announcement;
                this.AddCallOut(textAnnouncement, CreateGeoPoint(location));
            }
            txtItem.Text = txtTitle;
        }

        private void barEditItem1_EditValueChanged(object sender, EventArgs e)
        {
            // A null EditValue converts to 0, and 0 is raised to 1. Negative entries lose their
            // sign through Math.Abs, so -250 gives a 250 ms interval. The interval therefore
            // always stays positive.
            var value = Convert.ToInt32(this.barEditItem1.EditValue);
            if (value == 0)
            {
                value = 1;
            }
            this.timerReplay.Interval = Math.Abs(value);
        }

        private void btnSaveLayout_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.gvActivities.SaveLayoutToXml(@"D:\testr.xml");
        }

        private void btnEdit_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.gvActivities.ShowEditForm();
        }

        /// <summary>
        /// Does nothing when the grid is empty. The activity is removed from the feed first, and
        /// the local logbook is touched only when that succeeds, so a failed feed call leaves the
        /// local copy in place.
        /// </summary>
        private void btnDelete_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (this.gvActivities.RowCount > 0)
            {
                var item = this.GetFocusedActivity();
                if (item != null)
                {
                    if (XtraMessageBox.Show("Are you sure you want to delete this activity?", "TRM", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        if (FeedHelper.DeleteActivityFromFeed(item))
                        {
                            this.DeleteActivity(item);
                        }
                        else
                        {
                            XtraMessageBox.Show("Deleting activity from feed failed. Try again later", "Feed", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                    }
                }
                else
                {
                    XtraMessageBox.Show("No activity selected for deletion", "TRM", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
        }


        /// <summary>
        /// The row is removed from the grid only after the local logbook confirms the delete. The
        /// match is by Id against the grid's data source, which is expected to be a
        /// List&lt;ActivityBase&gt;, and the grid is then refreshed to show the change.
        /// </summary>
        private void DeleteActivity(Activity activity)
        {
            if (this._localLogbook.Delete(activity))
            {
                var itemSourceItem = (this.gvActivities.DataSource as List<ActivityBase>).FirstOrDefault(n => n.Id == activity.Id);
                if (itemSourceItem != null)
                {
                    (this.gvActivities.DataSource as List<ActivityBase>).Remove(itemSourceItem);
                    this.gridControl.RefreshDataSource();
                }
            }
            else
            {
                XtraMessageBox.Show("Error deleting activity. Please try again", "TRM", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Uses reflection on typeof(ActivityBase), so only public properties visible on that type
        /// are copied, not ones added by derived types. Each copy is by assignment, so a property
        /// holding a reference type ends up shared between the two objects.
        /// </summary>
        private void CopyProperties(ActivityBase sourceObject, ActivityBase targetObject)
        {
            var props = typeof(ActivityBase).GetProperties();
            foreach (var p in props.Where(p => p.CanWrite))
            {
                p.SetValue(targetObject, p.GetValue(sourceObject, null), null);
            }
        }

        /// <summary>
        /// Republish is set on the edited row before the copy, so the flag travels to the focused
        /// activity that is then saved. The share button is enabled even when no copy happened.
        /// </summary>
        private void gvActivities_RowUpdated(object sender, RowObjectEventArgs e)
        {
            var updatedActivity = e.Row as ActivityBase;
            var activityItem = this.GetFocusedActivity();
            if (activityItem != null && updatedActivity != null)
            {
                updatedActivity.Republish = true;
                this.CopyProperties(updatedActivity, activityItem);
                _localLogbook.Update(activityItem);
            }
            this.btnShare.Enabled = true;
        }

        private void btnLogbookInfo_ItemClick(object sender, ItemClickEventArgs e)
        {
            using (var frm = new LogbookSettingsForm(this._localLogbook))
            {
                // The dialog takes the logbook form's TopMost value so it is not hidden behind a
                // topmost parent.
                frm.TopMost = this.TopMost;
                frm.ShowDialog();
            }
        }

        private void btnSaveLayout_ItemClick_1(object sender, ItemClickEventArgs e)
        {
            FileHelper.DecorateFileDialog(this.saveFileDialog, FileDialogType.Layout);
            if (this.saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                this.gvActivities.SaveLayoutToXml(this.saveFileDialog.FileName);
            }
        }

        /// <summary>
        /// Groups are expanded after the layout is restored so grouped rows are visible straight
        /// away.
        /// </summary>
        private void btnOpenLayout_ItemClick(object sender, ItemClickEventArgs e)
        {
            FileHelper.DecorateFileDialog(this.openFileDialog, FileDialogType.Layout);
            if (this.openFileDialog.ShowDialog() == DialogResult.OK)
            {
                this.gvActivities.RestoreLayoutFromXml(this.openFileDialog.FileName);
                this.gvActivities.ExpandAllGroups();
            }
        }

        /// <summary>
        /// Adds the group-footer item only to column header menus. The item toggles footers for the
        /// whole view, not just the column that was clicked.
        /// </summary>
        private void gvActivities_PopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
        {
            if (e.MenuType == GridMenuType.Column)
            {
                GridViewColumnMenu menu = e.Menu as GridViewColumnMenu;
                if (menu.Column != null)
                {
                    menu.Items.Add(this.CreateCheckItem("Show Group Footer", menu.Column, null));
                }
            }
        }


        private DXMenuItem CreateCheckItem(string caption, GridColumn column, System.Drawing.Image image)
        {
            return new DXMenuItem(caption, new EventHandler(OnShowGroupFooterItemClick));
        }


        /// <summary>
        /// Any mode other than VisibleAlways, not only Hidden, switches to VisibleAlways. So the
        /// first click from a third mode shows footers rather than hiding them.
        /// </summary>
        private void OnShowGroupFooterItemClick(object sender, EventArgs e)
        {
            if (this.gvActivities.OptionsView.GroupFooterShowMode == GroupFooterShowMode.VisibleAlways)
            {
                this.gvActivities.OptionsView.GroupFooterShowMode = GroupFooterShowMode.Hidden;
            }
            else
            {
                this.gvActivities.OptionsView.GroupFooterShowMode = GroupFooterShowMode.VisibleAlways;
            }
        }

        private void FillChartControl(List<ActivityBase> activities)
        {
            // Only the miles-per-loco chart is drawn here, grouped by Loco and in miles.
            this.CreateMilesPerLocoChart(activities, false);
        }

        /// <summary>
        /// Activities with an empty Loco, or an empty Class when useClass is set, are left out.
        /// Each group's key becomes the slice name, and its summed distance becomes the slice
        /// value. Convert.ToInt32 rounds half to even, so totals of 12.5 and 13.5 give 12 and 14.
        /// The series name reads, for example, "Miles per Loco" or "Kilometer per Class".
        /// </summary>
        private void CreateMilesPerLocoChart(List<ActivityBase> activities, bool useClass = false, bool kilometers = false)
        {
            var type = useClass ? "Class" : "Loco";
            Series series1 = new Series((kilometers ? "Kilometer" : "Miles") + " per " + type, ViewType.Pie);
            List<LocoTotal> pieSeries = new List<LocoTotal>();
            if (useClass)
            {
                pieSeries = activities.Where(n => !string.IsNullOrEmpty(n.Class)).GroupBy(n => n.Class).Select(
                    cl => new LocoTotal
                    {
                        Loco = cl.First().Class,
                        Total = kilometers
                            ? Convert.ToInt32(cl.Sum(c => c.DistanceKm))
                            : Convert.ToInt32(cl.Sum(c => c.Distance)),
                    }).ToList();
            }
            else
            {
                pieSeries = activities.Where(n => !string.IsNullOrEmpty(n.Loco)).GroupBy(n => n.Loco).Select(
                    cl => new LocoTotal
                    {
                        Loco = cl.First().Loco,
                        Total = kilometers
                            ? Convert.ToInt32(cl.Sum(c => c.DistanceKm))
                            : Convert.ToInt32(cl.Sum(c => c.Distance)),
                    }).ToList();
            }
            AddTotalSerieToChartControl(pieSeries, series1, false);
        }

        /// <summary>
        /// Same grouping as the distance chart, but it sums Duration in minutes. Activities of 1 h
        /// 30 min and 45 min on one loco give a slice of 135.
        /// </summary>
        private void CreateTimePerLocoChart(List<ActivityBase> activities, bool useClass = false)
        {
            var type = useClass ? "Class" : "Loco";
            Series series1 = new Series("Time per " + type, ViewType.Pie);
            List<LocoTotal> pieSeries = new List<LocoTotal>();
            if (useClass)
            {
                pieSeries = activities.Where(n => !string.IsNullOrEmpty(n.Class)).GroupBy(n => n.Class).Select(
                    cl => new LocoTotal
                    {
                        Loco = cl.First().Class,
                        Total = Convert.ToInt32(cl.Sum(c => c.Duration.TotalMinutes)),
                    }).ToList();
            }
            else
            {
                pieSeries = activities.Where(n => !string.IsNullOrEmpty(n.Loco)).GroupBy(n => n.Loco).Select(
                    cl => new LocoTotal
                    {
                        Loco = cl.First().Loco,
                        Total = Convert.ToInt32(cl.Sum(c => c.Duration.TotalMinutes)),
                    }).ToList();
            }
            AddTotalSerieToChartControl(pieSeries, series1, false);
        }

        /// <summary>
        /// Labels and legend are kept mutually exclusive: the legend shows exactly when labels are
        /// hidden. With no argument the label setting goes to every series on the chart.
        /// </summary>
        private void SetupSerieLabelsAndLegend(Series serie = null)
        {
            if (serie != null)
            {
                serie.LabelsVisibility = this.chkShowLabel.Checked ? DefaultBoolean.True : DefaultBoolean.False;
            }
            else
            {
                foreach (Series item in this.chartControl.Series)
                {
                    item.LabelsVisibility = this.chkShowLabel.Checked ? DefaultBoolean.True : DefaultBoolean.False;
                }
            }
            this.chartControl.Legend.Visibility = this.chkShowLabel.Checked ? DefaultBoolean.False : DefaultBoolean.True;
        }

        private void ExplodeSerie(Series serie)
        {
            // The direct cast assumes a pie view. Any other series view throws
            // InvalidCastException here.
            PieSeriesView pieView = (PieSeriesView)serie.View;
            if (this.chkShowExploded.Checked)
            {
                // Both filters must match, so a slice is pulled out only when its value is at
                // least 9 and its argument is not "Others".
                pieView.ExplodedPointsFilters.Add(new SeriesPointFilter(SeriesPointKey.Value_1, DataFilterCondition.GreaterThanOrEqual, 9d));
                pieView.ExplodedPointsFilters.Add(new SeriesPointFilter(SeriesPointKey.Argument, DataFilterCondition.NotEqual, "Others"));
                pieView.ExplodeMode = PieExplodeMode.UseFilters;
                pieView.ExplodedDistancePercentage = 20;
                pieView.RuntimeExploding = true;
                pieView.HeightToWidthRatio = .75;
            }
            else
            {
                // Turning explode off clears the filters and returns the distance and ratio to the
                // values used for a flat, round pie.
                pieView.ExplodedPointsFilters.Clear();
                pieView.ExplodeMode = PieExplodeMode.None;
                pieView.ExplodedDistancePercentage = 10;
                pieView.RuntimeExploding = false;
                pieView.HeightToWidthRatio = 1;
            }
        }

        /// <summary>
        /// With a series given, only that series changes. With no argument, every series on the
        /// chart is updated.
        /// </summary>
        private void SetupSerieExplodedView(Series serie = null)
        {
            if (serie != null)
            {
                this.ExplodeSerie(serie);
            }
            else
            {
                foreach (Series item in this.chartControl.Series)
                {
                    this.ExplodeSerie(item);
                }
            }
        }
    }
}
