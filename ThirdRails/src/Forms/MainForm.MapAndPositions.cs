/*
 * Drives the main window's map, its points of interest and the broadcasting of the train's
 * position. The map choice is kept in _currentMapTypeSetting as a "type|kind" string:
 * FillMapKindsMenu reads it, builds the kind menu and calls LoadMap, which shows one of two image
 * layers and writes the string back. POIs sit in _POIS, in the POI grid and in the POI vector
 * layer at once. Each callout's "Id" attribute links it to its POI, so grid edits, deletions and
 * selections are mirrored between grid and map. Position and train details go to the server
 * through one RadarDataService, created on first use and keyed by the ThirdRailsId setting.
 */
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraCharts;
using DevExpress.XtraCharts.Native;
using DevExpress.XtraCharts.UI;
using DevExpress.XtraEditors;
using DevExpress.XtraGauges.Core.Drawing;
using DevExpress.XtraMap;
using DevExpress.XtraMap.Native;
using System;
using System.Linq;
using System.Linq.Expressions;
using System.Threading.Tasks;
using System.Windows.Forms;
using ThirdRails.Classes;
using ThirdRails.Helpers;
using System.Drawing;
using System.Net;
using System.Net.Http;
using System.Security.Policy;
using System.Speech.Synthesis;
using ThirdRailsCore.Classes;
using ThirdRailsCore.Enums;
using ThirdRailsCore.Helpers;
using ThirdRailsCore.Models;
using ThirdRailsLogbook.Classes;
using ThirdRails.Properties;
using HtmlAgilityPack;
using ThirdRails.Forms;
using GarnoLor.Classes;

namespace ThirdRails.Forms
{
    public partial class MainForm : DevExpress.XtraBars.ToolbarForm.ToolbarForm
    {
        
        /// <summary>
        /// Form settings are written first. Any exception from closing the rail driver is then
        /// ignored, so the rest of shutdown is not interrupted.
        /// </summary>
        private void MainForm_FormClosed(object sender, FormClosedEventArgs e) {
            WriteFormSettings();
            try
            {
                RailDriver.Close();
            }
            catch (Exception) { }
        }

        private void labelControl1_Click(object sender, EventArgs e)
        {

        }

        private void SetFocusToActiveSim() {
            // Sets the flag before handing focus to the simulator, so code that reads
            // _focusedShiftedToTS sees that focus was moved from here.
            _focusedShiftedToTS = true;            
            ProcessHelper.SetFocusToActiveSim();
        }

        private void btnPlacePOI_Click(object sender, EventArgs e)
        {
            // The location is read once, and its position and times are stamped on the POI.
            // rgType's selected index is cast directly to POIType, so the radio group's item order
            // must match the enum order.
            var location = GetCurrentLocation();
            var poi = CreatePOI(txtDescription.Text, (ThirdRailsCore.Enums.POIType)rgType.SelectedIndex, location.Lat, location.Long, location.TimeStamp, location.TimeFromStart, txtExtraInfo.Text);
            AddPOI(location, poi);                        
            // Clearing the inputs readies the panel for the next POI, which matters when
            // KeepPOIPanelOpen leaves it on screen.
            txtDescription.Text = null;
            txtExtraInfo.Text = null;
            
            if (!_settings.KeepPOIPanelOpen) {
                flyoutPanelPOI.HidePopup();
            }

            if(_settings.AutoFocusTS) {
                SetFocusToActiveSim();
            }
        }

        private void flyoutPanelPOI_Shown(object sender, FlyoutPanelEventArgs e)
        {
            // GetCurrentObjectInfo may return null, so the popup form is made 80% opaque only when
            // info is present.
            var info = (sender as FlyoutPanel).GetCurrentObjectInfo();
            if (info != null)
            {
                info.Form.Opacity = 0.80;
            }
        }

