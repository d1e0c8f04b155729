/*
 * Fills a dialog for logging a finished ride from the ride's distance, its position list and a
 * BroadCastInfo. Each field is prefilled and stays editable. The read-only properties return
 * whatever text is in the controls when they are read, with no validation. Publishing can only be
 * ticked when UserHelper.GetUser returns a user, and the stop option is only shown when the caller
 * allows it.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Forms;
using ThirdRails.Helpers;
using ThirdRailsCore.Classes;
using ThirdRailsCore.Enums;
using ThirdRailsCore.Helpers;

namespace ThirdRails.Forms
{
    /// <summary>
    /// Asks for the details of a ride that ends, for the logbook; the caller stores the ride on OK
    /// and publishes it when asked to.
    /// </summary>
    public class LogDialog : SimpleDialogForm
    {
        readonly ComboBox cboActivityType;
        readonly TextBox txtCountry, txtRoute, txtScenario, txtOrigin, txtDestination, txtStockInfo, txtTOC, txtNote;
        readonly ComboBox cboSource;
        readonly CheckBox chkPublish, chkStop;
        readonly bool _canStopBroadcast;

        public LogDialog(double distance, BroadCastInfo info, ObservableCollection<Location> locations, bool canStopBroadcast) : base("Log your ride", 440, 430)
        {
            // A null info is replaced by a default instance, so the property reads below need no
            // null checks.
            info = info ?? new BroadCastInfo();
            _canStopBroadcast = canStopBroadcast;
            AddRow(null, new Label
            {
                AutoSize = true,
                Text = string.Format("You drove {0} mi / {1} km ({2} positions). Add the ride to your logbook?",
                    CommonUtils.GetRoundedTwoDigitsDouble(distance), CommonUtils.GetRoundedTwoDigitsDouble(TRGeoUtils.MilesToKilometer(distance)), locations?.Count ?? 0)
            });
            // Shows the name of the current ServiceType. The combo stays editable, so ActivityType
            // can return text that is not an enum name.
            cboActivityType = AddRow("Type", new ComboBox { Text = info.ServiceType.ToString() });
            cboActivityType.Items.AddRange(Enum.GetNames(typeof(ServiceType)));
            // Route and scenario share one string split on '|': "A|B" gives Route "A" and Scenario
            // "B", "A" alone leaves Scenario empty, and anything after a second '|' is not shown.
            var routeAndScenario = (info.RouteAndScenario ?? string.Empty).Split('|');
            txtRoute = AddText("Route", routeAndScenario[0]);
            txtScenario = AddText("Scenario", routeAndScenario.ElementAtOrDefault(1));
            // Unknown is shown as a blank source rather than as the enum name.
            cboSource = AddRow("Source", new ComboBox { Text = info.SimulatorType == SimulatorType.Unknown ? string.Empty : info.SimulatorType.ToString() });
            cboSource.Items.AddRange(new object[] { "TSW", "TSC", "Workshop", "Timetable" });
            // Country is never prefilled from info and always starts empty.
            txtCountry = AddText("Country", null);
            txtOrigin = AddText("Origin", info.Origin);
            txtDestination = AddText("Destination", info.Destination);
            txtStockInfo = AddText("Stock", info.StockInfo);
            txtTOC = AddText("TOC", info.TOC);
            txtNote = AddRow("Note", new TextBox { Multiline = true, Height = 60, ScrollBars = ScrollBars.Vertical });
            // Without a user the box is both unchecked and disabled, so Publish stays false.
            bool hasUser = UserHelper.GetUser() != null;
            chkPublish = AddRow(null, new CheckBox { Text = hasUser ? "Publish the ride on the Whistle Board" : "Publish (needs a Whistle Board account: File > Settings)", Checked = hasUser, Enabled = hasUser });
            chkStop = AddRow(null, new CheckBox { Text = "Stop broadcasting", Visible = canStopBroadcast });
            AddButton("Cancel", DialogResult.Cancel);
            AcceptButton = AddButton("Log ride", DialogResult.OK);
        }

        public string ActivityType => cboActivityType.Text;
        public string Country => txtCountry.Text;
        public string Route => txtRoute.Text;
        public string Scenario => txtScenario.Text;
        public string Source => cboSource.Text;
        public string Origin => txtOrigin.Text;
        public string Destination => txtDestination.Text;
        public string StockInfo => txtStockInfo.Text;
        public string TOC => txtTOC.Text;
        public string Note => txtNote.Text;
        public bool Publish => chkPublish.Checked;
        /// <summary>
        /// Also checks _canStopBroadcast, so the hidden checkbox can never make StopRequested
        /// return true.
        /// </summary>
        public bool StopRequested => _canStopBroadcast && chkStop.Checked;
    }
}
