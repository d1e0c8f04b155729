/*
 * A borderless tool window that hosts two child controls, the live panel thirdRailsLiveEx1 and the
 * timetable control ebulaControl, and relays between them and the host. Panel events are either
 * re-raised through the form's own events or turned into calls on ebulaControl, many of them after
 * awaiting a gong. Announcements from either control come back here, get muted or have
 * abbreviations replaced, and go out through OnAnnouncement. Form-level values such as drive type,
 * service type and view id are kept here and pushed into the child controls by property setters.
 * The window switches between a full 410-pixel-wide view and a small translucent strip placed over
 * the running simulator, and it can hand keyboard focus back to the simulator.
 */
using DevExpress.XtraEditors;
using ThirdRails.Classes;
using ThirdRails.Helpers;
using ThirdRails.Usercontrols;
using ThirdRailsCore.Classes;
using ThirdRailsCore.Enums;
using ThirdRailsCore.Helpers;
using SpeechSettings = ThirdRailsCore.Classes.SpeechSettings;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace ThirdRails.Forms
{
    public partial class ThirdRailsLiveForm : XtraForm
    {
        RealDriveType _realDriveType;
        /// <summary>
        /// Set to true when focus is handed to the simulator and cleared when the mouse is seen
        /// inside the form, so UpdateTimeAndSpeed hands focus over only once per exit of the mouse.
        /// </summary>
        bool _focusedShiftedToTS;
        bool _isScenarioFromTS;
        ServiceType _serviceType;
        bool _ebulaVisible;
        /// <summary>
        /// The Win32 extended style WS_EX_TOOLWINDOW, which keeps the window out of the taskbar and
        /// the Alt+Tab list; CreateParams adds it.
        /// </summary>
        private int WS_EX_TOOLWINDOW = 128;
        string _viewId;

        /// <summary>
        /// Stays "-1" until SetLiveTimeTable assigns a service.
        /// </summary>
        public string ServiceId { get; set; } = "-1";

        public event AnnouncementEventHandler OnAnnouncement;
        public event SpeechSettingsEventHandler OnSpeechSettingsChanged;
        public event TimeTableInfoEventHandler OnJustInTimetableLoaded;
        public event RealTimeToggleEventHandler OnRealTimeToggle;
        public event EventHandler OnEditBroadcastData;
        public event EventHandler HoldWeatherRequested;
        public event EventHandler ResumeWeatherRequested;
        public event EventHandler OnServiceFinished;
        public event EventHandler<LiveBrowserEventArgs> OnShowLiveBrowser;
        public event EventHandler OnTryResetAWS;

        AbbreviationHelper AbbreviationHelper { get; set; } = new AbbreviationHelper();

        bool _maximized = true;
        private bool HideConfigPanel { get; set; }

        /// <summary>
        /// Windows reads this when the window handle is created, so the tool-window style is
        /// already in place from the start.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                var cp = base.CreateParams;
                cp.ExStyle |= WS_EX_TOOLWINDOW;
                return cp;
            }
        }

        /// <summary>
        /// InitializeComponent has to run first because it creates thirdRailsLiveEx1, whose weather
        /// and AWS events are then re-raised as this form's events; hideConfigPanel later picks the
        /// opacity of the minimized strip.
        /// </summary>
        public ThirdRailsLiveForm(bool hideConfigPanel)
        {
            InitializeComponent();
            thirdRailsLiveEx1.HoldWeatherRequested += new EventHandler((sender, e) => {
                HoldWeatherRequested?.Invoke(sender, e);
            });
            thirdRailsLiveEx1.ResumeWeatherRequested += new EventHandler((sender, e) => {
                ResumeWeatherRequested?.Invoke(sender, e);
            });
            thirdRailsLiveEx1.OnTryResetAWS += (sender, e) => OnTryResetAWS?.Invoke(sender, e);
            HideConfigPanel = hideConfigPanel;
        }

        public string Driver { get; set; }

        public RealDriveType RealDriveType
        {
            get
            {
                return _realDriveType;
            }
            set
            {
                // The panel gets the new type before the start time is worked out, whichever
                // branch runs.
                _realDriveType = value;
                thirdRailsLiveEx1.RealDriveType = value;
                // For ad hoc and RTT UK drives, the drive start is taken from the timetable's
                // "HH:mm" start departure on today's date, two minutes early. For example, "14:05"
                // gives today at 14:03:00, and "00:01" becomes 23:59 on the previous day. Without
                // a colon the start is cleared. An empty start departure leaves the earlier value
                // as it was.
                if(value == RealDriveType.Adhoc ||  value == RealDriveType.RttUk)
                {
                    if (!string.IsNullOrEmpty(ebulaControl.StartDepartureTime))
                    {
                        var startDeparture = ebulaControl.StartDepartureTime;
                        if(startDeparture.Contains(":"))
                        {
                            var parts = startDeparture.Split(':');
                            var hr = Convert.ToInt32(parts[0]);
                            var min = Convert.ToInt32(parts[1]);
                            var dt = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, hr, min, 0);
                            dt = dt.AddMinutes(-2);
                            thirdRailsLiveEx1.AdhocDriveStartDateTime = dt;
                        }
                        else
                        {
                            thirdRailsLiveEx1.AdhocDriveStartDateTime = null;
                        }
                    }
                }
            }
        }

        public bool AutoFocusTSBoundsLeft { get; set; }
        public bool AutoFocusTS { get; set; }

        /// <summary>
        /// The flag is set before the focus switch so the next UpdateTimeAndSpeed does not switch
        /// focus again while the mouse stays outside.
        /// </summary>
        void SetFocusToActiveSim()
        {
            _focusedShiftedToTS = true;
            ProcessHelper.SetFocusToActiveSim();
        }

        /// <summary>
        /// Pushes the speed to the timetable and refreshes the panel clock. It then copies the
        /// panel's CurrentDateTime into the timetable, so UpdateLabelTime has to come first for
        /// both controls to show the same time.
        /// </summary>
        public void UpdateTimeAndSpeed(float speed, bool isRTTUKDrive)
        {
            ebulaControl.CurrentSpeed = speed;
            thirdRailsLiveEx1.UpdateLabelTime(isRTTUKDrive);
            ebulaControl.CurrentDateTime = thirdRailsLiveEx1.CurrentDateTime;

            // Control.MousePosition is in screen coordinates, and converting to screen and back to
            // client gives the same point, so pt stays in the screen space that Bounds of a
            // top-level form uses.
            var pt = PointToClient(PointToScreen(Control.MousePosition));

            if(Bounds.Contains(pt))
            {
                _focusedShiftedToTS = false;
            }

            // Focus goes back to the simulator only when the option is on, neither the guard
            // flyout nor the exit menu is open, the mouse has left the form, focus has not already
            // been handed over, and this form is the active one.
            if (AutoFocusTSBoundsLeft &&
                !thirdRailsLiveEx1.FlyOutPanelGuardVisible &&
                !thirdRailsLiveEx1.ExitMenuPoppedUp &&
                !Bounds.Contains(pt) &&
                !_focusedShiftedToTS && ActiveForm == this)
            {
                SetFocusToActiveSim();
            }
        }

        /// <summary>
        /// ebulaControl gets the rows before RealDriveType is assigned, so the setter reads the
        /// timetable's start departure as it stands after that call. The panel is then started with
        /// a flag saying whether the timetable is empty.
        /// </summary>
        public void SetLiveTimeTable(List<TimeTableRow> timetableRows, string serviceId, RealDriveType realDriveType)
        {
            ServiceId = serviceId;
            ebulaControl.SetLiveTimeTable(timetableRows, serviceId, realDriveType);
            RealDriveType = realDriveType;
            thirdRailsLiveEx1.InitializeStart(TimetableHelper.IsEmptyTimetable(timetableRows));
        }

        public bool IsScenarioFromTS
        {
            get
            {
                return _isScenarioFromTS;
            }
            set
            {
                _isScenarioFromTS = value;
                thirdRailsLiveEx1.IsScenarioFromTS = _isScenarioFromTS;
            }
        }

        public ServiceType ServiceType
        {
            get
            {
                return _serviceType;
            }
            set
            {
                _serviceType = value;
                thirdRailsLiveEx1.ServiceType = _serviceType;
                ebulaControl.ServiceType = _serviceType;
            }
        }

        /// <summary>
        /// Write-only pass-throughs; this form keeps no copy of these values.
        /// </summary>
        public SpeechSettings SpeechSettings { set { thirdRailsLiveEx1.SpeechSettings = value; } }

        public string TimeTableFilePath { set { ebulaControl.TimetableFilePath = value; } }

        internal void SetDistance(string roundedDistanceMiles, string roundedDistanceKm, float elevation)
        {
            thirdRailsLiveEx1.SetDistance(roundedDistanceMiles, roundedDistanceKm, elevation);
        }

        public string TrainHeadCode { set { ebulaControl.TrainHeadCode = value; } }

        public string ServiceName { set { ebulaControl.ServiceName = value; } }

        /// <summary>
        /// Changing visibility also resizes the form, because the timetable's height is added only
        /// while it is shown.
        /// </summary>
        public bool EbulaVisible
        {
            get
            {
                return _ebulaVisible;
            }

            set
            {
                _ebulaVisible = value;
                ebulaControl.Visible = _ebulaVisible;
                SetFormHeight();
            }
        }

        public string ViewId
        {
            get
            {
                return _viewId;
            }
            set
            {
                _viewId = value;
                thirdRailsLiveEx1.ViewId = _viewId;
            }
        }

        /// <summary>
        /// The timetable starts hidden and uses the panel's language repository. The
        /// parameter-evaluation hook is attached here, in code, rather than in InitializeComponent.
        /// </summary>
        private void ThirdRailsLiveForm_Load(object sender, EventArgs e)
        {
            EbulaVisible = false;
            ebulaControl.ShowTimeTable(false);

            ebulaControl.LanguageRepository = thirdRailsLiveEx1.LanguageRepository;

            thirdRailsLiveEx1.OnParameterEvaluate += ThirdRailsLiveEx1_OnParameterEvaluate;
        }

        /// <summary>
        /// Lets the panel's announcement text have its parameters filled in by the timetable
        /// control before it is used.
        /// </summary>
        private void ThirdRailsLiveEx1_OnParameterEvaluate(object sender, ParamEventArgs e)
        {
            e.Announcement = ebulaControl.EvaluateParameters(e.Announcement);
        }

        /// <summary>
        /// Door hotkeys are announced by the panel straight away. Every other hotkey goes to the
        /// timetable control after the gong has finished playing.
        /// </summary>
        public async void ExecuteHotKey(HotKeysTypes hotkeyType)
        {
            if (hotkeyType == HotKeysTypes.AnnounceLeftSideDoors)
            {
                thirdRailsLiveEx1.AnnounceDoorLeft();
            }
            else if (hotkeyType == HotKeysTypes.AnnounceRightSideDoors)
            {
                thirdRailsLiveEx1.AnnounceDoorRight();
            }
            else
            {
                await thirdRailsLiveEx1.PlayGongBeforeTimetableAnnouncement();
                ebulaControl.ExecuteHotKey(hotkeyType);
            }
        }

        /// <summary>
        /// Drag state: lastLocation is the press point in the panel's client coordinates, and the
        /// panel covers the top of the form.
        /// </summary>
        bool mouseDown;
        private System.Drawing.Point lastLocation;
        private void Form1_MouseDown(object sender, MouseEventArgs e)
        {
            mouseDown = true;
            lastLocation = e.Location;
        }

        private void Form1_MouseMove(object sender, MouseEventArgs e)
        {
            if (mouseDown)
            {
                // Moves the form by how far the mouse has gone since the press. For example,
                // pressing at (20,10) and moving to (25,12) shifts the form by (5,2). Update
                // repaints at once, so the window does not lag during the drag.
                Location =
                    new System.Drawing.Point(Location.X - lastLocation.X + e.X,
                        Location.Y - lastLocation.Y + e.Y); Update();
            }
        }

        private void Form1_MouseUp(object sender, MouseEventArgs e)
        {
            mouseDown = false;
        }

        private void thirdRailsLiveEx1_OnClose(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Returns the text unchanged when the panel reports no guard language.
        /// </summary>
        private string ReplaceAbbreviations(string announcement)
        {
            var languageCode = thirdRailsLiveEx1.GetGuardLanguage();
            if (!string.IsNullOrEmpty(languageCode))
            {
                announcement = AbbreviationHelper.ReplaceAbbreviations(languageCode, announcement);
            }
            return announcement;
        }

        private void thirdRailsLiveEx1_OnToggleEbula(object sender, EventArgs e)
        {
            EbulaVisible = !_ebulaVisible;
        }

        private void thirdRailsLiveEx1_OnAnnouncement(object sender, AnnouncementEventArgs e)
        {
            // Any pending additional service announcement is dropped once the panel makes its own
            // announcement.
            ebulaControl.AdditionalServiceAnnouncement = string.Empty;
            // With no subscriber, nothing is forwarded and focus stays where it is.
            if (OnAnnouncement != null)
            {
                if (!string.IsNullOrEmpty(thirdRailsLiveEx1.GetGuardLanguage()))
                {
                    e.PublicAnnouncement = ReplaceAbbreviations(e.PublicAnnouncement);
                }

                OnAnnouncement(sender, e);

                if (AutoFocusTS)
                {
                    SetFocusToActiveSim();
                }
            }
        }

        private void ebulaControl_OnToggleTimeTable(object sender, EventArgs e)
        {
            SetFormHeight();
        }

        /// <summary>
        /// Full height is the panel's height plus whatever the timetable asks for; with the
        /// timetable hidden, only the panel is shown.
        /// </summary>
        private void SetFormHeight()
        {
            if (EbulaVisible)
            {
                Height = thirdRailsLiveEx1.Height + ebulaControl.GetRequestedHeight();
            }
            else
            {
                Height = thirdRailsLiveEx1.Height;
            }
        }

        private void ebulaControl_OnAnnouncement(object sender, AnnouncementEventArgs e)
        {
            // The HUD is refreshed only when someone listens to OnAnnouncement. If
            // AllowAnnouncementMessage is false, nothing is forwarded but the HUD still refreshes.
            // When muted, the event is still raised with empty public text and the announcement
            // timer still starts.
            if (OnAnnouncement != null)
            {
                if (ebulaControl.AllowAnnouncementMessage)
                {
                    if (thirdRailsLiveEx1.MuteTimetableAnnouncements)
                    {
                        e.PublicAnnouncement = string.Empty;
                    }
                    else
                    {
                        e.PublicAnnouncement = ReplaceAbbreviations(e.PublicAnnouncement);
                    }
                    OnAnnouncement(sender, e);
                    thirdRailsLiveEx1.StartAnnouncementTimer();
                    if (AutoFocusTS)
                    {
                        SetFocusToActiveSim();
                    }
                }
                SetHUDData();
            }
        }

        private void thirdRailsLiveEx1_OnSpeechSettingsChanged(object sender, SpeechSettingsEventArgs e)
        {
            if (OnSpeechSettingsChanged != null)
            {
                OnSpeechSettingsChanged(sender, e);
            }
        }

        /// <summary>
        /// Closes the HUD and reports the speech settings with Active set to false, so subscribers
        /// see speech switched off when the window closes.
        /// </summary>
        private void ThirdRailsLiveForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            thirdRailsLiveEx1.CloseHUD();
            thirdRailsLiveEx1.SpeechSettings.Active = false;
            if (OnSpeechSettingsChanged != null)
            {
                OnSpeechSettingsChanged(this, new SpeechSettingsEventArgs(thirdRailsLiveEx1.SpeechSettings));
            }
        }

        public void CancelSpeaking()
        {
            thirdRailsLiveEx1.CancelSpeaking();
        }

        private void ebulaControl_OnLiveTimetableSet(object sender, EventArgs e)
        {
            // Reading the drive type back from the timetable goes through the setter, which may
            // set a start time two minutes before the start departure.
            RealDriveType = ebulaControl.RealDriveType;
            var timetableRows = ebulaControl.GetTimeTable();
            // A null or empty timetable stops here. Otherwise the start becomes the first row's
            // departure minus one minute; because this runs after the setter, the one-minute value
            // replaces the two-minute one.
            if(timetableRows != null && timetableRows.Count > 0)
            {
                thirdRailsLiveEx1.AdhocDriveStartDateTime = ThirdRailsCore.Helpers.CommonUtils.GetDateTimeFromTime(timetableRows.First().Departure).AddMinutes(-1);
                if (OnJustInTimetableLoaded != null)
                {
                    OnJustInTimetableLoaded(this, new TimeTableInfoEventArgs() { TimeTableRows = timetableRows, RealDriveType = RealDriveType });
                }
                thirdRailsLiveEx1.InitializeJustInTimeLoadedTimetable(TimetableHelper.IsEmptyTimetable(timetableRows));
            }
        }

        /// <summary>
        /// The request is answered by filling in the event args, which the sender reads after the
        /// event returns.
        /// </summary>
        private void thirdRailsLiveEx1_OnTimeTableInfoRequest(object sender, TimeTableInfoEventArgs e)
        {
            e.TimeTableRows = ebulaControl.GetTimeTable();
            e.CurrentTimetableRow = ebulaControl.GetCurrentTimeTableRow();
        }

        /// <summary>
        /// When the announcement timer stops, any pending additional service announcement (any text
        /// other than the empty string) is sent once as a Service communication and then cleared.
        /// DoAfterAnnouncement runs whether or not one was sent.
        /// </summary>
        private void thirdRailsLiveEx1_OnAnnouncementTimerStopped(object sender, EventArgs e)
        {
            if (ebulaControl.AdditionalServiceAnnouncement != string.Empty)
            {
                if (OnAnnouncement != null)
                {
                    OnAnnouncement(this, new AnnouncementEventArgs(ebulaControl.AdditionalServiceAnnouncement, ThirdRails.Classes.CommunicationType.Service));
                }
                ebulaControl.AdditionalServiceAnnouncement = string.Empty;
            }
            ebulaControl.DoAfterAnnouncement();
        }

        private void thirdRailsLiveEx1_OnPrintReport(object sender, EventArgs e)
        {
            ebulaControl.PrintReport(Driver);
        }

        private void thirdRailsLiveEx1_OnRealTimeToggle(object sender, RealTimeToggleEventsArgs e)
        {
            if (OnRealTimeToggle != null)
            {
                OnRealTimeToggle(sender, e);
            }
        }

        public void Announce(string description)
        {
            thirdRailsLiveEx1.Announce(description);
        }

        public string GetServiceAnnouncementFileName()
        {
            return thirdRailsLiveEx1.GetBroadcastFilePath(BroadCastLookupDataType.ServiceAnnouncement);
        }

        public string GetGuardLanguage()
        {
            return thirdRailsLiveEx1.GetGuardLanguage();
        }

        /// <summary>
        /// The strip is placed over the simulator window before it shrinks to 15 by 40. It becomes
        /// invisible if the config panel is hidden, otherwise 20% opaque, and focus goes back to
        /// the simulator.
        /// </summary>
        private void Minimize()
        {
            SetPosition();
            Width = 15;
            Height = 40;
            double opacity = HideConfigPanel ? 0 : 0.2;
            Opacity = opacity;
            thirdRailsLiveEx1.SetMinimized();
            _maximized = false;
            SetFocusToActiveSim();
        }

        /// <summary>
        /// The width of 410 matches the client width set in InitializeComponent; the height follows
        /// the timetable's visibility.
        /// </summary>
        public void Maximize()
        {
            Width = 410;
            SetFormHeight();
            Opacity = 1;
            thirdRailsLiveEx1.SetMaximized();
            _maximized = true;
        }

        /// <summary>
        /// Switches between the strip and the full view, tracked by _maximized rather than by
        /// WindowState.
        /// </summary>
        public void ToggleWindowSize()
        {
            if (_maximized)
            {
                Minimize();
            }
            else
            {
                Maximize();
            }
        }

        /// <summary>
        /// Turning the HUD on always minimizes to the strip. Turning it off while the window is not
        /// minimized by the OS minimizes to the strip again and keeps the HUD on. Only when
        /// WindowState is Minimized, set by OnMinimize, does the window restore to the full view
        /// and to Normal.
        /// </summary>
        bool _hudActive;
        private void thirdRailsLiveEx1_OnToggleHUD(object sender, EventArgs e)
        {
            Opacity = 0.7;
            _hudActive = !_hudActive;
            if (_hudActive)
            {
                Minimize();
            }
            else
            {
                if(WindowState != FormWindowState.Minimized)
                {
                    Minimize();
                    _hudActive = true;
                }
                else
                {
                    Maximize();
                    WindowState = FormWindowState.Normal;
                }
            }
            SetHUDData();
        }

        /// <summary>
        /// Copies the timetable's current position, next stop, times, platform, timeliness, rows,
        /// announcement index and service name to the panel. This runs after a HUD toggle, after
        /// timetable announcements and when the announcement index moves.
        /// </summary>
        private void SetHUDData()
        {
            thirdRailsLiveEx1.SetHUDData(
                ebulaControl.Current, 
                ebulaControl.Next, 
                ebulaControl.ExpectedOrArrived, 
                ebulaControl.DepartingTime, 
                ebulaControl.Platform, 
                ebulaControl.Timeliness, 
                ebulaControl.GetTimeTable(), 
                ebulaControl.AnnouncementIndex,
                ebulaControl.GetServiceName());
        }

        /// <summary>
        /// Each of these handlers awaits the gong before asking the timetable control for its
        /// announcement, so the gong always plays first.
        /// </summary>
        private async void thirdRailsLiveEx1_OnApproach(object sender, EventArgs e)
        {
            await thirdRailsLiveEx1.PlayGongBeforeTimetableAnnouncement();
            ebulaControl.HandleAnnouncement(AnnouncementType.ApproachMinimal);
        }

        private async void thirdRailsLiveEx1_OnApproachWithCall(object sender, EventArgs e)
        {
            await thirdRailsLiveEx1.PlayGongBeforeTimetableAnnouncement();
            ebulaControl.HandleAnnouncement(AnnouncementType.Approach);
        }

        private async void thirdRailsLiveEx1_OnNextStop(object sender, EventArgs e)
        {
            await thirdRailsLiveEx1.PlayGongBeforeTimetableAnnouncement();
            ebulaControl.HandleAnnouncement(AnnouncementType.NextStop);
        }

        private async void thirdRailsLiveEx1_OnServiceCall(object sender, EventArgs e)
        {
            await thirdRailsLiveEx1.PlayGongBeforeTimetableAnnouncement();
            ebulaControl.AnnounceServiceCall();
        }

        private async void thirdRailsLiveEx1_OnCallingAt(object sender, EventArgs e)
        {
            await thirdRailsLiveEx1.PlayGongBeforeTimetableAnnouncement();
            ebulaControl.AnnounceCallingAt();
        }

        /// <summary>
        /// The event args are not passed on here, unlike the current-at and scheduled-departure
        /// handlers below, which forward e.Announcement.
        /// </summary>
        private async void thirdRailsLiveEx1_OnAnnounceArrivingAt(object sender, AnnouncementEventArgs e)
        {
            await thirdRailsLiveEx1.PlayGongBeforeTimetableAnnouncement();
            ebulaControl.AnnounceArrivingAt();
        }

        private async void thirdRailsLiveEx1_OnAnnounceCurrentAt(object sender, AnnouncementEventArgs e)
        {
            await thirdRailsLiveEx1.PlayGongBeforeTimetableAnnouncement();
            ebulaControl.AnnounceCurrentAt(e.Announcement);
        }

        private async void thirdRailsLiveEx1_OnAnnounceScheduledDeparture(object sender, AnnouncementEventArgs e)
        {
            await thirdRailsLiveEx1.PlayGongBeforeTimetableAnnouncement();
            ebulaControl.AnnounceScheduledDeparture(e.Announcement);
        }

        private void thirdRailsLiveEx1_OnEditBroadcastData(object sender, EventArgs e)
        {
            OnEditBroadcastData?.Invoke(sender, e);
        }

        /// <summary>
        /// This is OS-level minimizing, separate from the strip mode of Minimize; OnToggleHUD
        /// checks this state.
        /// </summary>
        private void thirdRailsLiveEx1_OnMinimize(object sender, EventArgs e)
        {
            WindowState = FormWindowState.Minimized;
        }

        public void SetSpeed(int speed, float elevation, int? minValue = null, int? maxValue = null, int? afbSpeed = null, bool isAWSAlarmActive = false, bool isAWSAlarmWarning = false)
        {
            thirdRailsLiveEx1.SetSpeed(speed, elevation, minValue, maxValue, afbSpeed, isAWSAlarmActive, isAWSAlarmWarning);
        }

        private void thirdRailsLiveEx1_OnFinishClicked(object sender, EventArgs e)
        {
            OnServiceFinished?.Invoke(sender, e);
        }

        private void ebulaControl_OnMovingCurrentAnnouncementIndex(object sender, EventArgs e)
        {
            SetHUDData();
        }

        /// <summary>
        /// The default spot is (0,100) on the screen. If the simulator window has a non-empty size,
        /// the form goes 100 pixels below that window's top-left corner instead.
        /// </summary>
        public void SetPosition()
        {
            var pt = new System.Drawing.Point(0, 100);
            var hwndObject = ProcessHelper.GetActiveWindowHwndObjectOfRunningSim();
            if (!hwndObject.Size.IsEmpty)
            {
                pt = new System.Drawing.Point(hwndObject.Location.X, hwndObject.Location.Y + 100);
            }
            Location = new System.Drawing.Point(pt.X, pt.Y);
        }

        private void thirdRailsLiveEx1_Load(object sender, EventArgs e)
        {
        }

        private void thirdRailsLiveEx1_OnVisibleClicked(object sender, EventArgs e)
        {
            Maximize();
        }
        private void thirdRailsLiveEx1_OnMoveStationBack(object sender, EventArgs e)
        {
            ebulaControl.MoveStationBack();
        }

        private void thirdRailsLiveEx1_OnMoveStationForward(object sender, EventArgs e)
        {
            ebulaControl.MoveStationForward();
        }

        private void thirdRailsLiveEx1_OnIgnoreSchedule(object sender, EventArgs e)
        {
            ebulaControl.ClearScheduleTimes();
        }

        internal void SetCurrentLocation(ThirdRailsCore.Classes.Location currentLocation)
        {
            thirdRailsLiveEx1.SetCurrentLocation(currentLocation);
        }

        private void thirdRailsLiveEx1_OnShowLiveBrowser(object sender, LiveBrowserEventArgs e)
        {
            OnShowLiveBrowser?.Invoke(this, e);
        }

        /// <summary>
        /// Ending a real-time drive switches to ad hoc, and the setter works out the start time
        /// again from the timetable's start departure.
        /// </summary>
        private void thirdRailsLiveEx1_OnRealTimeRealDriveEnd(object sender, EventArgs e)
        {
            RealDriveType = ThirdRailsCore.Enums.RealDriveType.Adhoc;
        }

        internal void SetWeatherEntryAvailability(bool available)
        {
            thirdRailsLiveEx1.SetWeatherEntryAvailability(available);
        }

        /// <summary>
        /// Passed straight on to the panel.
        /// </summary>
        internal void UpdateZeusState(BraneBex.Model.ZeusState zeusState)
        {
            thirdRailsLiveEx1.UpdateZeusState(zeusState);
        }
    }
}
