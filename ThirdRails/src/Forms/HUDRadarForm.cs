/*
 * Hosts a semi-transparent, borderless tool window that embeds a Chromium browser showing the
 * radar map, framed by a header toolbar, a hidden chat strip and a hidden telemetry strip. Most
 * toolbar and popup-menu actions are raised as events for the owning code, while map commands go
 * the other way as JavaScript run in the browser. Messages posted by the page come back through
 * JavascriptMessageReceived and are re-raised as schedule or freeroam events on the UI thread. The
 * timetable and announcement index from SetTimetable, together with the waypoint flag, decide what
 * the map-options button loads, clears and shows as tooltip. The window is dragged by its header
 * and resized from the browser panel's right and bottom edges.
 */
using CefSharp;
using CefSharp.WinForms;
using DevExpress.XtraEditors;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Dynamic;
using System.Globalization;
using System.Windows.Forms;
using ThirdRails.Classes;
using ThirdRails.Helpers;
using ThirdRails.Usercontrols;
using ThirdRailsCore.Classes;
using ThirdRailsCore.Helpers;

namespace ThirdRails.Forms
{
    public partial class HUDRadarForm : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Edge of pnlBrowser that a resize drag follows; only the right edge, the bottom edge and
        /// their corner can resize the window.
        /// </summary>
        private enum ResizeDir { None, Right, Bottom, BottomRight }

        #region  PRIVATE visible fields

        /// <summary>
        /// Tooltips for btnMapOptions, picked by SetTSNButtonTooltip: the clear text while
        /// waypoints are shown, otherwise the schedule or freeroam text depending on whether a
        /// timetable has been set.
        /// </summary>
        private const string LOADSCHEDULEWP = "Load schedule waypoints for auto-execution";
        private const string LOADFREEROAMWP = "Load station waypoints for freeroam";
        private const string CLEARWP = "Clear waypoints";


        /// <summary>
        /// Created by InitBrowser in the constructor and released in Dispose; most script-sending
        /// methods use ?. on it.
        /// </summary>
        private ChromiumWebBrowser _chromeBrowser;
        /// <summary>
        /// Set once the main frame has finished loading; SetCurrentLocation waits for it before
        /// centring the map the first time.
        /// </summary>
        private bool _browserFrameLoadEnded;
        /// <summary>
        /// Cleared whenever the cursor is found over the form; focus is handed back to the
        /// simulator only while it is false.
        /// </summary>
        private bool _focusedShiftedToTS = false;
        /// <summary>
        /// True between MouseDown and MouseUp on the header or distance label; while true,
        /// MouseMove drags the form.
        /// </summary>
        private bool mouseDown;
        /// <summary>
        /// Grab point in the sender's client coordinates, so the form moves by the same amount the
        /// cursor moves.
        /// </summary>
        private Point lastLocation;
        /// <summary>
        /// Restarted on each header MouseLeave and stopped in its own Tick, so it fires at most
        /// once per leave.
        /// </summary>
        private Timer collapseTimer = new Timer();
        /// <summary>
        /// At most one communication window; null when none is open, reset by its FormClosed
        /// handler so the next click builds a new one.
        /// </summary>
        private CommunicationForm _comminicationForm;
        /// <summary>
        /// Last position passed to SetCurrentLocation; UpdateCurrentLocationOnMap centres the map
        /// on it.
        /// </summary>
        private Location _currentLocation;
        /// <summary>
        /// Makes the automatic centring in SetCurrentLocation happen only once per form.
        /// </summary>
        private bool _initialBrowserLocationSet;
        /// <summary>
        /// Set by each key press in the chat box and cleared after five quiet seconds or on Enter;
        /// while true, focus is not pushed back to the simulator.
        /// </summary>
        private bool _userIsTyping = false;
        private Timer _typingResetTimer;
        /// <summary>
        /// Index into the timetable given with SetTimetable; it selects the current station and the
        /// start station sent to the map.
        /// </summary>
        private int _announcementIndex;
        #endregion


        #region PRIVATE invisible fields

        /// <summary>
        /// Null means no schedule is known, so LoadWayPoints uses freeroam mode.
        /// </summary>
        private List<TimeTableRow> _timetable;
        /// <summary>
        /// Same 380×290 as MinW/MinH and the designer's ClientSize.
        /// </summary>
        private Size _defaultSize = new Size(380, 290);
        // internal state
        private bool _isResizing;
        private ResizeDir _activeDir;
        private Rectangle _startBounds;
        private Point _startMouseScreen;
        /// <summary>
        /// Win32 extended style bit 0x80, ORed in by CreateParams so the window is a tool window,
        /// which Windows leaves out of the taskbar and Alt+Tab.
        /// </summary>
        private int WS_EX_TOOLWINDOW = 0x80;
        private const int MinW = 380, MinH = 290;
        /// <summary>
        /// Width in pixels of the resize zone at the right and bottom edges of pnlBrowser when the
        /// cursor is away from them.
        /// </summary>
        private int _gripBase = 3;   // narrow, subtle
        private int _gripHover = 8;   // wider while hovering
        /// <summary>
        /// Starts at 0, so until the first mouse move or leave sets it, HitTestRB finds no edge
        /// inside the panel.
        /// </summary>
        private int _currentGrip;      // tracks the grip used for the current hit test
        private bool _waypointsLoaded = false;
        /// <summary>
        /// Header height when shown; matches the 32 px height set in the designer.
        /// </summary>
        private readonly int _toolbarExpandedHeight = 32;
        /// <summary>
        /// Collapsed header height; the thin strip stays under the cursor so MouseEnter can expand
        /// it again.
        /// </summary>
        private readonly int _toolbarMinHeight = 6;
        /// <summary>
        /// Toggled by btnHideToolbar; while false, neither the collapse timer nor HideToolbarPanel
        /// shrinks the header.
        /// </summary>
        private bool _autoMinimizeToolbar = false;