        private void chkQuickPOI_CheckedChanged(object sender, ItemClickEventArgs e)
        {
            // The check state drives both the popup and the icon: image 3 of imageCollectionCommon
            // is used while checked and image 2 while unchecked.
            if (chkQuickPOI.Checked)
            {
                flyoutPanelPOI.ShowPopup();
                chkQuickPOI.ImageOptions.SvgImage = imageCollectionCommon[3];
                chkQuickPOI.Hint = "Show the Quick POI panel";
            }
            else
            {
                flyoutPanelPOI.HidePopup();
                chkQuickPOI.ImageOptions.SvgImage = imageCollectionCommon[2];
                chkQuickPOI.Hint = "Hide the Quick POI panel";
            }
        }

        private void toolTipController1_BeforeShow(object sender, ToolTipControllerShowEventArgs e)
        {
            e.Title = "POI info";
            e.Rounded = true;
            e.RoundRadius = 5;

            // The selected object is cast with 'as' to MapCallout, so the tooltip shows that
            // callout's own image, which gvPOIS_RowUpdated sets from the POI type.
            if (e.SelectedObject != null)
            {
                e.ToolTipImage = (e.SelectedObject as MapCallout).Image;
            }
        }
                       

        private void FocusMap()
        {
            pageControl.SelectedTabPage = tabMap;            
        }

        /// <summary>
        /// Parses the stored "type|kind" string. For example, "Bing Maps|Road" gives ("Bing Maps",
        /// "Road"). A string that does not split into exactly two parts, such as "OpenStreetMap" or
        /// "a|b|c", yields ("OpenStreetMap", "Basic").
        /// </summary>
        private (string,String) GetSelectMapKind()
        {
            var valuesSplitted = _currentMapTypeSetting.Split('|');            
            var mapType = "OpenStreetMap";
            var mapKind = "Basic";

            if (valuesSplitted.Length == 2)
            {
                mapType = valuesSplitted[0];
                mapKind = valuesSplitted[1];
            }

            return (mapType , mapKind);
        }

        /// <summary>
        /// mapKind is an integer cast to OpenStreetMapKind or BingMapKind, depending on mapType.
        /// Layers are looked up by the numeric MapType value, so mapControl1.Layers must hold the
        /// OSM and Bing image layers at exactly those indices.
        /// </summary>
        private void LoadMap(MapType mapType,  int mapKind)
        {
            SetActiveMapLayer(mapType);            
            if (mapType == MapType.OpenStreetMap)
            {
                var osmMapKind = (OpenStreetMapKind)mapKind;
                (((ImageLayer)(mapControl1.Layers[Convert.ToInt32(MapType.OpenStreetMap)])).DataProvider as OpenStreetMapDataProvider).Kind = osmMapKind;
                // The Basic kind gets an http tile template and every other OSM kind gets an https
                // one. The placeholders are filled by the data provider.
                if (osmMapKind == OpenStreetMapKind.Basic)
                {
                    (((ImageLayer)(mapControl1.Layers[Convert.ToInt32(MapType.OpenStreetMap)])).DataProvider as OpenStreetMapDataProvider)
                    .TileUriTemplate = "http://{0}.tile.openstreetmap.org/{1}/{2}/{3}.png";
                }
                else {
                    (((ImageLayer)(mapControl1.Layers[Convert.ToInt32(MapType.OpenStreetMap)])).DataProvider as OpenStreetMapDataProvider)
                    .TileUriTemplate = "https://{0}.tile.openstreetmap.org/{1}/{2}/{3}.png";
                }
                

                // The setting is rebuilt from the enum name, e.g. kind Basic gives
                // "OpenStreetMap|Basic", so GetSelectMapKind and the menu can read it back.
                _currentMapTypeSetting = "OpenStreetMap|"+osmMapKind.ToString();
                btnLayers.Caption = "OSM";
            }
            else
            {
                BingMapKind bingMapKind = (BingMapKind)mapKind;
                (((ImageLayer)(mapControl1.Layers[Convert.ToInt32(MapType.BingMaps)])).DataProvider as BingMapDataProvider).Kind = bingMapKind;
                _currentMapTypeSetting = "Bing Maps|"+bingMapKind.ToString();
                btnLayers.Caption = "Bing";
            }
            
        }

