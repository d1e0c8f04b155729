/*
 * Shows a borderless, semi-transparent HUD that the host drives by pushing in clock ticks
 * (UpdateLabelTime), timetable snapshots (UpdateTimetable) and stop state (Next/Arrive). Clicks on
 * its menus, buttons, shortcuts and labels come back out as events, mostly through
 * HandleActionEvent, which hands keyboard focus back to the simulator afterwards. The form creates
 * its child windows (radar, eBula, speedometer, weather, weather console) on first open, keeps one
 * reference to each, and clears that reference when the window closes. Radar events are forwarded,
 * and in auto mode radar waypoint events trigger the same actions as the buttons. HUDAppearance
 * sets the form height from three stacked panels, while HUDState and HUDPosition decide whether it
 * is collapsed to a 16-pixel strip and whether it can be dragged.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading.Tasks;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraMap;
using ThirdRails.Classes;
using ThirdRails.Helpers;
using ThirdRailsCore.Classes;
using ThirdRailsCore.Enums;
using ThirdRailsCore.Helpers;
using BraneBex.Model;
using WindowScrape.Types;


namespace ThirdRails.Forms
{


public partial class HUDForm : XtraForm
	{

		/// <summary>
		/// Created once in the constructor. OpenSettingsForm reloads it and writes it back.
		/// Opacity, the mouse auto-hide seconds and the visibility of the timetable guide buttons
		/// are read from it.
		/// </summary>
		private TRMSettings Settings { get; set; }
		private HUDPosition _currentPosition;


        /// <summary>
        /// Remove application icon to taskbar
        /// </summary>
		protected override CreateParams CreateParams {
			get {
				var cp = base.CreateParams;
				// WS_EX_TOOLWINDOW also keeps the window out of the Alt+Tab list, in addition to
				// the taskbar.
				cp.ExStyle |= WS_EX_TOOLWINDOW;
				return cp;
			}
		}

		private ThirdRailsCore.Enums.ServiceType _serviceType;
		/// <summary>
		/// Switches grid columns and menu items together. Passenger shows the Platform and Delay
		/// columns and enables Next and Approach, and Freight shows only the Operation column. Any
		/// other value hides all three columns and disables both items. Assigning Passenger
		/// re-enables btnNext and btnApproach even after the simple-HUD constructor disabled them.
		/// </summary>
		public ThirdRailsCore.Enums.ServiceType ServiceType {
			get { return _serviceType; }
			set {
				_serviceType = value;
				gcPlatform.Visible = _serviceType == ThirdRailsCore.Enums.ServiceType.Passenger;
				gcOperation.Visible = _serviceType == ThirdRailsCore.Enums.ServiceType.Freight;
				gcDelay.Visible = _serviceType == ThirdRailsCore.Enums.ServiceType.Passenger;
				btnNext.Enabled = _serviceType == ThirdRailsCore.Enums.ServiceType.Passenger;
				btnApproach.Enabled = _serviceType == ThirdRailsCore.Enums.ServiceType.Passenger;
			}
		}

		/// <summary>
		/// The setter only changes which hide arrow is shown. Arrows appear only while CanFreeMove
		/// holds (Free or None), so a docked position hides both. It reads CurrentHUDState, so the
		/// state should be current before the position is assigned.
		/// </summary>
		private HUDPosition CurrentHUDPosition {
			get { return _currentPosition; }
			set {
				_currentPosition = value;
				if (CurrentHUDState == HUDState.Normal)
				{
					btnHideLeft.Visible = false;
					btnHideRight.Visible = CanFreeMove;
				}
				else
				{
					btnHideRight.Visible = false;
					btnHideLeft.Visible = CanFreeMove;
				}
			}
		}
		
		/// <summary>
		/// Child windows are released before the base dispose. The weather forms are unsubscribed
		/// first, so that a late event from them cannot reach a disposed HUD.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (_speedoMeterForm != null)
			{
				// This uses Close rather than Dispose, because _speedoMeterForm_FormClosed
				// unsubscribes, disposes and clears the reference.
				_speedoMeterForm.Close();
			}

			if (_ebulaForm != null)
			{
				_ebulaForm.Dispose();
				_ebulaForm = null;
			}

			if (_hudRadar != null)
			{
				_hudRadar.Dispose();
				_hudRadar = null;
			}

			if (_hudWeatherForm != null)
			{
				_hudWeatherForm.WeatherStoryRequested -= WeatherForm_WeatherStoryRequested;
				_hudWeatherForm.Dispose();
				_hudWeatherForm = null;
			}
			if (_hudWeatherConsoleForm != null)
			{
				_hudWeatherConsoleForm.HoldWeatherRequested -= WeatherConsole_HoldWeatherRequested;
				_hudWeatherConsoleForm.ResumeWeatherRequested -= WeatherConsole_ResumeWeatherRequested;
				_hudWeatherConsoleForm.Dispose();
				_hudWeatherConsoleForm = null;
			}

			// components owns the designer items created with it: the radial menu, bar manager,
			// tooltip controller, both popup menus and the SVG image collection.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// The host subscribes to these events, and the form only raises them. Action events go
		/// through HandleActionEvent with this as the sender and empty EventArgs.
		/// </summary>
		public event EventHandler OnGong;
		public event EventHandler OnServiceCall;
		public event EventHandler OnDoorExitLeft;
		public event EventHandler OnDoorExitRight;
		public event EventHandler OnNextStop;
		public event EventHandler OnApproach;
		public event EventHandler OnApproachWithCall;
		public event EventHandler OnCallingAt;
		public event EventHandler<LiveBrowserEventArgs> OnShowLiveBrowser;
		public event EventHandler OnMoveStationBack;
		public event EventHandler OnMoveStationForward;
		public event EventHandler OnSetTimeToCurrentDeparture;
		public event EventHandler OnTryResetAWS;
		/// <summary>
		/// This is raised from several places: the announcement control, radar chat, the radar
		/// freeroam events (with the radar as sender) and the switch to auto mode.
		/// </summary>
		public event AnnouncementEventHandler OnServiceAnnouncement;
		public event AnnouncementEventHandler OnAnnounceCurrentAt;
		public event AnnouncementEventHandler OnAnnounceArrivingAt;
		public event AnnouncementEventHandler OnAnnounceScheduledDeparture;

		public event EventHandler OnGSMR;
		public event EventHandler OnEditBroadcastData;
		public event EventHandler HoldWeatherRequested;
		public event EventHandler ResumeWeatherRequested;
		public event EventHandler OnFinishServiceClicked;
		public event AnnouncementEventHandler OnServiceAnnouncementAdded;

		/// <summary>
		/// Next sets this to NextStop and Arrive sets it to Arrival. It decides which time label
		/// CalculateTimeliness colours and which announcement event the label clicks raise.
		/// </summary>
		public HUDType HUDType { get; set; }

		private HUDAppearance _hudAppearance;
		/// <summary>
		/// The setter resizes the form at once through DoFormSettings, but only SetAdditionalPanels
		/// shows or hides the panels. The toggle methods therefore call both.
		/// </summary>
		public HUDAppearance HUDAppearance
		{
			get { return _hudAppearance; }
			set {
				_hudAppearance = value;
				DoFormSettings();
			}
		}

		public string ViewId { get; set; }

		/// <summary>
		/// The height is the sum of the visible panels, using their current heights. With the
		/// designer sizes, Service gives 80, ServiceAndTimetable gives 80+90=170, and all three
		/// give 80+90+193=363. An appearance outside the four cases leaves the height at 0.
		/// pnlService.Height itself varies (33 in the simple HUD, 55 or 80 from
		/// SetHUDVisibleIgnoredTimetable), and the sum follows it.
		/// </summary>
		private void DoFormSettings() {

			int pnlServiceHeight = 0;
			switch (HUDAppearance) {
				case HUDAppearance.Service:
					pnlServiceHeight = pnlService.Height;
				break;
				case HUDAppearance.ServiceAndTimetable:
					pnlServiceHeight = pnlService.Height + pnlTimetable.Height;
				break;
				case HUDAppearance.ServiceAndCommunication:
					pnlServiceHeight = pnlService.Height + pnlCommunication.Height;
				break;
				case HUDAppearance.ServiceTimetableAndCommunication:
					pnlServiceHeight = pnlService.Height + pnlTimetable.Height + pnlCommunication.Height;
				break;
			}
			// Set form height
			Height = pnlServiceHeight;
		}

		/// <summary>
		/// This is the full width that ShowHUD restores. HUDForm_Load replaces it with the actual
		/// Width.
		/// </summary>
		private int _originWidth = 426;
		/// <summary>
		/// This is the Win32 extended style bit for tool windows (0x80). The field initializer runs
		/// before any base constructor, so the value is already set when CreateParams is first
		/// read.
		/// </summary>
		private int WS_EX_TOOLWINDOW = 128;

		private bool _canFinishService;

		/// <summary>
		/// A white fill means Finish acts at once. A grey fill means a click first opens the "Are
		/// you sure?" popup.
		/// </summary>
		private bool CanFinishService
		{
			get => _canFinishService;

			set
			{
				_canFinishService = value;
				btnFinish.ItemAppearance.Normal.FillColor = value ? Color.White : Color.Gray;
			}
		}

		/// <summary>
		/// Set only by the constructor. In the simple HUD, minimizing makes the form fully
		/// transparent, the window placement is not saved, and child windows take their first
		/// opacity from Settings.
		/// </summary>
		private bool _isSimpleHUD;
		
		/// <summary>
		/// Set by SetHUDVisibleIgnoredTimetable. It lets UpdateTimetable allow finishing one row
		/// before the last.
		/// </summary>
		private bool _timetableIsIgnored;
		/// <summary>
		/// This is the cursor position from the previous tick. A change resets the idle count.
		/// </summary>
		private Point CurrentMousePosition { get; set; } = new Point(0, 0);
		/// <summary>
		/// Counts consecutive UpdateLabelTime calls with an unchanged cursor. It is compared
		/// against AutoHideMouseSeconds, so each call counts as one second.
		/// </summary>
		private int _mouseStaticTime = 0;

		public HUDForm(bool simpleHUD = false)
		{
			// The order matters: the controls must exist before HUDAppearance resizes the form to
			// the 80-pixel service panel.
			InitializeComponent();
			HUDAppearance = HUDAppearance.Service;
			imgCouple.Visible = false;
			imgPickupPassenger.Visible = false;
			imgStop.Visible = false;
			if (simpleHUD)
			{
				_isSimpleHUD = simpleHUD;
				btnGong.Enabled = false;
				btnNext.Enabled = false;
				btnServiceCall.Enabled = false;
				btnApproach.Enabled = false;
				btnCallingAt.Enabled = false;
				btnTimetable.Enabled = false;
				btnDoorLeft.Enabled = false;
				btnDoorsRight.Enabled = false;
				lblCurrentTime.Visible = false;
				btnGSMR.Enabled = false;
				// The simple HUD finishes straight away, without the confirmation popup.
				CanFinishService = true;
				lblStation.Font = new Font(lblStation.Font.FontFamily, 8, FontStyle.Regular);
				lblStation.Text = "Tip:Start a Service and use HUD to drive a timetable w/ spoken announcements";
				// The simple HUD shrinks to a 33-pixel strip. The hide arrows are moved and
				// shortened to fit it.
				Height = 33;
				pnlService.Height = 33;
				btnHideRight.Top = 6;
				btnHideLeft.Top = 6;
				btnHideLeft.Height = 20;
				btnHideRight.Height = 20;
			}

			// Nothing above this line reads Settings, so creating it here is in time. The stored
			// opacity replaces the designer's 0.7.
			Settings = new TRMSettings();
			Opacity = Settings.HudOpacity;
		}

		/// <summary>
		/// Switches between a compact 55-pixel layout (true) and the 80-pixel layout (false). The
		/// compact layout hides the clock, the set-time button and the real-arrival column. It
		/// moves the platform badge to (360,7) and the guide buttons to y=34 at the right. The
		/// calling-at and next-stop guides share (400,34); Next and Arrive never show both at once.
		/// Height is set directly, so a later HUDAppearance change recomputes from the new
		/// pnlService height.
		/// </summary>
		public void SetHUDVisibleIgnoredTimetable(bool ignored = true)
		{
			_timetableIsIgnored = ignored;
			Height = ignored ? 55:80;
			pnlService.Height = ignored ? 55:80;
			btnHideRight.Top = ignored ? 6:20;
			btnHideLeft.Top = ignored ? 6:20;
			lblCurrentTime.Visible = !ignored;
			btnSetTime.Visible = !ignored;
			columnRealArrival.Visible = !ignored;
			gridControlTimetable.RefreshDataSource();
			lblPlatform.Location = ignored ? new Point {X = 360, Y = 7}: new Point {X = 148, Y = 56};
			float fontSize = ignored ? 13 : 14;
			lblStation.Font = new Font(lblStation.Font.FontFamily, fontSize, lblStation.Font.Style);
			lblStation.Width = ignored ? 350 : 388;
			btnApproachingGuid.Location = ignored ? new Point {X = 380, Y = 34}:new Point {X = 186, Y = 57};
			btnCallingAtGuid.Location = ignored ? new Point {X = 400, Y = 34}:new Point {X = 205, Y = 57};
			btnNextStopGuide.Location = ignored ? new Point {X = 400, Y = 34}:new Point {X = 225, Y = 57};
		}

		internal void SetDistance(string roundedDistanceMiles, string roundedDistanceKm, float elevation)
		{
			if (_speedoMeterForm != null) {
                _speedoMeterForm.SetDistance(roundedDistanceMiles, roundedDistanceKm);
            }
			if (_hudRadar != null) {
                _hudRadar.SetDistance(roundedDistanceMiles, roundedDistanceKm, elevation);
            }
        }

		/// <summary>
		/// Returns a point 20 px beyond the form's right edge at the current cursor height. For a
		/// form at X=1000 with width 426, this gives X=1446.
		/// </summary>
		private Point HideMousePostion {
			get {
				return new Point(  Location.X + Width + 20 ,  Control.MousePosition.Y) ;
			}
		}

		/// <summary>
		/// Moves an idle cursor off the HUD. With AutoHideMouseSeconds=5, the fifth unchanged tick
		/// moves it. The count then runs past 5 without moving it again, until the cursor moves and
		/// the count resets to 0. If a mouse button is down on that fifth tick, the count restarts,
		/// and five more idle ticks are needed. A value of 0 or less turns the feature off.
		/// </summary>
		private void CheckInActiveMouse() {
			int autoHideMouseSeconds = Settings.AutoHideMouseSeconds;
			if (autoHideMouseSeconds > 0 ) {
				if (Control.MousePosition.X == CurrentMousePosition.X && Control.MousePosition.Y == CurrentMousePosition.Y) {
					_mouseStaticTime++;
					if (_mouseStaticTime == autoHideMouseSeconds) {
						// GetAsyncKeyState is nonzero while the key is down or was pressed since
						// the last call. Testing both buttons avoids pulling the cursor away
						// during a click or drag.
						if (GetAsyncKeyState(Keys.RButton) == 0 && GetAsyncKeyState(Keys.LButton) == 0) {
							Cursor.Position = HideMousePostion;
						}
						else
						{
							_mouseStaticTime = 0;
						}
					} 
				}
				else
				{
					CurrentMousePosition = Control.MousePosition;
					_mouseStaticTime = 0;
				}
			}

		}

		/// <summary>
		/// This is the periodic pulse from the host. CalculateTimeliness parses the string passed
		/// in, not the label. The child windows refresh on every call, and the mouse idle check
		/// runs last.
		/// </summary>
		public void UpdateLabelTime(string time) {
			lblCurrentTime.Text = time;
			CalculateTimeliness(time);
			SetFocusToSimWhenOutOfBounds();
            if (_hudRadar != null) {
                _hudRadar.UpdateRadar();
			}
			if (_hudWeatherForm != null)
			{
				_hudWeatherForm.UpdateWeatherRadar();
			}
			if (_hudWeatherConsoleForm != null)
			{
				_hudWeatherConsoleForm.UpdateWeatherRadar();
			}
			CheckInActiveMouse();
		}

		/// <summary>
		/// Imported from user32 so that CheckInActiveMouse can read the mouse buttons without a
		/// window message.
		/// </summary>
		[DllImport("user32.dll")]
		static extern short GetAsyncKeyState(Keys vKey);
		
		/// <summary>
		/// Gives focus back to the simulator once when the cursor leaves the HUD while the HUD is
		/// the active form. The round trip through PointToScreen and PointToClient returns the
		/// screen cursor position unchanged. That matches Bounds, which is in screen coordinates
		/// for a top-level form.
		/// </summary>
		private void SetFocusToSimWhenOutOfBounds() {

			if (Form.ActiveForm == this) {
				Point cursorPos = PointToClient(PointToScreen(MousePosition));
				bool inBounds = Bounds.Contains(cursorPos);

				if (inBounds) {
					// Entering the form again re-arms the hand-off. The flag stops it from
					// repeating on every tick while the cursor stays outside.
					_focusedShiftedToSim = false;
				}

				// The hand-off is skipped while the radial menu or main popup is open, while a
				// masked text box has focus, or while the announcement control refuses it.
				if (!inBounds && !radialMenu1.Visible && !(ActiveControl is TextBoxMaskBox) && !_focusedShiftedToSim
				    && announcementControl1.CanShiftFocus
				    && !popupMenuMain.Visible)
				{
					SetFocusToActiveSim();
				}
			}
		}

		/// <summary>
		/// This is the current timetable row handle. Rows before it are struck through and its own
		/// row is bold. SetHUDActionType and the radar use it as well.
		/// </summary>
		private int AnnouncementIndex { get; set; }

		/// <summary>
		/// Replaces the grid data with a fresh snapshot and recomputes the action icon and whether
		/// finishing is allowed. Setting DataSource to null first forces a rebind even when the
		/// same list instance is passed. The caption reads, for example, "Express (3/10)" for index
		/// 3 of ten rows; the index is shown as the zero-based handle.
		/// </summary>
		public void UpdateTimetable(List<TimeTableRow> timetable, int timetableIndex, string serviceName, List<string> serviceAnnouncements, bool serviceGuardActive, string culture) {

            gridControlTimetable.DataSource = null;
            gridControlTimetable.DataSource = timetable;
			gridControlTimetable.RefreshDataSource();
			AnnouncementIndex = timetableIndex;
			gvTimeTable.VertScrollVisibility = ScrollVisibility.Never;
			gvTimeTable.MakeRowVisible(timetableIndex);
			gvTimeTable.FocusedRowHandle = timetableIndex;
			lblTimetable.Text = string.Format("{0} ({1}/{2})", serviceName, timetableIndex, timetable?.Count ?? 0);

			UpdateServiceAnnouncements(serviceAnnouncements, culture, serviceGuardActive);
			SetHUDActionType();
			// && binds tighter than ||. Finishing is allowed on the last row, or on the
			// second-to-last row when the last row already has delay text or the timetable is
			// ignored. With 10 rows, index 9 always qualifies and index 8 qualifies only under
			// those conditions.
			if (timetableIndex == (gvTimeTable.RowCount - 2) && (!string.IsNullOrEmpty(timetable?.LastOrDefault()?.Delay) || _timetableIsIgnored)
			    || timetableIndex == (gvTimeTable.RowCount - 1))
			{
				CanFinishService = true;
			}
			else
			{
				CanFinishService = false;
			}

            // The radar receives the same list and index so its view follows the HUD.
            if (_hudRadar != null) {
                _hudRadar.SetTimetable(timetable, AnnouncementIndex);
            }
		}

		/// <summary>
		/// Leaves exactly one of the three overlapping action icons visible. Stop shows the pickup
		/// icon and the coupling actions show the couple icon. On and Off show the stop icon when
		/// the first row is Start, and the pickup icon otherwise. When no icon was chosen (no rows,
		/// no current row, or another action), Passenger services get the pickup icon and other
		/// services get the stop icon.
		/// </summary>
		private void SetHUDActionType()
		{
			imgCouple.Visible = false;
			imgPickupPassenger.Visible = false;
			imgStop.Visible = false;

			var dataSource = gridControlTimetable.DataSource as List<TimeTableRow>;

			if (dataSource != null && dataSource.Count > 0) {
				// The row handle is used as the list index here, as in UpdateTimetable.
				var selectedRow = gvTimeTable.GetRow(AnnouncementIndex) as TimeTableRow;

				bool startsWithStart = dataSource.First().Action == ActionType.Start;


				if (selectedRow != null) {
					switch (selectedRow.Action) {
						case ActionType.Stop:
						imgPickupPassenger.Visible = true;
						break;
						case ActionType.On:
						case ActionType.Off:
						if (startsWithStart) {
							imgStop.Visible = true;

						} else {
							imgPickupPassenger.Visible = true;
						}
						break;
						case ActionType.Uncouple:
						case ActionType.Couple:
						case ActionType.CoupleOff:
						imgCouple.Visible = true;
						break;

					}
				}
			}
			if (!(imgPickupPassenger.Visible || imgStop.Visible || imgCouple.Visible))
			{
				if (ServiceType == ThirdRailsCore.Enums.ServiceType.Passenger) {
					imgPickupPassenger.Visible = true;
				} else {
					imgStop.Visible = true;
				}

			}

		}

		/// <summary>
		/// Passes through to the announcement control, which keeps the list.
		/// </summary>
		public void UpdateServiceAnnouncements(List<string> serviceAnnouncements, string culture, bool active) {
			announcementControl1.UpdateServiceAnnouncements(serviceAnnouncements, culture, active);
		}

		/// <summary>
		/// Turns the expected-arrival time (next-stop mode) or the departure time (arrival mode)
		/// red once it is past. The input must be "H:m:s" with numeric parts; fewer parts return
		/// with the colour unchanged, and Convert.ToInt32 throws on non-numbers. An empty target
		/// label also returns early.
		/// </summary>
		private void CalculateTimeliness(string actualTime) {
			string[] timeSplit = actualTime.Split(':');
			if (timeSplit.Length < 3)
				return;
			DateTime currentTime = new DateTime(
				DateTime.Now.Year,
				DateTime.Now.Month,
				DateTime.Now.Day,
				Convert.ToInt32(timeSplit[0]),
				Convert.ToInt32(timeSplit[1]),
				Convert.ToInt32(timeSplit[2]));
			DateTime eventTime = currentTime;
			if (HUDType == HUDType.Arrival) {
				if (string.IsNullOrEmpty(lblDepart.Text))
					return;
				eventTime = CommonUtils.GetDateTimeFromTime(lblDepart.Text);
			} else {
				if (string.IsNullOrEmpty(lblExpectedArrived.Text))
					return;
				eventTime = CommonUtils.GetDateTimeFromTime(lblExpectedArrived.Text);
			}

			// The current time goes through CommonUtils.RoundUpTimeToNearestMinute before the
			// minute difference is taken. If that yields 12:17 and the target is 12:15, the
			// difference is -2 and the label turns red.
			currentTime = CommonUtils.RoundUpTimeToNearestMinute(currentTime);
			var diffMinutes = (int)Math.Round(eventTime.Subtract(currentTime).TotalMinutes, 0);

			// A difference below -1000 minutes means the target lies after midnight. At 23:50
			// against 00:10, -1420 becomes +20 once a day is added.
			if (diffMinutes < -1000) {
				diffMinutes = (int)Math.Round(eventTime.AddDays(1).Subtract(currentTime).TotalMinutes, 0);
			}

			Color foreColor = Color.White;
			if (diffMinutes < 0) {
				foreColor = Color.Red;
			}

			if (this.HUDType == HUDType.Arrival) {
				lblDepart.ForeColor = foreColor;
			} else {
				lblExpectedArrived.ForeColor = foreColor;
			}
		}

		/// <summary>
		/// Clearing both time labels makes CalculateTimeliness return early until new times arrive.
		/// </summary>
		public void Clear() {
			lblStation.Text = "No Destination";
			lblDepart.Text = string.Empty;
			lblExpectedArrived.Text = string.Empty;
		}

		/// <summary>
		/// Switches to next-stop mode. The platform badge is shown without its blue background,
		/// with "P" plus the platform or an empty text.
		/// </summary>
		public void Next(string destination, string expectedTime, string platform) {
			
			lblPlatform.Visible = true;
			lblPlatform.BackColor = Color.Transparent;
			if (!string.IsNullOrEmpty(platform)) {
				lblPlatform.Text = "P" + platform;
			}
			else {
				lblPlatform.Text = string.Empty;
			}
			lblTimeliness.Visible = false;
			this.HUDType = HUDType.NextStop;
			lblStation.Text = destination;
			lblExpectArrivedLabel.Text = "Expected:";
			// The time label sits further right after the longer "Expected:" caption; Arrive uses
			// 90 for "Arrived:".
			lblExpectedArrived.Left = 110;
			lblExpectedArrived.Text = expectedTime;
			lblDepartLabel.Visible = false;
			// While minimized, this reapplies the collapsed layout without changing
			// CurrentHUDState. With Width already 16, the Left shift is 0.
			if (CurrentHUDState == HUDState.Minimized) {
				MinimizeHUD(false);
			}
			// In next-stop mode, the approach and calling-at guides follow the setting and the
			// next-stop guide is hidden. Arrive reverses this.
			btnCallingAtGuid.Visible = Settings.HudShowTimetableActions;
			btnApproachingGuid.Visible = Settings.HudShowTimetableActions;
			btnNextStopGuide.Visible = false;
		}

		/// <summary>
		/// Switches to arrival mode. The timeliness badge is grey for "RT", red when the text
		/// contains "L", and green otherwise. timeliness must be non-null whenever arrivedTime is
		/// non-empty. With an empty arrivedTime, only the arrived text is cleared, and the platform
		/// and timeliness badges keep their previous state.
		/// </summary>
		public void Arrive(string destination, string arrivedTime, string departureTime, string platform, string timeliness) {

			this.HUDType = HUDType.Arrival;
			lblStation.Text = destination;
			lblExpectArrivedLabel.Text = "Arrived:";
			lblExpectedArrived.Left = 90;

			if (!string.IsNullOrEmpty(arrivedTime)) {
				lblExpectedArrived.ForeColor = Color.White;
				lblExpectedArrived.Text = arrivedTime ?? "";
				lblTimeliness.Text = timeliness;
				if (!string.IsNullOrEmpty(platform)) {
					lblPlatform.Text = "P" + platform;
					lblPlatform.Visible = true;
					lblPlatform.BackColor = Color.FromArgb(30, 130, 255);
				}
				else {
					lblPlatform.Text = string.Empty;
				}

				if (timeliness == "RT") {
					lblTimeliness.BackColor = Color.DimGray;
				} else if (timeliness.Contains("L")) {
					lblTimeliness.BackColor = Color.Red;
				} else {
					lblTimeliness.BackColor = Color.Green;
				}

				lblTimeliness.Visible = true;
				
			} else {
				lblExpectedArrived.Text = string.Empty;
			}


			lblDepartLabel.Visible = true;
			lblDepart.Text = departureTime;
			if (CurrentHUDState == HUDState.Minimized) {
				// This expands the HUD to full width but leaves CurrentHUDState at Minimized, so
				// later checks still see Minimized.
				ShowHUD(false);
			}

			btnCallingAtGuid.Visible = false;
			btnApproachingGuid.Visible = false;
			btnNextStopGuide.Visible = Settings.HudShowTimetableActions;
		}

		private void lblArrival_Click(object sender, EventArgs e) {

		}

		private void lblCloseHUD_Click(object sender, EventArgs e) {
			// Closing runs HUDForm_FormClosing, which saves the placement and closes the child
			// windows.
			Close();
		}

		private void lblCurrentTime_Click(object sender, EventArgs e) {

		}

		private void btnMenu_Click(object sender, EventArgs e) {

			// The main popup opens at the cursor's screen position.
			popupMenuMain.ShowPopup(MousePosition);
		}

		private void barButtonItem8_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
			radialMenu1.HidePopup();
		}

		private void btnGong_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
			HandleActionEvent(OnGong);
		}

		/// <summary>
		/// Every action button, menu item, shortcut and auto-mode radar trigger ends here. It
		/// closes the radial menu, raises the event if anyone subscribed, and then returns focus to
		/// the simulator even when no one did.
		/// </summary>
		private void HandleActionEvent(EventHandler eventHandler) {
			radialMenu1.HidePopup();
			if (eventHandler != null) {
				eventHandler(this, new EventArgs());
			}
			SetFocusToActiveSim();
		}

		private void btnServiceCall_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
			HandleActionEvent(OnServiceCall);
		}

		private void btnApproach_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
			HandleActionEvent(OnApproach);
		}

		private void btnCallingAt_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
			HandleActionEvent(OnCallingAt);
		}

		private void btnDoorsRight_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
			HandleActionEvent(OnDoorExitRight);
		}

		private void btnNext_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
			HandleActionEvent(OnNextStop);
		}

		private void btnDoorLeft_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
			HandleActionEvent(OnDoorExitLeft);
		}

		/// <summary>
		/// Starts in manual mode and records the actual width for ShowHUD. It then opens the radar
		/// and speedometer if the settings ask for it.
		/// </summary>
		private void HUDForm_Load(object sender, EventArgs e)
		{

			btnToggleAutoExecute.Visible = true;
			// Assigning false updates the button to Manual without raising the "Schedule mode
			// active" announcement.
			AutoExecuteAnnouncements = false;
			_originWidth = Width;
			btnNextStopGuide.Visible = Settings.HudShowTimetableActions;
			if (Settings.OpenHUDRadarAuto)
			{
				OpenRadar();
			}

			if (Settings.OpenHUDSpeedometerAuto)
			{
				OpenSpeedometerForm();
			}

		}

		/// <summary>
		/// Docks the HUD against the simulator window and does nothing when that window's size is
		/// empty. retainYPositon forces TopRight and keeps the current Y. TopRight with the
		/// simulator at X=0, width 1920, and the HUD at 426 gives X=1494, Y=10; a 16-pixel
		/// minimized strip gives X=1904. TopCenter uses only the simulator width: 960-213=747, Y=0.
		/// Free and None keep the current location, but still close the radial menu, move focus and
		/// record the position.
		/// </summary>
		public void SetPosition(HUDPosition position, bool retainYPositon = false)
		{
			Point setLocation = HUDPosition.Free == position ? Location : new Point(Width, 0);
			if (retainYPositon)
			{
				position = HUDPosition.TopRight;
			}
			HwndObject hwndObject = ProcessHelper.GetActiveWindowHwndObjectOfRunningSim();
			setLocation = Location;
			if (!hwndObject.Size.IsEmpty)
			{
				switch (position)
				{
					case HUDPosition.TopRight:
						int yPos = retainYPositon ? Location.Y : 10;
						setLocation = new Point(hwndObject.Location.X + hwndObject.Size.Width - Size.Width, yPos);
						break;
					case HUDPosition.TopCenter:
						setLocation = new Point(hwndObject.Size.Width / 2 - Size.Width / 2, 0);
						break;
					case HUDPosition.TopLeft:
						setLocation = new Point(0, 10);
						break;
				}
				Location = new Point(setLocation.X, setLocation.Y);
				radialMenu1.HidePopup();
				SetFocusToActiveSim();
				// The position is recorded after the move, so the setter updates the hide arrows
				// for the new docking.
				CurrentHUDPosition = position;
			}
		}

		private void btnHUDTopCenter_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			SetPosition(HUDPosition.TopCenter);
		}

		private void btnHUDTopLeft_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			SetPosition(HUDPosition.TopLeft);
		}

		private void btnHUDTopRight_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			SetPosition(HUDPosition.TopRight);
		}

		/// <summary>
		/// Set on every hand-off to the simulator. It is cleared when the cursor re-enters the form
		/// or the radial menu opens.
		/// </summary>
		private bool _focusedShiftedToSim;
		private bool _autoExecuteAnnouncements;
		/// <summary>
		/// Each child window reference is null until first opened and goes back to null in that
		/// window's FormClosed handler. The next open therefore builds a new instance.
		/// </summary>
		private HUDRadarForm _hudRadar;
		private EBulaForm _ebulaForm;
		private RealDriveType _realDriveType;
		/// <summary>
		/// This is the last value from SetSpeed. The calling-at wait in _hudRadar_OnCallingAt reads
		/// it from a pool thread.
		/// </summary>
		private int _currentSpeed;
		private SpeedoMeterForm _speedoMeterForm;
		private HUDWeatherConsoleForm _hudWeatherConsoleForm;
		private HUDWeatherForm _hudWeatherForm;
		/// <summary>
		/// These hold the drag state. lastLocation is the grab point in pnlService client
		/// coordinates.
		/// </summary>
		private bool mouseDown;
		private Point lastLocation;
		/// <summary>
		/// Once non-null, the radar's weather request opens the weather console instead of the live
		/// weather form.
		/// </summary>
		private ZeusState _zeusState;
		/// <summary>
		/// Cached so that radar and weather windows created later receive the current value.
		/// </summary>
		private bool _weatherEntryAvailable;

		private void SetFocusToActiveSim() {
			_focusedShiftedToSim = true;
			ProcessHelper.SetFocusToActiveSim();
		}

		private void radialMenu1_CloseUp(object sender, EventArgs e)
		{
			SetFocusToActiveSim();
		}

		private void radialMenu1_Popup(object sender, EventArgs e)
		{
			// Re-arming here lets the next out-of-bounds tick or the menu's CloseUp hand focus
			// back.
			_focusedShiftedToSim = false;
		}

		/// <summary>
		/// Past rows get a strikethrough on the Destination cell only, and the current row is bold
		/// in every cell. Delay text containing "L" is red and text containing "E" is green; other
		/// text such as "RT" keeps the row colour. Field names are upper-cased before comparing.
		/// </summary>
		private void gvTimeTable_CustomDrawCell(object sender, DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs e)
		{
			if (e.RowHandle < AnnouncementIndex) {
				if (e.Column.FieldName.ToUpper() == "DESTINATION") {
					e.Appearance.Font = new Font(e.Appearance.Font, FontStyle.Strikeout);
				}
			} else if (e.RowHandle == AnnouncementIndex) {
				e.Appearance.Font = new Font(e.Appearance.Font, FontStyle.Bold);
			}
			if (e.Column.FieldName.ToUpper() == "DELAY" && !string.IsNullOrEmpty(e.DisplayText)) {
				if (e.DisplayText.Contains("L")) {
					e.Appearance.ForeColor = Color.Red;
				}
				else if(e.DisplayText.Contains("E")){
					e.Appearance.ForeColor = Color.Green;

				}
			}
		}

		/// <summary>
		/// Toggles the timetable panel and keeps the communication panel as it was.
		/// </summary>
		private void btnTimetable_Click(object sender, EventArgs e) {
			switch (HUDAppearance) {
				case HUDAppearance.Service:
				HUDAppearance = HUDAppearance.ServiceAndTimetable;
				break;
				case HUDAppearance.ServiceAndTimetable:
				HUDAppearance = HUDAppearance.Service;
				break;
				case HUDAppearance.ServiceAndCommunication:
				HUDAppearance = HUDAppearance.ServiceTimetableAndCommunication;
				break;
				case HUDAppearance.ServiceTimetableAndCommunication:
				HUDAppearance = HUDAppearance.ServiceAndCommunication;
				break;
			}
			SetAdditionalPanels();
		}

		private void gridControlTimetable_Click(object sender, EventArgs e) {

		}

		private void btnCommunicate_Click(object sender, EventArgs e) {
			ToggleAnnouncements();
		}

		
		/// <summary>
		/// Toggles the communication panel and keeps the timetable panel as it was. The
		/// announcement auto-hide path also uses it.
		/// </summary>
		private void ToggleAnnouncements()
		{
			switch (HUDAppearance) {
				case HUDAppearance.Service:
				HUDAppearance = HUDAppearance.ServiceAndCommunication ;
				break;
				case HUDAppearance.ServiceAndTimetable:
				HUDAppearance = HUDAppearance.ServiceTimetableAndCommunication;
				break;
				case HUDAppearance.ServiceAndCommunication:
				HUDAppearance = HUDAppearance.Service;
				break;
				case HUDAppearance.ServiceTimetableAndCommunication:
				HUDAppearance = HUDAppearance.ServiceAndTimetable;
				break;
			}
			SetAdditionalPanels();
		}
		

		/// <summary>
		/// A white icon means the matching panel is visible. The child window hide and close
		/// handlers call this too.
		/// </summary>
		private void SetButtonState() {
			btnCommunicate.ItemAppearance.Normal.FillColor = pnlCommunication.Visible ? Color.White :  Color.Gray;
			btnTimetable.ItemAppearance.Normal.FillColor = pnlTimetable.Visible ? Color.White :  Color.Gray;
		}

		/// <summary>
		/// Panel visibility is derived from HUDAppearance, and the height was already set by its
		/// setter. Both panels dock to the top, so hiding one pulls the others up to match the
		/// summed height.
		/// </summary>
		private void SetAdditionalPanels() {
			pnlTimetable.Visible = HUDAppearance == HUDAppearance.ServiceAndTimetable || HUDAppearance == HUDAppearance.ServiceTimetableAndCommunication;
			pnlCommunication.Visible = HUDAppearance == HUDAppearance.ServiceAndCommunication || HUDAppearance == HUDAppearance.ServiceTimetableAndCommunication;
			SetButtonState();
			SetFocusToActiveSim();
		}
		
		private void pnlService_Paint(object sender, PaintEventArgs e) {

		}

		private void announcementControl1_OnAnnouncement(object sender, AnnouncementEventArgs e)
		{
			if (OnServiceAnnouncement != null) {
				OnServiceAnnouncement(this,e);
			}
			SetFocusToActiveSim();
			// ToggleAnnouncements flips the panel, so with AutoHide it closes a panel that was
			// open when the announcement was made.
			if (announcementControl1.AutoHide)
			{
				ToggleAnnouncements();
			}
		}



		/// <summary>
		/// When true, the radar's next-stop, approach and calling-at events raise the HUD actions;
		/// when false they are ignored. Every assignment of true raises the "Schedule mode active"
		/// announcement, even if the mode was already on.
		/// </summary>
		private bool AutoExecuteAnnouncements
		{
			get
			{
				return _autoExecuteAnnouncements;
			}
			set
			{
				_autoExecuteAnnouncements = value;
				SetAutoExecuteButton();
				if (value)
				{
					
					string announcement = "Schedule mode active";
					if (OnServiceAnnouncement != null)
					{
						OnServiceAnnouncement(this, new AnnouncementEventArgs(announcement, Classes.CommunicationType.Service)
						{
							PublicAnnouncement = announcement, AnnouncementType = Classes.AnnouncementType.None
						});
					}

				}
			}
		}

		private void SetAutoExecuteButton()
		{
			btnToggleAutoExecute.Text = AutoExecuteAnnouncements? "Auto" : "Manual";
			// The collection index follows the order the designer added the images: 0 for Auto, 1
			// for Manual.
			btnToggleAutoExecute.ImageOptions.SvgImage = AutoExecuteAnnouncements ? svgImageCollection1[0]:  svgImageCollection1[1];
			btnToggleAutoExecute.ToolTip = AutoExecuteAnnouncements
				? "Timetable is automatically executed by waypoints. Click to switch to Manual mode."
				: "You are manually executing the timetable. Click to switch to Auto mode.";
			btnToggleAutoExecute.Appearance.BackColor = AutoExecuteAnnouncements ? Color.SteelBlue :  Color.DimGray;
		}

		/// <summary>
		/// The radar is created once with every handler attached, then reused. The first open
		/// copies the HUD's opacity, and later opens take it from Settings. Weather availability is
		/// pushed before each Show.
		/// </summary>
		public void OpenRadar()
		{
			if (_hudRadar == null)
			{
				_hudRadar = new HUDRadarForm(ViewId);
				_hudRadar.Opacity = Opacity;
				_hudRadar.TopMost = true;
				_hudRadar.FormClosed += _hudRadar_FormClosed;
				_hudRadar.OnChat += _hudRadar_OnChat;
				_hudRadar.OnHide += _hudRadar_OnHide;
				_hudRadar.OnShowLiveBrowser += _hudRadar_OnShowLiveBrowser;
				_hudRadar.OnNextStop += _hudRadar_OnNextStop;
				_hudRadar.OnApproach += _hudRadar_OnApproach;
				_hudRadar.OnCallingAt += _hudRadar_OnCallingAt;
				_hudRadar.OnWayPointsLoaded += _hudRadar_OnWayPointsLoaded;
				_hudRadar.OnWayPointsCleared += _hudRadar_OnWayPointsCleared;
				_hudRadar.OnFreeroamCallingAt += _hudRadar_OnFreeroamCallingAt;
				_hudRadar.OnFreeroamApproach += _hudRadar_OnFreeroamApproach;
				_hudRadar.OnFreeroamNextAhead += _hudRadar_OnFreeroamNextAhead;
				_hudRadar.OnShowMainHudPanel += _hudRadar_OnShowMainHudPanel;
				_hudRadar.OnShowSpeedometer += _hudRadar_OnShowSpeedometer;
				_hudRadar.OnShowBroadcastData += _hudRadar_OnShowBroadcastData;
				_hudRadar.OnShowEBula += _hudRadar_OnShowEBula;
				_hudRadar.OnShowFinsihRide += _hudRadar_OnShowFinsihRide;
				_hudRadar.OnShowLiveWeather += _hudRadar_OnShowLiveWeather;
				_hudRadar.OnShowHUDSettings += _hudRadar_OnShowHUDSettings;
			}
			else {
				_hudRadar.Opacity = Settings.HudOpacity;
			}
			_hudRadar.SetWeatherEntryAvailability(_weatherEntryAvailable);
			_hudRadar.Show();
		}

		private void _hudRadar_OnShowLiveWeather(object sender, EventArgs e)
		{
			// A known Zeus state sends the radar's weather request to the console instead of the
			// live weather form.
			if (_zeusState != null) {
				ShowWeatherConsole();
				return;
			}
			ShowLiveWeather();
		}

		private void _hudRadar_OnShowHUDSettings(object sender, EventArgs e)
		{
			OpenSettingsForm();
		}

		private void _hudRadar_OnFreeroamNextAhead(object sender, AnnouncementEventArgs e)
		{
			// Freeroam announcements are forwarded with the radar kept as the sender.
			if (OnServiceAnnouncement != null)
			{
				OnServiceAnnouncement(sender, e);
			}
		}

		private void _hudRadar_OnFreeroamApproach(object sender, AnnouncementEventArgs e)
		{
			if (OnServiceAnnouncement != null)
			{
				OnServiceAnnouncement(sender, e);
			}
		}

		private void _hudRadar_OnFreeroamCallingAt(object sender, AnnouncementEventArgs e)
		{
			if (OnServiceAnnouncement != null)
			{
				OnServiceAnnouncement(sender, e);
			}
		}

		private void _hudRadar_OnWayPointsCleared(object sender, EventArgs e)
		{
			// Waypoint load and clear events from the radar are what switch auto mode. The Auto
			// button only asks the radar to toggle its waypoints.
			AutoExecuteAnnouncements = false;
		}

		private void _hudRadar_OnWayPointsLoaded(object sender, EventArgs e)
		{
			AutoExecuteAnnouncements = true;
		}

		/// <summary>
		/// In auto mode, the calling-at action waits on a pool thread until the train stops. It
		/// polls every 500 ms for up to 60 seconds, then raises the action on the UI thread. If
		/// speed reaches 0 after 12 seconds, the action fires at about 12 to 12.5 s; if the train
		/// is still moving at 60 s, it fires anyway. Exceptions are only written to the console.
		/// </summary>
		private void _hudRadar_OnCallingAt(object sender, EventArgs e)
		{
		  if (!AutoExecuteAnnouncements)
			    return;

		  Task.Run(async () =>
		  {
		    try
		    {
		      var start = DateTime.UtcNow;
		      // _currentSpeed is an int, so the loop continues while the speed is 1 or more.
		      while (_currentSpeed > 0.5)
		      {
		        if ((DateTime.UtcNow - start).TotalSeconds > 60)
		          break; // safeguard

		        await Task.Delay(500).ConfigureAwait(false);
		      }

		      // terug op UI-thread
		      if (!IsHandleCreated || IsDisposed)
		        return; // formulier is weg

		      // After ConfigureAwait(false) the code runs off the UI thread, so BeginInvoke is the
		      // normal route here.
		      if (InvokeRequired)
		      {
		        BeginInvoke(new Action(() =>
		        {
		          HandleActionEvent(OnCallingAt);
		        }));
		      }
		      else
		      {
		        HandleActionEvent(OnCallingAt);
		      }
		    }
		    catch (Exception ex)
		    {
		      Console.WriteLine(ex);
		    }
		  });
		}


		private void _hudRadar_OnApproach(object sender, EventArgs e)
		{
			// Approach and next stop fire at once in auto mode, with no wait for standstill.
			if (!AutoExecuteAnnouncements) return;
			HandleActionEvent(OnApproach);
		}

		private void _hudRadar_OnNextStop(object sender, EventArgs e)
		{
			if (!AutoExecuteAnnouncements) return;
			HandleActionEvent(OnNextStop);
		}

		private void _hudRadar_OnShowFinsihRide(object sender, EventArgs e)
		{
			// A finish request from the radar skips both the CanFinishService check and the
			// confirmation popup.
			FinishService();
		}

		private void _hudRadar_OnShowEBula(object sender, EventArgs e)
		{
			ShowEBula();
		}

		private void _hudRadar_OnShowBroadcastData(object sender, EventArgs e)
		{
			// The incoming args are passed on unchanged, so the weather path can supply a
			// ServiceContextEventArgs.
			if (OnEditBroadcastData != null)
			{
				OnEditBroadcastData(this, e);
			}
			SetFocusToActiveSim();
		}

		/// <summary>
		/// Ignored while weather entry is unavailable. Otherwise it hides the weather form,
		/// notifies the radar, and reuses the radar's broadcast-data path, which also returns focus
		/// to the simulator.
		/// </summary>
		private void WeatherForm_WeatherStoryRequested(object sender, EventArgs e)
		{
			if (!_weatherEntryAvailable)
			{
				return;
			}

			HideWeatherForm();
			_hudRadar?.NotifyWeatherClosed();
			_hudRadar_OnShowBroadcastData(sender, new ServiceContextEventArgs(true));
		}

		private void _hudRadar_OnShowSpeedometer(object sender, EventArgs e)
		{
			ShowSpeedometer();
		}



		public void OpenEbulaForm()
		{
			// The first open of the simple HUD takes its opacity from Settings, since the simple
			// HUD's own opacity is 0 while minimized. Later opens always use Settings.
			if (_ebulaForm == null)
			{
				_ebulaForm = new EBulaForm();
				_ebulaForm.Opacity = _isSimpleHUD ? Settings.HudOpacity : this.Opacity;
				_ebulaForm.TopMost = true;
				_ebulaForm.FormClosed += _ebulaForm_FormClosed;
				_ebulaForm.OnHide += _ebulaForm_OnHide;
			}
			else
			{
				_ebulaForm.Opacity = Settings.HudOpacity;
			}
			_ebulaForm.Show();
		}

		public void OpenWeatherForm()
		{
			if (_hudWeatherForm == null)
			{
				// The radar bounds go to the constructor; they are null when no radar exists.
				_hudWeatherForm = new HUDWeatherForm(_hudRadar?.Bounds);
				_hudWeatherForm.Opacity = _isSimpleHUD ? Settings.HudOpacity : Opacity;
				_hudWeatherForm.TopMost = true;
				_hudWeatherForm.FormClosed += _hudWeatherForm_FormClosed;
				_hudWeatherForm.OnHide += _hudWeatherForm_OnHide;
				_hudWeatherForm.WeatherStoryRequested += WeatherForm_WeatherStoryRequested;
			}
			else
			{
				_hudWeatherForm.Opacity = Settings.HudOpacity;
			}
			_hudWeatherForm.SetWeatherEntryAvailability(_weatherEntryAvailable);
			_hudWeatherForm.Show();
		}

		public void OpenWeatherConsoleForm()
		{
			if (_hudWeatherConsoleForm == null)
			{
				_hudWeatherConsoleForm = new HUDWeatherConsoleForm(_hudRadar?.Bounds);
				_hudWeatherConsoleForm.HoldWeatherRequested += WeatherConsole_HoldWeatherRequested;
				_hudWeatherConsoleForm.ResumeWeatherRequested += WeatherConsole_ResumeWeatherRequested;
				_hudWeatherConsoleForm.Opacity = _isSimpleHUD ? Settings.HudOpacity : Opacity;
				_hudWeatherConsoleForm.TopMost = true;
				_hudWeatherConsoleForm.FormClosed += _hudWeatherConsoleForm_FormClosed;
				// The console's OnHide shares the weather form's handler.
				_hudWeatherConsoleForm.OnHide += _hudWeatherForm_OnHide;
			}
			else
			{
				_hudWeatherConsoleForm.Opacity = Settings.HudOpacity;
			}
			_hudWeatherConsoleForm.Show();
		}

		private void _hudWeatherForm_OnHide(object sender, EventArgs e)
		{
			SetButtonState();
			_hudRadar?.NotifyWeatherClosed();
		}

		private void _hudWeatherConsoleForm_FormClosed(object sender, FormClosedEventArgs e)
		{
			// The handlers are detached and the form disposed before the reference is cleared, so
			// the next request builds a new console.
			if (_hudWeatherConsoleForm != null)
			{
				_hudWeatherConsoleForm.HoldWeatherRequested -= WeatherConsole_HoldWeatherRequested;
				_hudWeatherConsoleForm.ResumeWeatherRequested -= WeatherConsole_ResumeWeatherRequested;
				_hudWeatherConsoleForm.Dispose();
				_hudWeatherConsoleForm = null;
			}
			SetButtonState();
			_hudRadar?.NotifyWeatherClosed();
		}

		private void _hudWeatherForm_FormClosed(object sender, FormClosedEventArgs e)
		{
			// The story handler is detached before disposal, and the cleared reference makes the
			// next open build a new form.
			if (_hudWeatherForm != null)
			{
				_hudWeatherForm.WeatherStoryRequested -= WeatherForm_WeatherStoryRequested;
				_hudWeatherForm.Dispose();
				_hudWeatherForm = null;
			}
			SetButtonState();
			_hudRadar?.NotifyWeatherClosed();
		}

		private void _ebulaForm_OnHide(object sender, EventArgs e)
		{
			SetButtonState();
			_hudRadar?.NotifyEbulaClosed();
		}

		private void _ebulaForm_FormClosed(object sender, FormClosedEventArgs e)
		{
			// The reference is cleared so ShowEBula sees it as closed and creates a new one.
			if (_ebulaForm != null)
			{
				_ebulaForm.Dispose();
				_ebulaForm = null;
			}
			SetButtonState();
			_hudRadar?.NotifyEbulaClosed();
		}

		/// <summary>
		/// Toggles the collapsed strip and updates CurrentHUDState both ways.
		/// </summary>
		private void _hudRadar_OnShowMainHudPanel(object sender, EventArgs e)
		{
			if (CurrentHUDState == HUDState.Minimized)
			{
				ShowHUD();
			}
			else
			{
				MinimizeHUD();
			}


		}

		private void _hudRadar_OnShowLiveBrowser(object sender, LiveBrowserEventArgs e)
		{
			if ( OnShowLiveBrowser!= null) {
				OnShowLiveBrowser(sender, e);
			}
		}

		/// <summary>
		/// The show-radar button and its separator are visible only while the radar is hidden.
		/// OnHide shows them and btnShowRadar_Click hides them.
		/// </summary>
		private void SetHUDRadarButtons(bool show)
		{
			pipelineRadar.Visible = show;
			btnShowRadar.Visible = show;
		}
		private void _hudRadar_OnHide(object sender, EventArgs e) {
			SetButtonState();
			SetHUDRadarButtons(true);
		}

		private void _hudRadar_OnChat(object sender, AnnouncementEventArgs e) {
			if (OnServiceAnnouncement != null) {
				// Only the text and communication type are copied into new args, with this as the
				// sender.
				OnServiceAnnouncement(this, new AnnouncementEventArgs(e.Announcement, e.CommunicationType));
			}
		}

		private void HideWeatherForm()
		{
			if (_hudWeatherForm != null)
			{
				_hudWeatherForm.Hide();
			}
		}

		private void HideWeatherConsoleForm()
		{
			if (_hudWeatherConsoleForm != null)
			{
				_hudWeatherConsoleForm.Hide();
			}
		}

		private void HideEBula()
		{
			if (_ebulaForm!= null)
			{
				_ebulaForm.Hide();
			}
		}

		private void HideRadar()
		{
			if (_hudRadar != null)
			{
				_hudRadar.Hide();
			}
		}

		private void _hudRadar_FormClosed(object sender, FormClosedEventArgs e) {
			// When the radar is closed through CloseRadar, this handler is detached first. The
			// reference then stays set and Dispose releases it.
			if (_hudRadar != null) {
				_hudRadar.Dispose();
				_hudRadar = null;
			}
		}

		private void btnRadar_Click(object sender, EventArgs e) {

		}

		private void cboServiceAnnouncement_KeyDown(object sender, KeyEventArgs e) {


		}

		private HUDState CurrentHUDState { get; set; }


		public RealDriveType RealDriveType
		{
			get { return _realDriveType; }
			set
			{
				_realDriveType = value;
				// Freeroam hides the set-time button; other modes show it.
				btnSetTime.Visible = value != RealDriveType.Freeroam;
			}
		}

		/// <summary>
		/// Collapses the HUD to a 16-pixel strip that keeps its right edge. Left is moved before
		/// Width changes, because it uses the old width: Left 1000 and width 426 give Left 1410,
		/// width 16, right edge 1426. The close label moves inside the strip, and the simple HUD
		/// also turns fully transparent. With setNewState false, the state is left unchanged.
		/// </summary>
		public void MinimizeHUD(bool setNewState = true)
		{
			if (_isSimpleHUD)
			{
				Opacity = 0;
			}
			this.Left = this.Left + this.Width - 16;
			btnHideRight.Visible = false;
			btnHideLeft.Visible = true;
			this.Width = 16;
			lblClose.Left = 3;
			if (setNewState)
			{
				CurrentHUDState = HUDState.Minimized;
			}
			SetFocusToActiveSim();

			// When docked top right, this re-docks while keeping the current Y, so the strip
			// stays against the simulator's right edge.
			if (CurrentHUDPosition == HUDPosition.TopRight)
			{
				SetPosition(CurrentHUDPosition, true);
			}
		}


		/// <summary>
		/// Reverses MinimizeHUD. Width is restored first, so the new width is subtracted: Left 1410
		/// gives 1410-426+16=1000. Opacity comes back from Settings, which also restores a simple
		/// HUD from 0.
		/// </summary>
		private void ShowHUD(bool setNewState = true)
		{
			Opacity = Settings.HudOpacity;
			this.Width = _originWidth;
			this.Left = Left - Width + 16;
			lblClose.Left = 412;
			btnHideRight.Visible = true;
			btnHideLeft.Visible = false;
			if (setNewState)
			{
				CurrentHUDState = HUDState.Normal;
			}
			SetFocusToActiveSim();
		}

		private void btnHideRight_Click(object sender, EventArgs e)
		{
			MinimizeHUD();
		}

		private void btnHideLeft_Click(object sender, EventArgs e)
		{
			ShowHUD();
		}

		private void btnSettings_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
		}

		/// <summary>
		/// Settings are reloaded so the dialog shows the stored values. At opacity 0 the dialog
		/// receives 0.7 instead; on OK the HUD stays at 0 while the new value is stored for
		/// ShowHUD. The radar's opacity updates at once, but other open child windows are not
		/// touched. Nothing is written when the dialog is cancelled.
		/// </summary>
		private void OpenSettingsForm()
		{
			Settings.Reload();
			bool hudTotallyHidden =  Opacity == 0;
			double opacityForForm = Opacity == 0 ? 0.7 : Opacity;
			using (HUDSettingsForm hudSettingsForm = new HUDSettingsForm(opacityForForm, Settings.AutoHideMouseSeconds, Settings.HudShowTimetableActions)) {
				hudSettingsForm.TopMost = TopMost;
				if (hudSettingsForm.ShowDialog() == DialogResult.OK)
				{
					if (!hudTotallyHidden) {
						Opacity = hudSettingsForm.NewOpacity;
					}
					Settings.HudOpacity = hudSettingsForm.NewOpacity;
					Settings.HudShowTimetableActions = hudSettingsForm.NewHudShowTimetableActions;
					if (_hudRadar != null) {
						_hudRadar.Opacity = hudSettingsForm.NewOpacity;
					}
					Settings.AutoHideMouseSeconds = hudSettingsForm.NewAutoHideMouse;
					Settings.WriteSettings();
				}
			}
		}

		private void btnGSMR_Click(object sender, EventArgs e) {

			// Unlike HandleActionEvent, this does not return focus to the simulator.
			if (OnGSMR != null) {
				OnGSMR(this, new EventArgs());
			}
		}




		private void pnlService_Click(object sender, EventArgs e)
		{
			// Clicking an empty part of the panel takes keyboard focus away from any child
			// control.
			ActiveControl = null;
		}


		/// <summary>
		/// The HUD is expanded before the placement is saved, so the saved geometry is full width.
		/// The simple HUD's placement is not saved. The radar is closed through CloseRadar, which
		/// detaches its handlers first.
		/// </summary>
		private void HUDForm_FormClosing(object sender, FormClosingEventArgs e) {
			if (CurrentHUDState == HUDState.Minimized) {
				ShowHUD();
			}

			if (!_isSimpleHUD) {
				WindowPlacementStore.Save(this, null);
			}
			if (_hudRadar != null) {
				CloseRadar();
			}
			if (_ebulaForm != null) {
				_ebulaForm.Close();
			}
			if (_hudWeatherForm != null)
			{
				_hudWeatherForm.Close();
			}
			if (_hudWeatherConsoleForm != null)
			{
				_hudWeatherConsoleForm.Close();
			}
		}

		/// <summary>
		/// Every radar handler is removed before Close, so events raised while the radar closes do
		/// not reach this form. _hudRadar stays set afterwards.
		/// </summary>
		private void CloseRadar()
		{
			if (_hudRadar != null)
			{
				_hudRadar.FormClosed -= _hudRadar_FormClosed;
				_hudRadar.OnChat -= _hudRadar_OnChat;
				_hudRadar.OnHide -= _hudRadar_OnHide;
				_hudRadar.OnShowLiveBrowser -= _hudRadar_OnShowLiveBrowser;
				_hudRadar.OnNextStop -= _hudRadar_OnNextStop;
				_hudRadar.OnApproach -= _hudRadar_OnApproach;
				_hudRadar.OnCallingAt -= _hudRadar_OnCallingAt;
				_hudRadar.OnWayPointsLoaded -= _hudRadar_OnWayPointsLoaded;
				_hudRadar.OnWayPointsCleared -= _hudRadar_OnWayPointsCleared;
				_hudRadar.OnFreeroamCallingAt -= _hudRadar_OnFreeroamCallingAt;
				_hudRadar.OnFreeroamApproach -= _hudRadar_OnFreeroamApproach;
				_hudRadar.OnFreeroamNextAhead -= _hudRadar_OnFreeroamNextAhead;
				_hudRadar.OnShowMainHudPanel -= _hudRadar_OnShowMainHudPanel;
				_hudRadar.OnShowSpeedometer -= _hudRadar_OnShowSpeedometer;
				_hudRadar.OnShowBroadcastData -= _hudRadar_OnShowBroadcastData;
				_hudRadar.OnShowEBula -= _hudRadar_OnShowEBula;
				_hudRadar.OnShowLiveWeather -= _hudRadar_OnShowLiveWeather;
				_hudRadar.OnShowFinsihRide -= _hudRadar_OnShowFinsihRide;
				_hudRadar.OnShowHUDSettings -= _hudRadar_OnShowHUDSettings;

				_hudRadar.Close();
			}
		}

		/// <summary>
		/// In arrival mode, a click announces the current station by name. Otherwise it raises
		/// OnAnnounceArrivingAt with the expected-time text, not the station name.
		/// </summary>
		private void lblStation_Click(object sender, EventArgs e)
		{
			if (HUDType == HUDType.Arrival) {
				if (OnAnnounceCurrentAt != null) {
					OnAnnounceCurrentAt(this, new AnnouncementEventArgs(lblStation.Text, Classes.CommunicationType.NextStop));
				}
			} else {
				if (OnAnnounceArrivingAt != null) {
					OnAnnounceArrivingAt(this, new AnnouncementEventArgs(lblExpectedArrived.Text, Classes.CommunicationType.NextStop));
				}
			}
		}

		private void lblExpectedArrived_Click(object sender, EventArgs e)
		{
			// Same dispatch as lblStation_Click, so clicking either label gives the same
			// announcement.
			if (HUDType == HUDType.Arrival) {
				if (OnAnnounceCurrentAt != null) {
					OnAnnounceCurrentAt(this, new AnnouncementEventArgs(lblStation.Text, Classes.CommunicationType.NextStop));
				}
			} else {
				if (OnAnnounceArrivingAt != null) {
					OnAnnounceArrivingAt(this, new AnnouncementEventArgs(lblExpectedArrived.Text, Classes.CommunicationType.NextStop));
				}
			}

		}

		private void lblDepart_Click(object sender, EventArgs e)
		{
			if (OnAnnounceScheduledDeparture != null) {
				// Passes the departure label text as shown, even when it is empty.
				OnAnnounceScheduledDeparture(this, new AnnouncementEventArgs(lblDepart.Text, Classes.CommunicationType.NextStop));
			}

		}

		private void imgStop_Click(object sender, EventArgs e)
		{

		}

		public void SetSpeed(int speed, float elevation, int? minValue = null, int? maxValue = null, int? afbSpeed = null, bool isAWSAlarmActive = false, bool isAWSAlarmWarning = false)
		{
			// The speed is cached even without a speedometer, because the auto calling-at wait
			// depends on it.
			_currentSpeed = speed;
            if (_speedoMeterForm != null) {
                _speedoMeterForm.SetSpeed(speed, elevation, minValue, maxValue, afbSpeed, isAWSAlarmActive, isAWSAlarmWarning);
            }
        }

        /// <summary>
        /// Toggles the HUD speedometer. Hiding it closes it, so reopening creates a new one. If a
        /// SpeedoMeterForm is already open elsewhere under that form name, a message is shown
        /// instead of opening a second one.
        /// </summary>
        private void ShowSpeedometer() {
			if (_speedoMeterForm == null || !_speedoMeterForm.Visible) {
				if (!(Application.OpenForms["SpeedoMeterForm"] is SpeedoMeterForm)) {
					OpenSpeedometerForm();
				} else {
					XtraMessageBox.Show("Speedometer already open from main form. \r\n\r\nPlease close first to open HUD Speedometer here.",
						"ThirdRails", MessageBoxButtons.OK,
						MessageBoxIcon.Information);
				}
			} else {
				HideSpeedoMeterForm();
			}
		}

		void btnSpeedometer_Click(object sender, EventArgs e) {
			
		}
		private void OpenSpeedometerForm()
		{
			if (_speedoMeterForm == null)
			{
				_speedoMeterForm = new SpeedoMeterForm(true);
				_speedoMeterForm.ShowInTaskbar = false;
				// The speedometer is 280×180 and left-aligned with the HUD.
				_speedoMeterForm.Width = 280;
				_speedoMeterForm.Height = 180;
				_speedoMeterForm.Left = Left;
				// The speedometer is placed above the HUD, offset upward by the speedometer's own
				// height plus a 5 px gap.
				_speedoMeterForm.Top = Top - _speedoMeterForm.Height - 5;
				// The first open of the simple HUD takes its opacity from Settings; later opens
				// copy the HUD's current opacity.
				_speedoMeterForm.Opacity = _isSimpleHUD ? Settings.HudOpacity : this.Opacity;
				_speedoMeterForm.FormClosed += _speedoMeterForm_FormClosed;
				_speedoMeterForm.OnTryResetAWS += _speedoMeterForm_OnTryResetAWS;
				_speedoMeterForm.OnRemoteSpeedometer += _speedoMeterForm_OnRemoteSpeedometer;
			}
			else
			{
				_speedoMeterForm.Opacity = Opacity;
			}
			_speedoMeterForm.Show();
		}

		private void _speedoMeterForm_OnRemoteSpeedometer(object sender, EventArgs e)
		{
			OpenRemoteSpeedometer();
		}

		private void OpenRemoteSpeedometer()
		{
			// Shows the remote speedometer URL for this ViewId in a modal dialog, which is
			// disposed when it closes.
			using (QRCodeForm qrCodeForm = new QRCodeForm(UrlHelper.GetRemoteSpeedometerUrl(ViewId),"Remote Speedometer"))
			{
				qrCodeForm.TopMost = true;
				qrCodeForm.ShowDialog();
			}
		}

		private void _speedoMeterForm_OnTryResetAWS(object sender, EventArgs e)
		{
			if (OnTryResetAWS != null)
			{
				OnTryResetAWS(sender, e);
			}
		}

		private void HideSpeedoMeterForm()
		{
			if (_speedoMeterForm != null)
			{
				// This uses Close, so _speedoMeterForm_FormClosed does the unsubscribe, dispose
				// and reset.
				_speedoMeterForm.Close();
			}
		}

		private void _speedoMeterForm_FormClosed(object sender, FormClosedEventArgs e)
		{
			// The reference is cleared so ShowSpeedometer treats the speedometer as closed, and
			// the radar is notified.
			if (_speedoMeterForm != null)
			{
				_speedoMeterForm.OnTryResetAWS -= _speedoMeterForm_OnTryResetAWS;
				_speedoMeterForm.OnRemoteSpeedometer -= _speedoMeterForm_OnRemoteSpeedometer;
				_speedoMeterForm.Dispose();
				_speedoMeterForm = null;
			}

			if (_hudRadar != null)
			{
				_hudRadar?.NotifySpeedometerClosed();
			}
		}

		private void btnEditBroadcastData_Click(object sender, EventArgs e)
		{

		}

		private void btnFinish_Click(object sender, EventArgs e) {
			// When finishing is not allowed, the confirmation popup opens at the cursor. Its Yes
			// item calls FinishService, and the No item has no handler, so the popup just closes.
			if (CanFinishService) {
				FinishService();
			}
			else
			{
				popupMenuFinisch.ShowPopup(MousePosition);
			}
		}

		private void FinishService() {
			// Removing the Finish button keeps it from being clicked again before the host raises
			// the finish event.
			pnlService.Controls.Remove(btnFinish);
			OnFinishServiceClicked?.Invoke(this, EventArgs.Empty);
		}

		private void btnConfirmFinish_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			FinishService();
		}

		private void btnNextStopGuide_Click(object sender, EventArgs e)
		{
			HandleActionEvent(OnNextStop);
		}

		private void btnCallingAtGuid_Click(object sender, EventArgs e)
		{
			HandleActionEvent(OnCallingAt);
		}

		private void btnApproachingGuid_Click(object sender, EventArgs e)
		{
			HandleActionEvent(OnApproach);
		}

		private void svgImageBox4_Click(object sender, EventArgs e)
		{
			// Steps back a station through OnMoveStationBack, the same way the forward button
			// steps ahead.
			HandleActionEvent(OnMoveStationBack);
		}

		/// <summary>
		/// Shows the set-time button outside freeroam; this method never hides it.
		/// </summary>
		private void UpdateSetTimeButton() {
			if (RealDriveType != RealDriveType.Freeroam) {
				btnSetTime.Visible = true;
			}
		}

		private void svgImageBox3_Click(object sender, EventArgs e)
		{
			HandleActionEvent(OnMoveStationForward);
			UpdateSetTimeButton();
		}

		private void btnSetTime_Click(object sender, EventArgs e)
		{
			HandleActionEvent(OnSetTimeToCurrentDeparture);
			UpdateSetTimeButton();
		}
		
		private void toolTipController1_BeforeShow(object sender, ToolTipControllerShowEventArgs e)
		{
			// The set-time tooltip is built when it is shown, from the departure time on screen at
			// that moment.
			if (e.SelectedObject == btnSetTime) {
				string currentDeparture =  lblDepart.Text;
				if (!string.IsNullOrEmpty(currentDeparture)) {
					e.ToolTip = "Set current time to departure: " + currentDeparture;
				}
				else {
					e.ToolTip = "No current departure time to set";
				}
			}
		}

		private void ShowWeatherConsole()
		{
			// Toggles the console: it opens when absent or hidden and hides when visible.
			if (_hudWeatherConsoleForm == null || !_hudWeatherConsoleForm.Visible)
			{
				OpenWeatherConsoleForm();
			}
			else
			{
				HideWeatherConsoleForm();
			}
		}

		private void ShowLiveWeather()
		{
			// Toggles the live weather form the same way.
			if (_hudWeatherForm == null || !_hudWeatherForm.Visible)
			{
				OpenWeatherForm();
			}
			else
			{
				HideWeatherForm();
			}
		}


		/// <summary>
		/// Toggles the eBula window. SetAdditionalPanels then reapplies the panel layout and
		/// returns focus to the simulator.
		/// </summary>
		private void ShowEBula()
		{

			if (_ebulaForm == null || !_ebulaForm.Visible)
			{
				OpenEbulaForm();
			}
			else
			{
				HideEBula();
			}
			SetAdditionalPanels();
			SetFocusToActiveSim();

		}

		private void btnEBula_Click(object sender, EventArgs e)
		{

		}

		/// <summary>
		/// Dragging and the hide arrows are available only when the HUD is not docked to a
		/// simulator edge.
		/// </summary>
		private bool CanFreeMove => CurrentHUDPosition == HUDPosition.Free || CurrentHUDPosition == HUDPosition.None;


		/// <summary>
		/// Only pnlService has these handlers, so a drag starts only on bare panel area.
		/// </summary>
		private void pnl_MouseDown(object sender, MouseEventArgs e)
		{
			if (!CanFreeMove)
			{
				return;
			}
			ActiveControl = null;
			mouseDown = true;
			lastLocation = e.Location;
		}

		private void pnl_MouseMove(object sender, MouseEventArgs e)
		{	
			if (!CanFreeMove)
			{
				return;
			}
			if (mouseDown)
			{
				// The form moves by the cursor's offset from the grab point: grabbing at (50,10)
				// and moving to (60,15) shifts the form by (+10,+5). The panel moves with the
				// form, so the offset stays relative to the grab point.
				Location = new Point(
					(Location.X - lastLocation.X) + e.X, (Location.Y - lastLocation.Y) + e.Y);
			}
		}

		private void pnl_MouseUp(object sender, MouseEventArgs e)
		{
			if (!CanFreeMove)
			{
				return;
			}
			mouseDown = false;
		}

		internal void SetCurrentLocation(Location currentLocation)
		{
			// The position goes only to the radar and the live weather form; the console does not
			// receive it.
			if (_hudRadar != null)
			{
				_hudRadar.SetCurrentLocation(currentLocation);
			}

			if (_hudWeatherForm != null)
			{
				_hudWeatherForm.SetCurrentLocation(currentLocation);
			}
		}

		private void announcementControl1_OnGongPlayed(object sender, EventArgs e)
		{
			// Gong and service call from the announcement panel are routed like the matching menu
			// items.
			HandleActionEvent(OnGong);
		}

		private void announcementControl1_OnServiceCall(object sender, EventArgs e)
		{
			HandleActionEvent(OnServiceCall);
		}

		private void announcementControl1_OnServiceAnnouncementAdded(object sender, AnnouncementEventArgs e)
		{
			OnServiceAnnouncementAdded?.Invoke(this,e);
		}

		private void btnApproachWithCall_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			HandleActionEvent(OnApproachWithCall);
		}

		private void btnBroadcastData_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			if (OnEditBroadcastData != null)
			{
				OnEditBroadcastData(this, EventArgs.Empty);
			}
			SetFocusToActiveSim();
		}

		private void btnToggleAuto_Click(object sender, EventArgs e)
		{
			// Auto mode changes only when the radar raises its waypoint loaded or cleared event.
			// Without a radar, the click does nothing.
			_hudRadar?.ToggleWaypoints();
		}

		private void btnEBula_Click_1(object sender, EventArgs e)
		{

		}

		private void btnShowRadar_Click(object sender, EventArgs e)
		{
			// The show-radar button pair stays hidden until the radar raises OnHide.
			OpenRadar();
			SetHUDRadarButtons(false);
		}

		internal void SetWeatherEntryAvailability(bool available)
		{
			// The value is cached for windows opened later and pushed to the open radar and
			// weather form; the console does not take it.
			_weatherEntryAvailable = available;
			_hudRadar?.SetWeatherEntryAvailability(available);
			_hudWeatherForm?.SetWeatherEntryAvailability(available);
		}

		private void WeatherConsole_HoldWeatherRequested(object sender, EventArgs e)
		{
			// Console hold and resume are re-raised with the console as the sender.
			HoldWeatherRequested?.Invoke(sender, e);
		}

		private void WeatherConsole_ResumeWeatherRequested(object sender, EventArgs e)
		{
			ResumeWeatherRequested?.Invoke(sender, e);
		}

		public void UpdateZeusState(ZeusState state)
		{
			// The cached state also redirects the radar's weather request to the console.
			_zeusState = state;
			if (_hudWeatherConsoleForm != null)
			{
				_hudWeatherConsoleForm.UpdateZeusState(state);
			}
		}
	}
}