        #endregion


        /// <summary>
        /// Used for the radar URL and for the unique name of the player's feature on the map; the
        /// constructor sets it before InitBrowser so the URL includes it.
        /// </summary>
        public string ViewId { get; set; }

        /// <summary>
        /// The browser and the communication window are released whatever the disposing flag is;
        /// designer components only when disposing is true.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (_chromeBrowser != null)
            {
                _chromeBrowser.Dispose();
                _chromeBrowser = null;
            }
            // Close on the communication window raises its FormClosed, whose handler disposes it
            // and clears the field.
            if (_comminicationForm != null) _comminicationForm.Close();
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// InitializeComponent must run first because the later steps use the designer's controls,
        /// and ViewId must be set before InitBrowser builds the URL.
        /// </summary>
        public HUDRadarForm(string viewId)
        {
            InitializeComponent();
            // The weather-story item starts hidden; SetWeatherEntryAvailability shows it when
            // weather data can be edited.
            btnCreateWeatherStory.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            btnCreateWeatherStory.ItemClick += (sender, e) =>
            {
                // The click re-checks visibility, so the event is raised only while the item is
                // enabled; ServiceContextEventArgs with showWeather set tells the receiver apart
                // from the plain Edit Service Context item, which passes EventArgs.Empty.
                if (btnCreateWeatherStory.Visibility == DevExpress.XtraBars.BarItemVisibility.Always)
                    OnShowBroadcastData?.Invoke(this, new ServiceContextEventArgs(showWeather: true));
            };
            ViewId = viewId;
            InitBrowser();
            // These handlers resize the window from the browser panel's edges; dragging is handled
            // separately by the header's pnl_* handlers.
            pnlBrowser.MouseDown += Pnl_MouseDown;
            pnlBrowser.MouseMove += Pnl_MouseMove;
            pnlBrowser.MouseUp += (s, e) => StopResize();
            pnlBrowser.MouseLeave += (s, e) =>
            {
                _currentGrip = _gripBase;          // shrink back to baseline
                pnlBrowser.Cursor = Cursors.Default;                // reset pointer
                // Narrows the bottom and right padding back to 1 px after MouseMove widened it to
                // 3 px.
                pnlBrowser.Padding = new Padding(0, 0, 1, 1);
            };

            SetTSNButtonTooltip();
            // Delay between leaving the header and collapsing it, when auto-hide is on.
            collapseTimer.Interval = 700; // 700ms by logic.
            collapseTimer.Tick += CollapseTimer_Tick;
        }

        /// <summary>
        /// Priority is: waypoints loaded gives the clear text; otherwise a non-null timetable gives
        /// the schedule text, and no timetable gives the freeroam text.
        /// </summary>
        private void SetTSNButtonTooltip()
        {
            if (_waypointsLoaded)
            {
                btnMapOptions.ToolTip = CLEARWP;
                return;
            }
            btnMapOptions.ToolTip = LOADFREEROAMWP;
            if (_timetable != null) btnMapOptions.ToolTip = LOADSCHEDULEWP;
        }


        /// <summary>
        /// When no saved placement can be restored, the form is placed next to the simulator
        /// window; otherwise a restored size below the minimum is reset. Either path can hand focus
        /// back to the simulator.
        /// </summary>
        private void HUDRadarForm_Load(object sender, EventArgs e)
        {
            if (DesignMode) return;
            if (!WindowPlacementStore.Restore(this))
            {
                SetPosition();
            }
            else
            {
                // Guard: saved size too small → reset
                // Restored placement can come from an older, smaller size. Anything under the
                // minimum falls back to the default 380×290.
                if (Width < MinW || Height < MinH)
                    Size = _defaultSize; // your initial size
                SetFocusToActiveSim();
            }

            // Must run before any chat key press, because txtChat_KeyPress uses the timer created
            // here.
            InitTypingTracking();

            // Only the exact minimum size counts as shrunk: 380×290 shows the expand button, while
            // 720×540 or a hand-resized 500×300 shows the shrink button.
            bool shrinked = Width == MinW && Height == MinH;
            DoRadarSizeSettings(shrinked);
        }

        public event AnnouncementEventHandler OnChat;
        public event EventHandler OnHide = null;

        /// <summary>
        /// Opens the radar page for this view and docks the browser to fill pnlBrowser; page
        /// messages and load completion are wired before the control is added.
        /// </summary>
        private void InitBrowser()
        {
            string url = UrlHelper.GetRefererRadarUrl(ViewId);
            _chromeBrowser = new ChromiumWebBrowser(url);
            _chromeBrowser.JavascriptMessageReceived += _chromeBrowser_JavascriptMessageReceived;
            _chromeBrowser.FrameLoadEnd += _chromeBrowser_FrameLoadEnd;
            _chromeBrowser.Dock = DockStyle.Fill;
            pnlBrowser.Controls.Add(_chromeBrowser);

            _chromeBrowser.ConsoleMessage += (sender, e) =>
            {
            };
        }