        private void chkMapKind_CheckedChanged(object sender, ItemClickEventArgs e)
        {
            // The clicked item's Tag must be an int, because it is unboxed with (int). Any value
            // other than the OpenStreetMap number is treated as Bing.
            var mapType = (int)e.Item.Tag == (int)MapType.OpenStreetMap ? MapType.OpenStreetMap : MapType.BingMaps;
            int mapKind;
            if (mapType == MapType.OpenStreetMap) {
                // The item caption must be an exact enum member name, otherwise Enum.Parse throws.
                // The parsed value is passed on as a plain int for LoadMap to cast back.
                var osmMapkind = (OpenStreetMapKind)Enum.Parse(typeof(OpenStreetMapKind), e.Link.Item.Caption);
                mapKind = Convert.ToInt32(osmMapkind);
            } else {
                var bingMapkind = (BingMapKind)Enum.Parse(typeof(BingMapKind), e.Link.Item.Caption);
                mapKind = Convert.ToInt32(bingMapkind);
            }
            
            LoadMap(mapType, mapKind);            
        }

        private void FillMapKindsMenu()
        {
            // Item2 is the stored kind name; it decides which menu entry starts checked and which
            // kind is loaded.
            var mapSettings = GetSelectMapKind();
            var mapKind = mapSettings.Item2;                        
            // Fills the OSM submenu with every OpenStreetMapKind name, marks the stored kind, and
            // wires each entry to chkMapKind_CheckedChanged. The Bing submenu is then hidden.
            MenuUtils.AddCheckItemsToBarSubItem(btnOSMLayers,barManager, CommonUtils.GetLiterals<DevExpress.XtraMap.OpenStreetMapKind>().ToList<String>(), mapKind, 98, (int)MapType.OpenStreetMap, chkMapKind_CheckedChanged);
            btnBingLayers.Visibility = BarItemVisibility.Never;
            // The type is set to OpenStreetMap here, so the stored kind name is only tried as an
            // OpenStreetMapKind.
            var currentMapType = ThirdRails.Classes.MapType.OpenStreetMap;
            int presetMapKind;
            if (currentMapType == MapType.OpenStreetMap)
            {
                presetMapKind = Convert.ToInt32(OpenStreetMapKind.Basic);
                OpenStreetMapKind osmMapKind;
                // A kind name that does not parse keeps the Basic default.
                if (Enum.TryParse<OpenStreetMapKind>(mapKind, out osmMapKind))
                {
                    presetMapKind = Convert.ToInt32(osmMapKind);
                }
            }
            else
            {
                presetMapKind = Convert.ToInt32(BingMapKind.Road);
                BingMapKind bingmMapKind;
                if (Enum.TryParse<BingMapKind>(mapKind, out bingmMapKind))
                {
                    presetMapKind = Convert.ToInt32(bingmMapKind);
                }
            }
            LoadMap(currentMapType, presetMapKind);            
        }

        private void SetActiveMapLayer(MapType selectedMapType)
        {
            // Exactly one of the two image layers is left visible, so tiles from the other
            // provider are not drawn over it.
            if (selectedMapType == MapType.OpenStreetMap)
            {
                mapControl1.Layers[Convert.ToInt32(MapType.BingMaps)].Visible = false;
                mapControl1.Layers[Convert.ToInt32(MapType.OpenStreetMap)].Visible = true;
            }
            else
            {
                mapControl1.Layers[Convert.ToInt32(MapType.BingMaps)].Visible = true;
                mapControl1.Layers[Convert.ToInt32(MapType.OpenStreetMap)].Visible = false;
            }
        }

