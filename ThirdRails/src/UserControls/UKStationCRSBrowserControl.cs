/*
 * Lets the user filter UK stations by name or CRS code in a list and, in the Map view, marks the
 * selected station with a callout on an OpenStreetMap layer. Station data is created only by
 * ShowBrowser. Until then FillStations returns at once, so typing in the search box has no effect.
 * Typing refills the list, selecting an item moves the map, and ViewType switches map visibility
 * and list docking.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraMap;
using ThirdRails.Helpers;

namespace ThirdRails.Usercontrols
{
    /// <summary>
    /// Browses the UK stations and their CRS codes: a searchable list, and in the Map view the
    /// selected station on a map beside it.
    /// </summary>
    public class UKStationCRSBrowserControl : UserControl
    {
        readonly TextBox txtSearch = new TextBox { Dock = DockStyle.Top };
        readonly ListView lvStations = new ListView { Dock = DockStyle.Left, Width = 320, View = View.Details, FullRowSelect = true, HideSelection = false, MultiSelect = false };
        readonly MapControl mapControl = new MapControl { Dock = DockStyle.Fill };
        /// <summary>
        /// Data of the vector layer added in the constructor; it holds only the callout of the
        /// current selection.
        /// </summary>
        readonly MapItemStorage stationStorage = new MapItemStorage();
        /// <summary>
        /// Null until the first ShowBrowser call.
        /// </summary>
        UKStationsHelper _stations;
        UKStationViewType _viewType = UKStationViewType.Compact;

        public UKStationCRSBrowserControl()
        {
            lvStations.Columns.Add("Station", 220);
            lvStations.Columns.Add("CRS", 60);
            mapControl.Layers.Add(new ImageLayer { DataProvider = new OpenStreetMapDataProvider() });
            mapControl.Layers.Add(new VectorItemsLayer { Data = stationStorage });
            // The Fill map is added first and the Top search box last, so the search box spans the
            // full width above both the list and the map.
            Controls.Add(mapControl);
            Controls.Add(lvStations);
            Controls.Add(txtSearch);
            txtSearch.TextChanged += (s, e) => FillStations();
            lvStations.SelectedIndexChanged += (s, e) => ShowSelectedStation();
            // Applies the default Compact view: map hidden, list filling the area.
            ApplyViewType();
        }

        public UKStationViewType ViewType
        {
            get => _viewType;
            set
            {
                _viewType = value;
                ApplyViewType();
            }
        }

        /// <summary>Loads the stations on first use and shows them in the given view.</summary>
        public void ShowBrowser(UKStationViewType viewType)
        {
            // The layout is reapplied on every call, even when the stations are already loaded.
            ViewType = viewType;
            // Stations load only once; later calls keep the current filter and list.
            if (_stations == null)
            {
                _stations = new UKStationsHelper();
                FillStations();
            }
        }

        void ApplyViewType()
        {
            bool map = _viewType == UKStationViewType.Map;
            mapControl.Visible = map;
            // Without the map, the list takes the whole area instead of a 320-pixel strip.
            lvStations.Dock = map ? DockStyle.Left : DockStyle.Fill;
        }

        void FillStations()
        {
            if (_stations == null)
                return;
            // Names match by substring and codes only as a whole, both ignoring case, and a null
            // name counts as empty. Example: "kgx" matches the station whose code is KGX, while
            // "king" matches every name containing it. An empty filter lists all stations.
            string filter = txtSearch.Text.Trim();
            // BeginUpdate and EndUpdate stop repainting while the list is rebuilt.
            lvStations.BeginUpdate();
            lvStations.Items.Clear();
            foreach (var station in _stations.Stations.Where(s => filter.Length == 0
                || (s.stationName ?? "").IndexOf(filter, StringComparison.OrdinalIgnoreCase) >= 0
                || string.Equals(s.crsCode, filter, StringComparison.OrdinalIgnoreCase)))
            {
                // Tag keeps the station, so ShowSelectedStation can read its coordinates.
                lvStations.Items.Add(new ListViewItem(new[] { station.stationName, station.crsCode }) { Tag = station });
            }
            lvStations.EndUpdate();
        }

        void ShowSelectedStation()
        {
            // Returns without changes when nothing is selected or the item carries no station, so
            // the previous callout stays on the map.
            if (lvStations.SelectedItems.Count == 0 || !(lvStations.SelectedItems[0].Tag is UKStation station))
                return;
            var location = new GeoPoint(station.lat, station.lon);
            // Cleared first, so the map shows one callout at a time.
            stationStorage.Items.Clear();
            stationStorage.Items.Add(new MapCallout { Location = location, Text = station.stationName + " (" + station.crsCode + ")" });
            mapControl.CenterPoint = location;
            // Every selection resets the zoom to 14, whatever the user had zoomed to.
            mapControl.ZoomLevel = 14;
        }
    }
}