        /// <summary>
        /// Expects an ExpandoObject with a string type and an optional payload.destination. The
        /// type is lower-cased, so its case does not matter. Freeroam types raise
        /// AnnouncementEventArgs with text built from the destination, e.g. type
        /// "freeroam:approach" with destination "X" gives "Approaching X"; schedule types raise
        /// plain events; unknown types are only logged. A message without a type fails at
        /// ToLowerInvariant and ends in the catch.
        /// </summary>
        private void _chromeBrowser_JavascriptMessageReceived(object sender, JavascriptMessageReceivedEventArgs e)
        {
            try
            {
                if (e.Message is ExpandoObject expando)
                {
                    dynamic message = expando;
                    string type = message.type;
                    // Missing payload or destination leaves dest null, which concatenates as empty
                    // text, e.g. "Passing ".
                    string dest = message.payload?.destination;
                    Action action = null;
                    switch (type.ToLowerInvariant())
                    {
                        case "freeroam:callingat":
                            action = () => OnFreeroamCallingAt?.Invoke(this, new AnnouncementEventArgs("Passing " + dest, CommunicationType.NextStop));
                            break;
                        case "freeroam:approach":
                            action = () => OnFreeroamApproach?.Invoke(this, new AnnouncementEventArgs("Approaching " + dest, CommunicationType.NextStop));
                            break;
                        case "freeroam:nextahead":
                            action = () => OnFreeroamNextAhead?.Invoke(this, new AnnouncementEventArgs("Next station ahead: " + dest, CommunicationType.NextStop));
                            break;
                        case "schedule:callingat":
                            action = () => OnCallingAt?.Invoke(this, EventArgs.Empty);
                            break;
                        case "schedule:approach":
                            action = () => OnApproach?.Invoke(this, EventArgs.Empty);
                            break;
                        case "schedule:nextstop":
                            action = () => OnNextStop?.Invoke(this, EventArgs.Empty);
                            break;
                    }
                    if (action != null)
                    {
                        // The message arrives on a browser thread; BeginInvoke queues the event
                        // onto the UI thread without making that thread wait.
                        if (InvokeRequired) BeginInvoke(action);
                        else action();
                    }
                    Console.WriteLine("📨 JS → C#: " + type + " | " + dest);
                }
                else
                {
                    Console.WriteLine("⚠\uFE0F Non-Expando message: " + e.Message?.ToString());
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine("⚠ JS message error: " + ex.Message);
            }
        }

        /// <summary>
        /// Child frames are ignored; only the main frame marks the page ready and starts following
        /// the player in schedule mode.
        /// </summary>
        private void _chromeBrowser_FrameLoadEnd(object sender, FrameLoadEndEventArgs e)
        {
            if (e.Frame.IsMain)
            {
                _browserFrameLoadEnded = true;
                FollowPlayer();
            }
        }



        /// <summary>
        /// Invariant culture keeps dots as decimal separators, so Long 9.5 and Lat 53.5 give
        /// centerMap('9.5,53.5', true) with longitude first.
        /// </summary>
        public void UpdateCurrentLocationOnMap()
        {
            if ((_currentLocation != null) && (!_currentLocation.IsEmpty))
            {
                string script = string.Format(CultureInfo.InvariantCulture, "centerMap('{0},{1}', true);", _currentLocation.Long, _currentLocation.Lat);
                _chromeBrowser.ExecuteScriptAsync(script);
            }
        }

        /// <summary>
        /// bool.ToString gives "True" or "False", lowered so the script receives a JavaScript
        /// literal, e.g. followFeature('name',false).
        /// </summary>
        private void FollowPlayer(bool freeroamMode = false)
        {
            var uniqueName = CommonUtils.GetUniqueName(ViewId);
            string script = $"followFeature('{uniqueName}'," + freeroamMode.ToString().ToLower() + ")";
            _chromeBrowser.ExecuteScriptAsync(script);
        }

        /// <summary>
        /// Called after each drag step so focus can return to the simulator once the cursor is
        /// outside the form.
        /// </summary>
        public void UpdateRadar()
        {
            SetFocusToSimWhenOutOfBounds();
        }

        /// <summary>
        /// Only acts while this form is the active form; an inactive form leaves focus alone.
        /// </summary>
        private void SetFocusToSimWhenOutOfBounds()
        {
            if (Form.ActiveForm == this)
            {
                // PointToScreen and PointToClient cancel out, leaving the cursor in screen
                // coordinates, which is how Bounds of a top-level form is expressed.
                Point mousePos = this.PointToClient(this.PointToScreen(Control.MousePosition));
                // Check if the point is within the canvas bounds
                if (Bounds.Contains(mousePos))
                {
                    _focusedShiftedToTS = false;
                    return;
                }

                // If the flag is false, user is not typing and we do not have a menu visible we set the focus to simulator.
                if ((!_focusedShiftedToTS) && (!_userIsTyping) && (!popupMenu.Visible))
                {
                    SetFocusToActiveSim();
                }
            }
        }

        /// <summary>
        /// Skipped when no simulator window size is found. The left edge lines up with the
        /// simulator window, and the top is placed 10 px plus the form height above the simulator
        /// window's height: height 1080 with a 290 px form gives Y = 780.
        /// </summary>
        public void SetPosition()
        {
            var hwnd = ProcessHelper.GetActiveWindowHwndObjectOfRunningSim();
            if (!hwnd.Size.IsEmpty)
            {
                Location = new Point(hwnd.Location.X, hwnd.Size.Height - (10 + this.Height));
                SetFocusToActiveSim();
            }
        }

        private void SetFocusToActiveSim()
        {
            ProcessHelper.SetFocusToActiveSim();
        }

        /// <summary>
        /// Showing the chat strip focuses the text box for typing; hiding it returns focus to the
        /// simulator. SetCheckButtons then matches the button highlight to the strip.
        /// </summary>
        private void btnChat_Click(object sender, EventArgs e)
        {
            pnlChat.Visible = !pnlChat.Visible;
            if (pnlChat.Visible)
            {
                if (txtChat.CanFocus) txtChat.Focus();
            }
            else
            {
                SetFocusToActiveSim();
            }
            SetCheckButtons();
        }

        /// <summary>
        /// Nothing is sent for empty text or when no handler is attached, and the text is cleared
        /// only after sending; focus returns to the simulator in every case.
        /// </summary>
        private void btnAnnounce_Click(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(txtChat.Text) && OnChat != null)
            {
                OnChat(this, new AnnouncementEventArgs(txtChat.Text, CommunicationType.Greet));
                txtChat.Text = string.Empty;
            }
            SetFocusToActiveSim();
        }