        private void hyperlinkLabelControl1_Click(object sender, EventArgs e)
        {
            XtraMessageBox.Show("Not available yet. Please visit the website for more info.", "TRM", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void btnWindowLeft_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Docks the window to the left as a 500-pixel-wide strip. Its height comes from the
            // screen the form is currently on.
            Location = new Point(0, 0);            
            Height = Screen.FromControl(this).Bounds.Height;
            Width = 500;
        }

        private void btnWindowRight_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Docks to the right edge: on a screen 1920 pixels wide, the window starts at x = 1420
            // and is 500 pixels wide.
            var bounds = Screen.FromControl(this).Bounds;
            Width = 500;
            Location = new Point(bounds.Width - 500, 0);
            Height = bounds.Height;
        }

        private void btnMinimizeWindow_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Unchecks the map controls and hides the POI and route panels immediately before
            // shrinking the window to 400 x 365.
            btnMapControls.Checked = false;
            dpnlPOI.HideImmediately();
            dpnlRoutePath.HideImmediately();
            Width = 400;
            Height = 365;
        }

        private void layer_requestDataLoading(object sender, EventArgs e)
        {
            // The loading message appears only in Classic mode, but layer_dataLoaded restores
            // DefaultStatusText in every mode.
            if (UIMode == UIMode.Classic)
            {
                txtStatusBar.Caption = "Map data request in progress";
            }
        }

        private void layer_dataLoaded(object sender, DataLoadedEventArgs e)
        {
            txtStatusBar.Caption = DefaultStatusText;
        }

        private void mapControl1_MapItemClick(object sender, MapItemClickEventArgs e)
        {
            // A left click on a callout focuses its grid row and, in icon-only style, toggles its
            // label before showing the POI menu. Any other click sets _mapItemPopupActive and
            // shows the same menu.
            if (e.MouseArgs.Button == MouseButtons.Left && e.Item is MapCallout)
            {
                var callOut = e.Item as MapCallout;
                // Every callout must carry an "Id" attribute that converts to an int, which is the
                // Id of the POI it shows.
                var poiId = Convert.ToInt32(callOut.Attributes["Id"].Value);
                NavigatePOIGrid(poiId);
                if (btnPOIStyleOnlyIcon.Checked)
                {
                    // In icon-only style an empty label means collapsed. A click fills it from the
                    // POI, and a second click empties it again.
                    if (callOut.Text == string.Empty)
                    {
                        var poi = _POIS.FirstOrDefault(n => n.Id == poiId);
                        callOut.Text = GetCalloutText(poi);
                    }
                    else
                    {
                        callOut.Text = string.Empty;
                    }
                }
                popupMenuPOI.ShowPopup(MousePosition);
            }
            else
            {
                _mapItemPopupActive = true;
                popupMenuPOI.ShowPopup(MousePosition);
            }
        }