        /// <summary>
        /// Enter sends the message and ends the typing state at once instead of waiting for the
        /// five-second timer.
        /// </summary>
        private void txtChat_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                btnAnnounce_Click(this, EventArgs.Empty);
                _userIsTyping = false;
                _typingResetTimer?.Stop();
            }
        }

        /// <summary>
        /// The form is only hidden, not closed, so it keeps its state; OnHide lets the owner react.
        /// </summary>
        private void lblClose_Click(object sender, EventArgs e)
        {
            Hide();
            if (OnHide != null) OnHide(this, EventArgs.Empty);
        }

        /// <summary>
        /// Shared by the header and the distance label, so either can be used to drag the window.
        /// Clearing ActiveControl keeps the chat box from holding focus during the drag.
        /// </summary>
        private void pnl_MouseDown(object sender, MouseEventArgs e)
        {
            ActiveControl = null; // prevent movement and loss of focus.
            mouseDown = true;
            lastLocation = e.Location;
        }

        /// <summary>
        /// The form moves by the cursor's offset from the grab point: grabbed at (50,10) and moved
        /// to (60,12) shifts the form by (10,2).
        /// </summary>
        private void pnl_MouseMove(object sender, MouseEventArgs e)
        {
            if (mouseDown)
            {
                this.Location = new Point(
                    (this.Location.X - lastLocation.X) + e.X, (this.Location.Y - lastLocation.Y) + e.Y);

                this.UpdateRadar();
            }
        }

        private void pnl_MouseUp(object sender, MouseEventArgs e)
        {
            mouseDown = false;
        }

        /// <summary>
        /// The percentage label reads elevationControl1.Percentage after Elevation is assigned, so
        /// it shows the value the control holds after the update.
        /// </summary>
        internal void SetDistance(string roundedDistanceMiles, string roundedDistanceKm, float elevation)
        {
            lblDistance.Text = $"{roundedDistanceMiles}mi / {roundedDistanceKm}km";
            elevationControl1.Elevation = elevation;
            lblElevationPercentage.Text = $"{CommonUtils.GetRoundedTwoDigitsDouble(elevationControl1.Percentage)}%";
        }

        /// <summary>
        /// Exactly one of the two size buttons is visible; both sit at the same spot in the header.
        /// </summary>
        private void DoRadarSizeSettings(bool shrinked)
        {
            btnSize.Visible = shrinked;
            btnShrink.Visible = !shrinked;
        }

        /// <summary>
        /// Expands to a fixed 720×540 and swaps in the shrink button.
        /// </summary>
        private void btnSize_Click(object sender, EventArgs e)
        {
            this.Width = 720;
            this.Height = 540;
            DoRadarSizeSettings(false);
        }

        /// <summary>
        /// Returns to the minimum size, which HUDRadarForm_Load also treats as the shrunk state.
        /// </summary>
        private void btnShrink_Click(object sender, EventArgs e)
        {
            this.Width = MinW;
            this.Height = MinH;
            DoRadarSizeSettings(true);
        }

        /// <summary>
        /// The button turns white while the telemetry strip is visible and gray when hidden.
        /// </summary>
        private void btnDistance_Click(object sender, EventArgs e)
        {
            pnlTelemetry.Visible = !pnlTelemetry.Visible;
            if (pnlTelemetry.Visible) btnDistance.ItemAppearance.Normal.FillColor = Color.White;
            else btnDistance.ItemAppearance.Normal.FillColor = Color.Gray;
            SetFocusToActiveSim();
        }

        /// <summary>
        /// A click while the window is already open does nothing; the opacity is copied only when
        /// it is created.
        /// </summary>
        private void svgImageBox1_Click(object sender, EventArgs e)
        {
            if (_comminicationForm == null)
            {
                _comminicationForm = new CommunicationForm();
                _comminicationForm.Opacity = this.Opacity;
                _comminicationForm.Show();
                _comminicationForm.FormClosed += _comminicationForm_FormClosed;
            }
        }

        /// <summary>
        /// Disposing and clearing the field lets the next click create a fresh window.
        /// </summary>
        private void _comminicationForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            _comminicationForm.Dispose();
            _comminicationForm = null;
        }

        private void lblDistance_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Focus moves to the header first; while the menu is visible, SetFocusToSimWhenOutOfBounds
        /// does not send focus to the simulator.
        /// </summary>
        private void btnBackMainHUDpanel_Click(object sender, EventArgs e)
        {
            this.ActiveControl = pnlHeader;
            popupMenu.ShowPopup(MousePosition);
        }

        /// <summary>
        /// The item's click handler checks this same visibility before raising the weather request.
        /// </summary>
        internal void SetWeatherEntryAvailability(bool available)
        {
            btnCreateWeatherStory.Visibility = available ? DevExpress.XtraBars.BarItemVisibility.Always : DevExpress.XtraBars.BarItemVisibility.Never;
        }

        /// <summary>
        /// Passes EventArgs.Empty, unlike the weather-story item, which sends
        /// ServiceContextEventArgs with showWeather set.
        /// </summary>
        private void btnBroadcastData_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            OnShowBroadcastData?.Invoke(this, EventArgs.Empty);
        }

        #region   Menu Items
        private void btnEbula_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
        }

        private void btnSpeedometer_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
        }

        private void btnFinish_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {

        }

        /// <summary>
        /// Handles the Hide this Menu entry by closing the main popup.
        /// </summary>
        private void barButtonItem1_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            popupMenu.HidePopup();

        }
        /// <summary>
        /// Raised for the owner to act on; each passes this form as sender except
        /// OnShowSpeedometer, which passes the clicked control.
        /// </summary>
        public event EventHandler<LiveBrowserEventArgs> OnShowLiveBrowser;
        public event EventHandler OnShowMainHudPanel;
        public event EventHandler OnShowSpeedometer;
        public event EventHandler OnShowEBula;
        public event EventHandler OnShowLiveWeather;
        public event EventHandler OnShowBroadcastData;
        public event EventHandler OnShowFinsihRide;
        public event EventHandler OnShowHUDSettings;
        public event EventHandler OnNextStop;
        public event EventHandler OnApproach;
        public event EventHandler OnCallingAt;
        public event AnnouncementEventHandler OnFreeroamCallingAt;
        public event AnnouncementEventHandler OnFreeroamApproach;
        public event AnnouncementEventHandler OnFreeroamNextAhead;
        public event EventHandler OnWayPointsLoaded;
        public event EventHandler OnWayPointsCleared;



        #endregion

        /// <summary>
        /// Every location is stored, but the map is centred automatically only once: the first time
        /// a non-empty location arrives after the main frame loaded and the browser is initialized.
        /// A location that arrives earlier is only stored until a later call meets these
        /// conditions.
        /// </summary>
        public void SetCurrentLocation(Location currentLocation)
        {
            _currentLocation = currentLocation;
            if ((!_initialBrowserLocationSet) && (_currentLocation != null) && (!_currentLocation.IsEmpty) && (_browserFrameLoadEnded) && (_chromeBrowser.IsBrowserInitialized))
            {
                _initialBrowserLocationSet = true;
                UpdateCurrentLocationOnMap();
            }
        }

        private void btnZoomToLocation_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            FollowPlayer();
        }

        /// <summary>
        /// Asks the page to follow the player's feature again in schedule mode.
        /// </summary>
        private void btnZoomMapToPlayer_Click(object sender, EventArgs e)
        {
            FollowPlayer();
        }

        /// <summary>
        /// Both menu items open the live browser on a preset page through the same event.
        /// </summary>
        private void btnManualViewer_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            OnShowLiveBrowser?.Invoke(this, new LiveBrowserEventArgs(LiveBrowserPresetPages.Documentation));
        }

        private void btnYoutube_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            OnShowLiveBrowser?.Invoke(this, new LiveBrowserEventArgs(LiveBrowserPresetPages.Youtube));
        }

        /// <summary>
        /// Each tick ends the typing state and stops the timer, so it fires once per typing pause.
        /// </summary>
        private void InitTypingTracking()
        {
            _typingResetTimer = new Timer();
            _typingResetTimer.Interval = 5000; //wily the user is typing for the next five seconds.
            _typingResetTimer.Tick += (s, e) =>
            {
                _userIsTyping = false;
                _typingResetTimer.Stop();
            };
        }

        /// <summary>
        /// Each key press restarts the five-second window: keys at 0 s and 3 s keep the flag set
        /// until 8 s.
        /// </summary>
        private void txtChat_KeyPress(object sender, KeyPressEventArgs e)
        {
            _userIsTyping = true;
            _typingResetTimer.Stop();  // Reset timer
            _typingResetTimer.Start();
        }

        /// <summary>
        /// The placement saved here is what WindowPlacementStore.Restore reads in
        /// HUDRadarForm_Load.
        /// </summary>
        private void HUDRadarForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            WindowPlacementStore.Save(this);
        }

        /// <summary>
        /// Read when the window handle is created; adds the tool-window bit to the extended style.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                cp.ExStyle |= WS_EX_TOOLWINDOW;
                return cp;
            }
        }


        /// <summary>
        /// The emoji button inside the chat box opens the wave popup at the cursor.
        /// </summary>
        private void txtChat_Properties_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            popupMenuWave.ShowPopup(MousePosition);
        }

        /// <summary>
        /// Shared by all emoji items; each Tag holds the text to insert. A selection is replaced:
        /// "Hi there" with "there" selected (start 3, length 5) and the waving-hand Tag becomes "Hi
        /// 👋", and the cursor lands at 3 + 2 = 5 because that emoji is two UTF-16 chars. Focus
        /// returns to the box to keep typing.
        /// </summary>
        private void btnWave_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (e.Item.Tag is string emoji)
            {
                int selectionStart = txtChat.SelectionStart;
                int selectionLength = txtChat.SelectionLength;

                txtChat.Text = txtChat.Text
                    .Remove(selectionStart, selectionLength) // in case of selection
                    .Insert(selectionStart, emoji);         // insert at cursor position

                // put cursor behind the inserted emoji
                txtChat.SelectionStart = selectionStart + emoji.Length;
                txtChat.SelectionLength = 0;
                txtChat.DeselectAll();
                txtChat.Focus();
            }
        }

        private void svgImageBox2_Click(object sender, EventArgs e)
        {
            Wave();
        }

        /// <summary>
        /// Sends the wave greeting at once without touching the chat box text, then hands focus
        /// back to the simulator.
        /// </summary>
        private void Wave()
        {
            OnChat?.Invoke(this, new AnnouncementEventArgs("👋", CommunicationType.Greet));
            SetFocusToActiveSim();
        }

        private void btnWaveMnu_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Wave();

        }

        /// <summary>
        /// Sends four fixed stops with no coordinates; invariant culture keeps number and date
        /// formatting stable. The script runs only if the page has defined
        /// window.ThirdRailsSchedule.load, and the doubled braces produce the literal { country:
        /// 'de' } option object.
        /// </summary>
        public void SendTestScheduleToHud(bool withCoords = true)
        {
            var json = JsonConvert.SerializeObject(
       new List<ScheduleItem>
       {
        new ScheduleItem { title = "Hamburg Hbf", arrival="12:37", departure="12:39", platform="P2", lat = null, lon = null },
        new ScheduleItem { title = "Hamburg-Harburg", arrival="12:49", departure="12:50", platform="5", lat = null, lon = null },
        new ScheduleItem { title = "Rotenburg (Wümme)", arrival="13:19", departure="13:20", platform="2", lat = null, lon = null },
        new ScheduleItem { title = "Bremen Hbf", arrival="13:45", departure="—", platform="6", lat = null, lon = null }
       },
       new JsonSerializerSettings
       {
           Culture = CultureInfo.InvariantCulture     // <-- important
       });
            var js = $@"if (window.ThirdRailsSchedule && window.ThirdRailsSchedule.load) window.ThirdRailsSchedule.load({json}, {{ country: 'de' }});";
            _chromeBrowser?.ExecuteScriptAsync(js);
        }
        /// <summary>
        /// Clears both schedule and freeroam waypoints on the page. The readiness check runs inside
        /// the page, so the event and the flag reset happen even if the page only logs a warning.
        /// </summary>
        private void ClearWaypoints()
        {
            string script = @"
                if (window.ThirdRailsSchedule?.load) {
                    console.log('ThirdRails: clearing schedule waypoints');
                    window.ThirdRailsSchedule.load([], { action: 'clear' });
                    clearFreeroamWaypoints();
                } else {
                    console.warn('ThirdRailsSchedule not ready');
                }
                ";
            _chromeBrowser?.ExecuteScriptAsync(script);
            OnWayPointsCleared?.Invoke(this, EventArgs.Empty);
            _waypointsLoaded = false;
        }

        /// <summary>
        /// Freeroam waypoints come with the page; loading them means following the player with
        /// freeroam set to true.
        /// </summary>
        public void LoadFreeroamWaypoints()
        {
            FollowPlayer(true); // normally already loaded on startup, 
                                // so we finally need a function to clear and reset them
        }

        /// <summary>
        /// Allow the HUD-map to preselect and highlight a specific station on schedule update - all waypoints are preloaded.
        /// </summary>
        /// <param name="stationName"></param>
        public void SetCurrentStation(string stationName)
        {
            // Serializing gives a quoted, escaped JavaScript string literal, and null becomes "".
            string stationJson = JsonConvert.SerializeObject(stationName ?? string.Empty);
            string script = $@"
                if (window.ThirdRailsSchedule && window.ThirdRailsSchedule.setCurrentStation) {{
                    console.log('📦 Setting current station to ' + {stationJson} + ' ...');
                    window.ThirdRailsSchedule.setCurrentStation({stationJson});
                }} else {{
                    console.warn('ThirdRailsSchedule not ready.');
                }}
            ";
            _chromeBrowser?.ExecuteScriptAsync(script);
        }

        /// <summary>
        /// Sends each timetable row as a stop with empty coordinates and type "schedule", then
        /// re-follows the player's feature. An empty or missing timetable returns before any script
        /// is sent or event raised.
        /// </summary>
        public void LoadScheduleWaypoints()
        {
            if (_timetable == null || _timetable.Count == 0) // schedule missing
            {
                Console.WriteLine("No timetable rows available to send.");
                return;
            }
            // --- Build JSON payload ---
            var stops = new List<object>();
            foreach (var row in _timetable)
            {
                stops.Add(new
                {
                    name = row.Destination,
                    realname = row.Destination,
                    arrival = row.Arrival,
                    departure = row.Departure,
                    platform = row.Platform,
                    delay = row.Delay,
                    action = row.Operation,
                    type = "schedule", // important for TSW logic
                    lat = (double?)null,
                    lon = (double?)null
                });
            }
            // _announcementIndex is only used as a start station when it is above 1; at 0 or 1 the
            // map gets an empty startStation and starts from its own default.
            string startStation = _announcementIndex > 1 && _announcementIndex < _timetable.Count ? _timetable[_announcementIndex].Destination : null;
            string startStationJson = JsonConvert.SerializeObject(startStation ?? string.Empty);
            string jsonData = JsonConvert.SerializeObject(stops, new JsonSerializerSettings
            {
                Culture = CultureInfo.InvariantCulture
            });
            // Used in the script so the page follows the player's feature again after the new
            // stops are loaded.
            string uniqueName = CommonUtils.GetUniqueName(ViewId);

            // --- Safe async script execution ---
            string script = $@"
    if (window.ThirdRailsSchedule && window.ThirdRailsSchedule.load) {{
        console.log('📦 Loading timetable ({_timetable.Count} rows)...');
        window.ThirdRailsSchedule.load({jsonData}, {{ country: 'de', startStation: {startStationJson} }});
        followFeature('{uniqueName}');
    }} else {{
        console.warn('ThirdRailsSchedule not ready.');
    }}
";
            _chromeBrowser?.ExecuteScriptAsync(script);
            // Raised whether or not the page was ready, since readiness is only checked inside the
            // script.
            OnWayPointsLoaded?.Invoke(this, new EventArgs());
        }

        /// <summary>
        /// Runs only if the page has defined ThirdRailsSchedule.clear; unlike ClearWaypoints, it
        /// does not touch the waypoint flag or raise events.
        /// </summary>
        public void ClearHudSchedule()
        {
            string script = @"if (window.ThirdRailsSchedule && window.ThirdRailsSchedule.clear) window.ThirdRailsSchedule.clear();";
            _chromeBrowser?.ExecuteScriptAsync(script);
        }

        /// <summary>
        /// The current station is taken from the incoming timetable before it replaces _timetable,
        /// so index 2 highlights that timetable's row 2. Passing null switches the tooltip to
        /// freeroam.
        /// </summary>
        internal void SetTimetable(List<TimeTableRow> timetable, int announcementIndex)
        {
            this._announcementIndex = announcementIndex;
            if ((timetable != null) && (_waypointsLoaded) && _announcementIndex >= 0 && _announcementIndex < timetable.Count)
            {
                // The station is only pushed to the map while waypoints are shown.
                var station = timetable[_announcementIndex].Destination;
                SetCurrentStation(station);
            }
            _timetable = timetable;
            SetTSNButtonTooltip();
        }

        /// <summary>
        /// Only a left press inside the current grip zone starts a resize. The window bounds and
        /// screen cursor are saved as the reference, and capture keeps moves arriving even after
        /// the cursor leaves the panel.
        /// </summary>
        private void Pnl_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left) return;
            _activeDir = HitTestRB(pnlBrowser, e.Location, _currentGrip);
            if (_activeDir == ResizeDir.None) return;
            _isResizing = true;
            _startBounds = this.Bounds;
            _startMouseScreen = Control.MousePosition;
            pnlBrowser.Capture = true;
        }

        private void Pnl_MouseMove(object sender, MouseEventArgs e)
        {


            // Widens the right and bottom padding to 3 px while the cursor is over the panel;
            // MouseLeave narrows it back.
            pnlBrowser.Padding = new Padding(0, 0, 3, 3);

            // Sizes come from the total cursor offset since MouseDown, not from step-by-step
            // deltas, and are clamped to the minimum: width 380 dragged 50 px left stays 380, and
            // height 290 dragged 100 px down becomes 390.
            if (_isResizing)
            {
                var pos = Control.MousePosition;
                int dx = pos.X - _startMouseScreen.X;
                int dy = pos.Y - _startMouseScreen.Y;
                var b = _startBounds;
                switch (_activeDir)
                {
                    case ResizeDir.Right: b.Width = Math.Max(MinW, _startBounds.Width + dx); break;
                    case ResizeDir.Bottom: b.Height = Math.Max(MinH, _startBounds.Height + dy); break;
                    case ResizeDir.BottomRight:
                        b.Width = Math.Max(MinW, _startBounds.Width + dx);
                        b.Height = Math.Max(MinH, _startBounds.Height + dy);
                        break;
                }
                Bounds = b;
                return;
            }


            // Expand grip while inside the 8px frame (like 3px, but when it “hovers” the border)
            _currentGrip = (e.X >= pnlBrowser.ClientSize.Width - 8 || e.Y >= pnlBrowser.ClientSize.Height - 8) ? _gripHover : _gripBase;
            // With the widened grip, a point 5 px from the right edge counts as Right and shows
            // the SizeWE cursor.
            var dir = HitTestRB(pnlBrowser, e.Location, _currentGrip);
            pnlBrowser.Cursor = dir switch
            {
                ResizeDir.Right => Cursors.SizeWE,
                ResizeDir.Bottom => Cursors.SizeNS,
                ResizeDir.BottomRight => Cursors.SizeNWSE,
                _ => Cursors.Default
            };


        }


        /// <summary>
        /// Wired to MouseUp; releases capture so later moves go to whatever is under the cursor.
        /// </summary>
        private void StopResize()
        {
            _isResizing = false;
            _activeDir = ResizeDir.None;
            pnlBrowser.Capture = false;
            pnlBrowser.Cursor = Cursors.Default;
        }

        /// <summary>
        /// A missing timetable selects freeroam mode and any timetable selects schedule mode; the
        /// flag is set after either call.
        /// </summary>
        private void LoadWayPoints()
        {
            if (_timetable == null) LoadFreeroamWaypoints();
            else LoadScheduleWaypoints();
            _waypointsLoaded = true;
            SetCheckButtons();
        }

        private void btnStartTime_Click(object sender, EventArgs e)
        {
            LoadWayPoints();
        }


        private void btnLiveBrowserMenu_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            OnShowLiveBrowser?.Invoke(this, new LiveBrowserEventArgs(LiveBrowserPresetPages.LiveRadars));
        }

        /// <summary>
        /// Chat turns white while its strip is visible; map options turns steel blue while
        /// waypoints are loaded.
        /// </summary>
        private void SetCheckButtons()
        {
            btnChat.ItemAppearance.Normal.FillColor = pnlChat.Visible ? Color.White : Color.Gray;
            btnMapOptions.ItemAppearance.Normal.FillColor = _waypointsLoaded ? Color.SteelBlue : Color.Gray;
        }

        private void btnMapOptions_Click(object sender, EventArgs e)
        {
            ToggleWaypoints();
        }

        /// <summary>
        /// Public entry point for the same toggle as the map-options button; tooltip and highlight
        /// are refreshed after either branch.
        /// </summary>
        public void ToggleWaypoints()
        {
            if (_waypointsLoaded)
            {
                ClearWaypoints();
            }
            else
            {
                LoadWayPoints();
            }
            SetTSNButtonTooltip();
            SetCheckButtons();

        }

        private void elevationControl1_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Flips gray to white and anything else to gray; it only mirrors whether a companion
        /// window is open, and the Notify*Closed methods reset it to gray.
        /// </summary>
        private void ToggleButtonStyle(SvgImageBox btn)
        {
            btn.ItemAppearance.Normal.FillColor = btn.ItemAppearance.Normal.FillColor == Color.Gray ? Color.White : Color.Gray;
        }

        /// <summary>
        /// Wired to btnSpeedometer; the highlight flips and the owner shows or hides the
        /// speedometer.
        /// </summary>
        private void svgImageBox4_Click(object sender, EventArgs e)
        {
            ToggleButtonStyle(btnSpeedometer);
            OnShowSpeedometer?.Invoke(sender, EventArgs.Empty);
        }

        /// <summary>
        /// Wired to btnEbula; flips its highlight and asks the owner to toggle that window.
        /// </summary>
        private void svgImageBox3_Click(object sender, EventArgs e)
        {
            ToggleButtonStyle(btnEbula);
            OnShowEBula?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Called by the owner when the companion window closes on its own, so the button is not
        /// left highlighted.
        /// </summary>
        public void NotifySpeedometerClosed()
        {
            btnSpeedometer.ItemAppearance.Normal.FillColor = Color.Gray;
        }

        public void NotifyEbulaClosed()
        {
            btnEbula.ItemAppearance.Normal.FillColor = Color.Gray;
        }
        public void NotifyWeatherClosed()
        {
            btnLiveWeather.ItemAppearance.Normal.FillColor = Color.Gray;
        }

        /// <summary>
        /// Wired to btnFinish; opens a confirmation popup where Yes raises OnShowFinsihRide and No
        /// closes it.
        /// </summary>
        private void svgImageBox5_Click(object sender, EventArgs e)
        {
            this.ActiveControl = pnlHeader;
            popupMenuFinisch.ShowPopup(MousePosition);
        }

        private void barButtonItem9_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            OnShowHUDSettings?.Invoke(this, EventArgs.Empty);
        }

        private void btnFinishConfirmed_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            OnShowFinsihRide?.Invoke(this, EventArgs.Empty);
        }

        private void btnFinishCanceled_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            popupMenuFinisch.HidePopup();
        }

        /// <summary>
        /// Stops itself so it runs once per leave, then collapses only when auto-hide is on and the
        /// cursor is outside the header.
        /// </summary>
        private void CollapseTimer_Tick(object sender, EventArgs e)
        {
            collapseTimer.Stop();
            if (!_autoMinimizeToolbar)
                return;
            // If mouse is NOT over pnlHeader → collapse
            Point pos = pnlHeader.PointToClient(Cursor.Position);
            if (!pnlHeader.ClientRectangle.Contains(pos))
            {
                HideToolbarPanel();
            }
        }
        /// <summary>
        /// Stop before Start restarts the full 700 ms from this leave.
        /// </summary>
        private void StartCollapseTimer()
        {
            collapseTimer.Stop();
            collapseTimer.Start();
        }
        private void StopCollapseTimer()
        {
            collapseTimer.Stop();
        }

        /// <summary>
        /// Flips auto-hide and the button highlight together, so white means auto-hide is on.
        /// </summary>
        private void ToggleToolbarState()
        {
            _autoMinimizeToolbar = !_autoMinimizeToolbar;
            btnHideToolbar.ItemAppearance.Normal.FillColor = btnHideToolbar.ItemAppearance.Normal.FillColor == Color.Gray ? Color.White : Color.Gray;
        }

        private void ShowToolbarPanel()
        {
            pnlHeader.Height = _toolbarExpandedHeight; // Expanded state
        }
        /// <summary>
        /// Guarded by auto-hide, so the header stays full height while auto-hide is off.
        /// </summary>
        private void HideToolbarPanel()
        {
            if (_autoMinimizeToolbar)
                pnlHeader.Height = _toolbarMinHeight; // Collapsed state - auto minimise
        }

        private void btnHideToolbar_Click(object sender, EventArgs e)
        {
            ToggleToolbarState();
        }

        private void pnlHeader_MouseLeave(object sender, EventArgs e)
        {
            if (_autoMinimizeToolbar)
                // toolbar starts minimising only when user moves away from it to 
                // prevent the user from clicking on top of hidden buttons that may be unknown to the user.
                StartCollapseTimer();
        }
        /// <summary>
        /// Cancels a pending collapse and restores full height; this also fires on the 6 px strip
        /// of a collapsed header.
        /// </summary>
        private void pnlHeader_MouseEnter(object sender, EventArgs e)
        {
            StopCollapseTimer();
            ShowToolbarPanel();
        }

        /// <summary>
        /// Flips the weather button's highlight and asks the owner to toggle the weather window;
        /// NotifyWeatherClosed resets it.
        /// </summary>
        private void btnLiveWeather_Click(object sender, EventArgs e)
        {
            ToggleButtonStyle(btnLiveWeather);
            OnShowLiveWeather?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// The corner wins over single edges. With a 380×200 client and grip 3, X ≥ 377 is Right
        /// and Y ≥ 197 is Bottom, so (378,198) gives BottomRight.
        /// </summary>
        private static ResizeDir HitTestRB(Control c, Point p, int grip)
        {
            bool right = p.X >= c.ClientSize.Width - grip;
            bool bottom = p.Y >= c.ClientSize.Height - grip;
            if (right && bottom) return ResizeDir.BottomRight;
            if (right) return ResizeDir.Right;
            if (bottom) return ResizeDir.Bottom;
            return ResizeDir.None;
        }

        /// <summary>
        /// Json.NET writes property names as declared, so these lower-case names become the JSON
        /// keys the page's schedule loader receives.
        /// </summary>
        private sealed class ScheduleItem
        {
            public string title { get; set; }
            public string arrival { get; set; }
            public string departure { get; set; }
            public string platform { get; set; }
            public double? lat { get; set; }
            public double? lon { get; set; }
        }


    }
}