        private void NavigatePOIGrid(int id)
        {
            // The focus handler is detached while the row is moved, so that selecting from the map
            // does not trigger gvPOIS_FocusedRowChanged to re-select and re-centre.
            this.gvPOIS.FocusedRowChanged -= new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gvPOIS_FocusedRowChanged);
            try
            {
                // Scans the visible rows linearly. If no row has the Id, focus stays where it was.
                for (int i = 0; i < gvPOIS.RowCount; i++)
                {
                    var poi = gvPOIS.GetRow(i) as POI;
                    if (poi != null && (poi).Id == id)
                    {
                        gvPOIS.FocusedRowHandle = i;
                        return;
                    }
                }
            }
            finally
            {
                // The finally block re-attaches the handler on every exit, including the early
                // return when a match is found.
                this.gvPOIS.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gvPOIS_FocusedRowChanged);
            }

        }

        private void gvPOIS_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            // Grid selection moves the map only while timer1 is stopped. While it runs, the map is
            // not re-centred on POIs.
            if (timer1.Enabled == false)
            {
                var poi = gvPOIS.GetRow(e.FocusedRowHandle) as POI;
                if (poi != null)
                {
                    var layer = GetPOILayer();
                    // Cast<MapCallout> requires that the POI layer contain only MapCallout items.
                    // The first callout with a matching Id is selected and the map is centred on
                    // it.
                    var callOut = layer.Data.Items.Cast<MapCallout>().Where(n => Convert.ToInt32(n.Attributes["Id"].Value) == poi.Id).FirstOrDefault();
                    if (callOut != null)
                    {
                        layer.SelectedItem = callOut;
                        mapControl1.CenterPoint = callOut.Location;
                    }
                }
            }
        }

        private void btnHelpOnline_ItemClick(object sender, ItemClickEventArgs e)
        {            
            OpenLiveBrowserForm(false, LiveBrowserPresetPages.Learn);
        }

        private void btnClearProject_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Switches to the map tab before asking, so the user sees what would be cleared.
            FocusMap();
            if (XtraMessageBox.Show("Are you sure you want to clear the map?", "ThirdRails", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                ClearMap();
                // Announcements are switched off only when the user confirms the clear.
                AnnouncementsActive = false;
            }
        }

        private void ClearMap() {
            // Empties the POI and location lists and the map layers, and drops the cached pin,
            // polyline and accuracy circle. Server points are also deleted. Any exception is
            // swallowed, and the window title is reset either way.
            try {
                if(_POIS != null) {
                    _POIS.Clear();
                }
                if(_locations != null) {
                    _locations.Clear();
                }
                
                gridControl1.RefreshDataSource();
                gridControlPOIS.RefreshDataSource();
                (GetPOILayer().Data as MapItemStorage).Items.Clear();
                (GetRoutePathLayer().Data as MapItemStorage)?.Items.Clear();
                _mapPushPin = null;
                _mapPolyline = null;
                _accuracyCircle = null;
                // The flag must be reset first, or ClearServerPositions would skip the server
                // delete after an earlier clear had set it.
                _didClearServerPositions = false;
                // ClearServerPositions is async void, so ClearMap carries on without waiting for
                // the server delete to finish.
                ClearServerPositions();
                DoRouteOffsetSettings(false, false);
                mapControl1.ForceRender();
            }
            catch(Exception) {                
            }            
            this.Text = "ThirdRails";
        }

        private void btnDeletePOI_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (XtraMessageBox.Show("Are you sure you want delete this POI?", "ThirdRails", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                var vectorLayer = GetPOILayer();
                // Deletion works on the map's selected callout, not on the grid row. The callout's
                // Id finds the POI.
                var callOut = vectorLayer.SelectedItem as MapCallout;
                if (callOut != null)
                {
                    int id = Convert.ToInt32(callOut.Attributes["Id"].Value);
                    // First throws if _POIS holds no POI with that Id, so every callout must have
                    // a matching POI in the list.
                    _POIS.Remove(_POIS.First(n => n.Id == id));
                    gridControlPOIS.RefreshDataSource();
                    (vectorLayer.Data as MapItemStorage).Items.Remove(callOut);
                    // Re-evaluates announcements now that the POI set has shrunk.
                    CheckAutomaticAnnouncementState();
                }
                else
                {
                    XtraMessageBox.Show("Please select the POI you want to delete first.", "ThirdRails", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);
                }                
            }
        }

        private bool ConfirmClosingWhileBroadcasting()
        {
            return XtraMessageBox.Show("You are still broadcasting." + Environment.NewLine + Environment.NewLine + "Are you sure you want to exit?", "ThirdRails",MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes;
        }

        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closing goes ahead when not broadcasting, or when the user confirms. Answering No
            // cancels the close.
            if (!IsBroadCasting || ConfirmClosingWhileBroadcasting())
            {
                Settings.Default.WindowLocation = Location;
                // When the window is maximized or minimized, RestoreBounds gives its normal size,
                // so the saved size stays the restorable one.
                if (WindowState == FormWindowState.Normal)
                {                    
                    Settings.Default.WindowSize = Size;
                }
                else
                {                    
                    Settings.Default.WindowSize = RestoreBounds.Size;
                }

                // The active skin and palette names are saved with the window bounds in one Save
                // call.
                Settings.Default.Skin = DevExpress.LookAndFeel.UserLookAndFeel.Default.ActiveSkinName;
                Settings.Default.SkinPalette = DevExpress.LookAndFeel.UserLookAndFeel.Default.ActiveSvgPaletteName;
                Settings.Default.Save();


                // Secondary windows are closed only when they exist, so a null reference is
                // skipped.
                if (liveForm != null)
                {
                    liveForm.Close();
                }
                if (_speedMeterForm != null)
                {
                    _speedMeterForm.Close();
                }
                if (_hudForm != null)
                {
                    _hudForm.Close();
                }
            }
            else
            {
                e.Cancel = true;
            }
        }

        private void gvPOIS_RowUpdated(object sender, DevExpress.XtraGrid.Views.Base.RowObjectEventArgs e)
        {
            // After a grid edit, the matching callout's label and icon are refreshed. The icon
            // index is the numeric POIType, so imageListPOI's order must match the enum.
            var poi = e.Row as POI;
            if (poi != null)
            {
                var vectorLayer = GetPOILayer();
                var callOut = vectorLayer.Data.Items.Cast<MapCallout>().Where(n => Convert.ToInt32(n.Attributes["Id"].Value) == poi.Id).FirstOrDefault();
                if (callOut != null)
                {
                    callOut.Text = GetCalloutText(poi);
                    callOut.Image = imageListPOI.Images[Convert.ToInt32(poi.POIType)];
                }
            }
        }



        private void SetWindowNormalSize()
        {            
            // Restores the normal tall layout of 400 x 620, in contrast to the 400 x 365 minimized
            // size.
            Width = 400;
            Height = 620;
        }

        private void btnNormalWindow_ItemClick(object sender, ItemClickEventArgs e)
        {
            SetWindowNormalSize();
        }

        private void btnTopMost_CheckedChanged(object sender, ItemClickEventArgs e)
        {
            // TopMost follows the check button; btnThirdRailsInfo_ItemClick copies it to its
            // dialog.
            TopMost = btnTopMost.Checked;
        }

        private bool IsBroadCasting
        {
            get
            {
                return _isBroadCasting;
            }
            // Each assignment re-derives the Stop and GPSR buttons: both are enabled only while
            // broadcasting and while Follow is checked. A later change to Follow alone is not
            // picked up until the next assignment.
            set
            {
                _isBroadCasting = value;
                btnStopBroadcast.Enabled = _isBroadCasting && btnFollow.Checked;
                btnGPSR.Enabled = _isBroadCasting && btnFollow.Checked;
                UpdateBroadcastInfo();
            }
        }       

        private async void ClearServerPositions()
        {
            // Deletes the server points once until the flag is reset. The flag is set only after
            // the await succeeds, so if the delete throws it stays false and a later call tries
            // again.
            if (!_didClearServerPositions)
            {
                var viewId = GetBroadCastViewId();
                await DeletePointsFromApi(viewId);
                _didClearServerPositions = true;
            }

        }

        private async Task DeletePointsFromApi(string viewId)
        {
            // The delete request carries only the broadcast view id.
            var idModel = new IdModel { ID = viewId };
            await RadarDataService.DeletePoints(idModel);
        }

        private string GetBroadCastViewId()
        {
            // The ThirdRailsId setting is the single id used for the radar service, position
            // posts, extra info and the broadcast URL.
            return _settings.ThirdRailsId;
        }

        private string CurrentLoco
        {
            get
            {
                return _currentLoco;
            }
            set
            {
                // The controller key list is reloaded from RailDriver only when the loco name
                // changes, so calls with the same name do not reach RailDriver.
                if (value != _currentLoco)
                {
                    _currentLocoControllerKeys = RailDriver.GetControllerKeyList();
                }
                _currentLoco = value;
            }
        }

        private async void BroadCastPosition(Location currentLocation)
        {

            // The loco name is refreshed on every call, even when not broadcasting, so controller
            // keys stay current.
            CurrentLoco = GetLocoName();            
            if (IsBroadCasting)
            {
                // Sets timer1 to one second on each broadcast call.
                timer1.Interval = 1000;
                var id = GetBroadCastViewId();
                var name = WebHelper.PrepareTextForAPI(BroadCastInfo.TagName);
                var unit = BroadCastInfo.SpeedIn;
                BroadCastInfo.RollingStock = CurrentLoco;
                var loco = WebHelper.PrepareTextForAPI(BroadCastInfo.RollingStock);
                var tag = BroadCastInfo.Tag;
                var announcementType = "0";
                var announcement = String.Empty;
                // Without an announcement, the type is sent as "0" with empty text. Service
                // announcements have their SSML tags removed first.
                if (AnnouncementHolder != null) {
                    announcementType = Convert.ToInt32(AnnouncementHolder.CommunicationType).ToString();
                    if(AnnouncementHolder.CommunicationType == CommunicationType.Service) {
                        announcement = WebHelper.RemoveSSMLTags(AnnouncementHolder.Announcement);
                    } else {
                        announcement = AnnouncementHolder.Announcement;
                    }
                    announcement = WebHelper.PrepareTextForAPI(announcement);
                    // Caps the text at 50 characters: a 60-character announcement becomes its
                    // first 47 characters plus "...", which is 50 in total.
                    if(announcement.Length > 50) {
                        announcement = announcement.Substring(0, 47) + "...";
                    }
                    
                }
                // Drive type starts as the numeric RealDriveType. A scenario from TS overrides it
                // with "4" for Regulating service or "3" otherwise. WithEvents on TSW then
                // overrides with "5", which wins because it is checked last.
                var driveType = ((int)BroadCastInfo.RealDriveType).ToString();
                
                if (BroadCastInfo.IsScenarioFromTS)
                {
                    if(BroadCastInfo.ServiceType == ThirdRailsCore.Enums.ServiceType.Regulating) {
                        driveType = "4";
                    } else {
                        driveType = "3";
                    }                    
                }

                if (BroadCastInfo.RealDriveType == ThirdRailsCore.Enums.RealDriveType.WithEvents && ActiveSimulatorType == ThirdRailsCore.Enums.SimulatorType.TSW)
                {
                    driveType = "5";
                }

                // Weather is sent as null when the bridge returns no live weather info. Lat is
                // sent as X and Long as Y.
                var liveWeatherInfo = _zeusRuntimeBridge.GetLiveWeatherInfo();

                PositionModel positionInfo = new PositionModel
                {
                    Name = name,
                    ID = id,
                    X = currentLocation.Lat,
                    Y = currentLocation.Long,
                    Speed = Convert.ToDouble(currentLocation.Speed),
                    Unit = unit,
                    Loco = loco,
                    Tag = tag,
                    Announcement = announcement,
                    AnnouncementType = announcementType,
                    DriveType = driveType,
                    Simulator = ActiveSimulatorType.ToString(),
                    Weather = liveWeatherInfo != null ? new LiveWeatherModel
                    {
                        Temperature = liveWeatherInfo.Temperature,
                        WeatherProfile = liveWeatherInfo.WeatherProfile.ToString(),
                        FogMode = liveWeatherInfo.FogMode.ToString()
                    } : null
                };

                await PostPositionToApiAsync(positionInfo);
            }
        }

        private ThirdRailsCore.data.Services.RadarDataService RadarDataService
        {
            get { 
                // Created on first use with the id current at that moment, and reused afterwards.
                // A later change to ThirdRailsId is not seen by this instance.
                if(_radarDataService == null) {
                    _radarDataService = new ThirdRailsCore.data.Services.RadarDataService(Constants.RADARBaseUrl, GetBroadCastViewId());
                }
                return _radarDataService;
            }
        }

        private async Task PostPositionToApiAsync(PositionModel positionModel)
        {            
            await RadarDataService.PostPostionAsync(positionModel);
        }

        private string GetTSWTemplatedBroadcastStockInfo(int formationLength)
        {
            // Replaces every '#' in the template with the formation length: the template "# cars"
            // with length 8 gives "8 cars".
            return _settings.StockInfoBroadcastTemplate.Replace("#", formationLength.ToString());
        }

        private async void CheckTSWAutoStockInfo()
        {
            try { 
                if(BroadCastInfo == null) {
                    return;
                }
                // Fills StockInfo automatically only on TSW, only while it is empty, only with a
                // data service present, and only when the template contains '#'. Once it is
                // filled, later calls do nothing.
                if (ActiveSimulatorType == SimulatorType.TSW && String.IsNullOrEmpty(BroadCastInfo.StockInfo) && _tswDataService != null && !String.IsNullOrEmpty(_settings.StockInfoBroadcastTemplate) && _settings.StockInfoBroadcastTemplate.IndexOf('#') > -1)
                {
                    int stockNumber = await _tswDataService.GetCurrentFormationLength();
                    // Only a positive formation length is used. The new stock info is then pushed
                    // to the server straight away.
                    if (stockNumber > 0)
                    {
                        BroadCastInfo.StockInfo = GetTSWTemplatedBroadcastStockInfo(stockNumber);
                        BroadCastExtraInfo();
                    }
                }
            } catch(Exception) { }

        }

        private async void BroadCastExtraInfo()
        {
            var viewId = GetBroadCastViewId();
            // Every text field passes through WebHelper.PrepareTextForAPI before sending, as
            // position data does. The record is keyed by the same view id.
            BroadcastInfoModel broadCastInfo = new BroadcastInfoModel
            {
                ID = viewId,
                Origin = WebHelper.PrepareTextForAPI(BroadCastInfo.Origin),
                Destination = WebHelper.PrepareTextForAPI(BroadCastInfo.Destination),
                PersonalName = WebHelper.PrepareTextForAPI(BroadCastInfo.PersonalName),
                RollingStock = WebHelper.PrepareTextForAPI(BroadCastInfo.RollingStock),
                StockInfo = WebHelper.PrepareTextForAPI(BroadCastInfo.StockInfo),
                TagName = WebHelper.PrepareTextForAPI(BroadCastInfo.TagName),
                TOC = WebHelper.PrepareTextForAPI(BroadCastInfo.TOC),
                TrainNumber = WebHelper.PrepareTextForAPI(BroadCastInfo.TrainNumber)
            };

            await PostBroadcastInfoToAPI(broadCastInfo);
        }

        private async Task PostBroadcastInfoToAPI(BroadcastInfoModel broadcastInfoModel)
        {
            await RadarDataService.PostBroadcastInfoAsync(broadcastInfoModel);
        }

        public async Task<bool> PostMessageToTRMServer(string url, string parameters)
        {
            // The Uri is built outside the try block, so a malformed url throws to the caller,
            // while upload errors are caught. The result is true in both cases.
            var targetUrl = new Uri(url);
            try
            {
                // The shared _cookieContainer is passed in so the request carries the session's
                // cookies. The body is sent as form-encoded.
                using (var webClient = new TRWebClient(_cookieContainer))
                {
                    webClient.Headers[HttpRequestHeader.ContentType] = "application/x-www-form-urlencoded";
                    await webClient.UploadStringTaskAsync(targetUrl, parameters);
                }
            }
            catch (Exception)
            {
            }
            return true;
        }

        private void btnThirdRailsInfo_ItemClick(object sender, ItemClickEventArgs e)
        {
            using (var form = new ThirdRailsForm())
            {
                // Opens the broadcast page modally and gives it the main window's TopMost state,
                // so it is not hidden behind a topmost main window.
                form.Initialize(BroadCastUrl, true);
                form.TopMost = TopMost;
                form.ShowDialog();
            }
        }

        private string BroadCastUrl
        {
            get {
                // Built on first read from TRMServerUrl plus "?ViewId=" and the view id, then
                // cached. Setting it to null or empty makes the next read rebuild it.
                if (String.IsNullOrEmpty(_broadCastUrl))
                {
                    var viewId = GetBroadCastViewId();
                    var uri = Constants.TRMServerUrl + "?ViewId=" + viewId;
                    _broadCastUrl = uri;
                }
                return _broadCastUrl;
            }
            set {
                _broadCastUrl = value;
            }
        }
        
    }
}
