/*
 * Runs a live control panel for a simulator service. It keeps a displayed clock, sends guard
 * announcements, and opens a HUDForm whose events it re-raises as its own. The clock comes from
 * the simulator when IsScenarioFromTS is set. Otherwise it uses system time, UK time for RTT UK
 * real-time drives, or an adhoc start time advanced by elapsed system time. Pausing freezes the
 * clock and resuming re-anchors it. Each spoken announcement passes through parameter evaluation
 * and OnAnnouncement, then starts a progress-bar countdown that raises OnAnnouncementTimerStopped
 * when it runs out.
 */
using DevExpress.XtraBars;
using System.Threading.Tasks;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ThirdRails.Classes;
using ThirdRails.Forms;
using ThirdRails.Helpers;
using GarnoLor;
using GarnoLor.Classes;
using ThirdRailsCore.Classes;
using ThirdRailsCore.Enums;
using ThirdRailsCore.Helpers;
using BraneBex.Model;
using Control = System.Windows.Forms.Control;
using Point = System.Drawing.Point;
using System.Diagnostics;

namespace ThirdRails.Usercontrols
{
    public partial class ThirdRailsLiveEx : UserControl
    {
        /// <summary>
        /// System time captured whenever AdhocDriveStartDateTime is assigned; UpdateLabelTime
        /// measures elapsed time from this moment.
        /// </summary>
        private DateTime _adhocReferenceSystemDateTime;
        /// <summary>
        /// Simulated time at which the adhoc clock was anchored; while null, the non-real-time
        /// clock shows plain system time.
        /// </summary>
        private DateTime? _adhocDriveStartDateTime;
        /// <summary>
        /// Last time shown on lblTime; it stays frozen while paused and becomes the new anchor when
        /// driving starts or resumes.
        /// </summary>
        private DateTime _currentDateTime;
        private RealDriveType _realDriveType;
        /// <summary>
        /// While true, UpdateLabelTime leaves the clock untouched, except for the single refresh
        /// that _pauzedByStart allows.
        /// </summary>
        private bool _pauzed;
        private bool _isScenarioFromTS;
        private ServiceType _serviceType;
        private CommunicationForm communicationForm;
        private readonly string NOGUARDLANGUAGE = "No Guard";
        private CommunicationType _currentCommunicationType = CommunicationType.Service;
        /// <summary>
        /// Set by InitializeStart so that one UpdateLabelTime call still refreshes the clock
        /// although the service starts paused; that call clears it again.
        /// </summary>
        private bool _pauzedByStart;
        private TRMSettings _settings;
        private bool _startInitialized;
        /// <summary>
        /// Becomes true on the first successful Drive Now, and from then on keeps the weather story
        /// button hidden.
        /// </summary>
        private bool _hasDriven;
        /// <summary>
        /// True when the loaded timetable is not empty; one of the three conditions for offering
        /// the weather story entry.
        /// </summary>
        private bool _hasWeatherTimetable;
        /// <summary>
        /// Last availability passed to SetWeatherEntryAvailability, kept so later refreshes such as
        /// OnVisibleChanged can reapply it.
        /// </summary>
        private bool _weatherEntryAvailable;
        /// <summary>
        /// Forces CheckScheduleSettings to raise the ignore-schedule events even while the checkbox
        /// is disabled. It is set for empty timetables, and again when a HUD closes with the
        /// schedule already ignored.
        /// </summary>
        private bool _initialTimetableRowIsEmpty;

        private Dictionary<ParameterType, string> _alternativeParameterValue = new Dictionary<ParameterType, string>();
        public AnnouncementRepository LanguageRepository { get; set; } = new AnnouncementRepository(AnnouncementLanguage.AmericanEnglish);

        public event EventHandler<LiveBrowserEventArgs> OnShowLiveBrowser;
        public event EventHandler OnEditBroadcastData;
        public event EventHandler HoldWeatherRequested;
        public event EventHandler ResumeWeatherRequested;
        public event EventHandler OnFinishClicked;
        public event EventHandler OnTryResetAWS;
        public event EventHandler OnMinimize;
        public event EventHandler OnClose;
        public event EventHandler OnToggleEbula;
        public event EventHandler OnIgnoreSchedule;
        public event EventHandler OnPrintReport;
        public event RealTimeToggleEventHandler OnRealTimeToggle;
        public event EventHandler OnRealTimeRealDriveEnd;
        public event EventHandler OnToggleHUD;
        public event EventHandler OnVisibleClicked;
        public event AnnouncementEventHandler OnAnnouncement;
        public event SpeechSettingsEventHandler OnSpeechSettingsChanged;
        public event TimeTableInfoEventHandler OnTimeTableInfoRequest;
        public event EventHandler OnAnnouncementTimerStopped;
        public event EventHandler<ParamEventArgs> OnParameterEvaluate;
        public event EventHandler OnNextStop;
        public event EventHandler OnApproach;
        public event EventHandler OnApproachWithCall;
        public event EventHandler OnCallingAt;
        public event EventHandler OnServiceCall;
        public event EventHandler OnMoveStationBack;
        public event EventHandler OnMoveStationForward;
        public event AnnouncementEventHandler OnAnnounceCurrentAt;
        public event AnnouncementEventHandler OnAnnounceArrivingAt;
        public event AnnouncementEventHandler OnAnnounceScheduledDeparture;
        /// <summary>
        /// Voice for which the "Guard on service" announcement was last raised, so choosing the
        /// same voice again does not repeat it.
        /// </summary>
        private string _lastSelectedServiceGuard = string.Empty;


        /// <summary>
        /// The weather button stays hidden until SetWeatherEntryAvailability shows it. Its click
        /// handler re-checks the same three conditions, so a click arriving after driving has
        /// started raises nothing.
        /// </summary>
        public ThirdRailsLiveEx()
        {
            InitializeComponent();
            btnCreateWeatherStory.Visible = false;
            btnCreateWeatherStory.Click += (sender, e) =>
            {
                if (_weatherEntryAvailable && _hasWeatherTimetable && !_hasDriven)
                {
                    OnEditBroadcastData?.Invoke(this, new ServiceContextEventArgs(true));
                }
            };
        }

        protected override void Dispose(bool disposing)
        {
            // The HUD form is disposed whatever the disposing flag, and the field is cleared so
            // later calls through _hud find no form.
            if (_hud != null)
            {
                _hud.Dispose();
                _hud = null;
            }
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        public string ViewId { get; set; }

        public SpeechSettings SpeechSettings { get; set; }

        private void lblMenu_Click(object sender, EventArgs e)
        {
            popupMenu.ShowPopup(MousePosition);
        }

        private void CloseGSMR()
        {
            if (OnClose != null)
            {
                OnClose(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Every assignment, even null or an unchanged value, re-captures system time, so the adhoc
        /// clock restarts counting from that moment. Example: set to 08:00:00 while the system
        /// clock reads 14:00:00; at 14:05:30 UpdateLabelTime shows 08:05:30.
        /// </summary>
        public DateTime? AdhocDriveStartDateTime
        {
            get => _adhocDriveStartDateTime;
            set
            {
                _adhocDriveStartDateTime = value;
                _adhocReferenceSystemDateTime = DateTime.Now;
            }
        }

        public DateTime CurrentDateTime => _currentDateTime;

        /// <summary>
        /// Real-time drives cannot change or pause the clock: the time control is disabled, the
        /// timetable icon greyed and the pause button hidden, and only then is End Real-Time shown.
        /// Setting IsScenarioFromTS to true later disables the time control and hides pause
        /// regardless of this value.
        /// </summary>
        public RealDriveType RealDriveType
        {
            get => _realDriveType;
            set
            {
                _realDriveType = value;
                timeSettingControl1.Enabled = _realDriveType != RealDriveType.RealTime;//don't want changing the time while driving in realtime
                svgTimetable.ItemAppearance.Normal.FillColor = timeSettingControl1.Enabled ? Color.White : Color.Gray;
                btnPaused.Visible = _realDriveType != RealDriveType.RealTime;
                SetRealDriveButton();
            }
        }

        private void SetRealDriveButton()
        {
            btnRealDriveType.Visible = _realDriveType == RealDriveType.RealTime;
        }

        /// <summary>
        /// Reads three RailDriver controller values and uses them as hours, minutes and seconds on
        /// today's system date. Null is also returned when a read throws or when a value falls
        /// outside DateTime's ranges, because that constructor's exception is caught as well.
        /// </summary>
        private DateTime? GetTSScenarioTime()
        {
            try
            {
                //Get HUD time offset
                var tsHours = Convert.ToInt32(RailDriver.GetControllerValue(406));
                var tsMinutes = Convert.ToInt32(RailDriver.GetControllerValue(407));
                var tsSeconds = Convert.ToInt32(RailDriver.GetControllerValue(408));

                // The time is ignored and null is returned only when hours, minutes and seconds
                // are all zero.
                if (tsHours != 0 || tsMinutes != 0 || tsSeconds != 0)
                {
                    return new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, tsHours, tsMinutes, tsSeconds);
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine("Raildriver not connected" + ex.Message);
            }

            return null;
        }

        public void UpdateLabelTime(bool isRTTUKDrive)
        {
            //in case of opening HUD it might have been resumed, so we can update it again
            if (!_pauzed || _pauzedByStart)
            {
                _pauzedByStart = false;
                if (IsScenarioFromTS)
                {
                    // A null result leaves both lblTime and _currentDateTime at their previous
                    // values.
                    var tsTime = GetTSScenarioTime();
                    if (tsTime != null)
                    {
                        lblTime.Text = tsTime.Value.ToString("HH:mm:ss");
                        _currentDateTime = tsTime.Value;
                    }
                }
                else
                {
                    var newTime = DateTime.Now;
                    // In real-time mode the clock is system time, or UK time when isRTTUKDrive is
                    // set; AdhocDriveStartDateTime is ignored on this path.
                    if (RealDriveType == RealDriveType.RealTime)
                    {
                        if(isRTTUKDrive)
                        {
                            newTime = CommonUtils.GetCurrentUKTime();
                        }
                    }
                    else
                    {
                        // Adhoc time is the anchor plus the system time elapsed since it was set,
                        // so the clock runs at real speed from any chosen start.
                        if (AdhocDriveStartDateTime.HasValue)
                        {
                            var difference = newTime - _adhocReferenceSystemDateTime;
                            newTime = AdhocDriveStartDateTime.Value + difference;
                        }
                    }
                    _currentDateTime = newTime;
                    lblTime.Text = newTime.ToString("HH:mm:ss");
                }

                // The HUD receives the same formatted text, so both displays always match.
                if (_hud != null)
                {
                    _hud.UpdateLabelTime(lblTime.Text);
                };
            }
        }

        /// <summary>
        /// Distances reach the HUD only while it is open; values sent before SwitchToHud are
        /// dropped.
        /// </summary>
        internal void SetDistance(string roundedDistanceMiles, string roundedDistanceKm, float elevation)
        {
            if (_hud != null)
            {
                _hud.SetDistance(roundedDistanceMiles, roundedDistanceKm, elevation);
            }
        }

        /// <summary>
        /// A simulator scenario takes its time from the simulator, so the checkbox is hidden and
        /// the time control and pause button are disabled or hidden. Turning it off restores them
        /// according to RealDriveType.
        /// </summary>
        public bool IsScenarioFromTS
        {
            get => _isScenarioFromTS;
            set
            {
                _isScenarioFromTS = value;
                chkIgnoreSchedule.Visible = !value;
                if (value)
                {
                    timeSettingControl1.Enabled = false;
                    btnPaused.Visible = false;
                }
                else
                {
                    timeSettingControl1.Enabled = _realDriveType != RealDriveType.RealTime;
                    btnPaused.Visible = _realDriveType != RealDriveType.RealTime;
                }
            }
        }

        public ServiceType ServiceType
        {
            get => _serviceType;
            set
            {
                _serviceType = value;

                // Any value other than Passenger is shown as Freight. Reassigning the property, as
                // btnRealDriveType_Click does, recomputes the "(In Realtime)" suffix from the
                // current RealDriveType.
                lblServiceType.Text = _serviceType == ServiceType.Passenger ? "Passenger" : "Freight";
                if (RealDriveType == RealDriveType.RealTime)
                {
                    lblServiceType.Text += "(In Realtime)";
                }
                // Keeps an open HUD's service type in step with this control.
                if (_hud != null)
                {
                    _hud.ServiceType = _serviceType;
                }
            }
        }

        /// <summary>
        /// Lets subscribers rewrite the text through ParamEventArgs. The value read back is
        /// args.Announcement after every handler has run; with no subscriber the text passes
        /// through unchanged.
        /// </summary>
        private string EvaluateParameters(string announcement)
        {
            string result = announcement;
            if (OnParameterEvaluate != null)
            {
                ParamEventArgs args = new ParamEventArgs(announcement);
                OnParameterEvaluate(this, args);
                result = args.Announcement;
            }
            return result;
        }

        public void Announce(string announcement)
        {
            SendAnnouncement(announcement);
        }

        public bool MuteTimetableAnnouncements => serviceGuard1.MuteTimetableAnnouncements;

        private void SendAnnouncement(string announcement)
        {
            // Text starting with "#" is a sound file path. The rest of the string is played if
            // that file exists and otherwise ignored; either way no event is raised and no
            // countdown starts.
            if (announcement.StartsWith("#")) //play file
            {
                var filePath = announcement.Substring(1);
                if (File.Exists(filePath))
                {
                    PlaySoundFile(filePath);
                }
            }
            else
            {
                // Parameters are evaluated before the public text is built, so both forms carry
                // the substituted values.
                announcement = EvaluateParameters(announcement);

                if (OnAnnouncement != null)
                {
                    var eventArgs = new AnnouncementEventArgs(announcement, _currentCommunicationType);
                    string publicAnnouncement = string.Empty;
                    // The public text depends on _currentCommunicationType. NextStop prefixes the
                    // localized "Next Stop" label, so "Harbour Road" becomes that label, a colon
                    // and "Harbour Road". Service repeats the text unchanged, and Greet or any
                    // other type leaves it empty.
                    if (_currentCommunicationType != CommunicationType.Greet)
                    {
                        if (_currentCommunicationType == CommunicationType.NextStop)
                        {
                            publicAnnouncement = $"{LanguageRepository.GetLocalization("Next Stop")}: {announcement}";
                        }
                        else if (_currentCommunicationType == CommunicationType.Service)
                        {
                            publicAnnouncement = announcement;
                        }
                    }

                    //Add public or private words
                    eventArgs.PublicAnnouncement = publicAnnouncement;
                    OnAnnouncement(this, eventArgs);
                }
                // The countdown starts even when nobody subscribes to OnAnnouncement.
                StartTimer();
            }
        }

        /// <summary>
        /// Closing the form leads to _hud_FormClosed, which unhooks the events and clears _hud.
        /// </summary>
        internal void CloseHUD()
        {
            if (_hud != null)
            {
                _hud.Close();
            }
        }

        public void StartAnnouncementTimer()
        {
            StartTimer();
        }

        /// <summary>
        /// Stopping first restarts a running countdown from full, so back-to-back announcements
        /// reset it to 15 instead of continuing from where it was.
        /// </summary>
        private void StartTimer()
        {
            timer.Stop();
            progressBarControl.Visible = true;
            progressBarControl.Position = 15;
            timer.Start();
        }

        /// <summary>
        /// Any communication type not listed falls back to Chat.
        /// </summary>
        private BroadCastLookupDataType GetBroadCastLookupDataType()
        {
            BroadCastLookupDataType type = BroadCastLookupDataType.Chat;
            switch (_currentCommunicationType)
            {
                case CommunicationType.NextStop:
                    type = BroadCastLookupDataType.NextStopAnnouncement;
                    break;
                case CommunicationType.Service:
                    type = BroadCastLookupDataType.ServiceAnnouncement;
                    break;
                case CommunicationType.Greet:
                    type = BroadCastLookupDataType.Chat;
                    break;
            }
            return type;
        }

        /// <summary>
        /// Returns the raw language code, which can be the "No Guard" value.
        /// </summary>
        public string GetGuardLanguage()
        {
            return SpeechSettings.LanguageCode;
        }

        /// <summary>
        /// Only the service announcement file gets a per-language name, and only for a real guard
        /// language; "No Guard" or an empty code keeps the generic file. Example: LanguageCode "fr"
        /// turns "Serviceannouncements.txt" into "Serviceannouncements.fr.txt". The match is
        /// case-sensitive, so a generic name spelled differently is left unchanged.
        /// </summary>
        public string GetBroadcastFilePath(BroadCastLookupDataType lookupType)
        {
            //First just get generic filepath
            string resultingFilepath = FileHelper.GetThirdRailsBroadCastFileName(lookupType);

            if (lookupType == BroadCastLookupDataType.ServiceAnnouncement &&
                (!string.IsNullOrEmpty(SpeechSettings.LanguageCode) && SpeechSettings.LanguageCode != NOGUARDLANGUAGE))
            {
                resultingFilepath = resultingFilepath.Replace("Serviceannouncements.txt", $"Serviceannouncements.{SpeechSettings.LanguageCode}.txt");
            }

            return resultingFilepath;
        }

        /// <summary>
        /// The lookup type follows _currentCommunicationType, so the same call yields a different
        /// file while a HUD announcement temporarily changes that field.
        /// </summary>
        private string GetLookupFilePath(out BroadCastLookupDataType lookupType)
        {
            lookupType = GetBroadCastLookupDataType();
            return GetBroadcastFilePath(lookupType);
        }

        /// <summary>
        /// The initial lookupType is overwritten by GetLookupFilePath, so the file depends on the
        /// current communication type. A missing file is created with default lookup data before
        /// the path is returned; the creation call is told whether "No Guard" is selected.
        /// </summary>
        private string GetActiveServiceAnnouncementFilename()
        {
            var lookupType = BroadCastLookupDataType.ServiceAnnouncement;
            string filePath = GetLookupFilePath(out lookupType);

            if (!File.Exists(filePath))
            {
                FileHelper.CreateFileWithLookupData(filePath, lookupType, SpeechSettings.LanguageCode == NOGUARDLANGUAGE);
            }
            return filePath;
        }

        //Triggers when Dropdown is clicked, we reload file everytime
        private void cboAnnouncements_QueryPopUp(object sender, CancelEventArgs e)
        {
            // The cursor is restored in finally, so a failure while reading the file still leaves
            // the normal cursor.
            Cursor = Cursors.WaitCursor;
            try
            {
                var filename = GetActiveServiceAnnouncementFilename();
                var announcements = File.ReadAllLines(filename).ToList();

                // Lines are sorted with the default string comparer, and the combo's items are
                // replaced rather than appended to.
                announcements = announcements.OrderBy(announcement => announcement).ToList();
                ((sender as DevExpress.XtraEditors.ComboBoxEdit).Properties.Items).Clear();
                (sender as DevExpress.XtraEditors.ComboBoxEdit).Properties.Items.AddRange(announcements);
            }
            finally
            {
                Cursor = Cursors.Default;    
            }
        }

        /// <summary>
        /// Always reads the service announcement file, whatever _currentCommunicationType is. An
        /// empty file is created first, so ReadAllLines never meets a missing file.
        /// </summary>
        private List<string> GetServiceAnnouncements()
        {
            string filename = GetBroadcastFilePath(BroadCastLookupDataType.ServiceAnnouncement);
            if (!File.Exists(filename))
            {
                //Create the file
                FileHelper.SaveToFile(filename, new List<string>());
            }

            return File.ReadAllLines(filename).ToList();
        }


        /// <summary>
        /// Active is cleared on the shared SpeechSettings before the guard stops, so later checks
        /// of SpeechSettings.Active see the guard as off.
        /// </summary>
        internal void CancelSpeaking()
        {
            SpeechSettings.Active = false;
            serviceGuard1.CancelSpeaking();
        }

        /// <summary>
        /// Reads all service announcements grouped by category and inserts the new text at the top
        /// of its category, creating the category if absent. It then flattens the groups and
        /// rewrites the whole file. There is no duplicate check, so adding an existing text stores
        /// it twice. The target path comes from GetLookupFilePath and therefore from the current
        /// communication type.
        /// </summary>
        private void SaveNewServiceAnnouncement(string announcement, string category)
        {
            BroadCastLookupDataType lookupType = BroadCastLookupDataType.ServiceAnnouncement;

            var filename = GetLookupFilePath(out lookupType);

            Dictionary<string, List<string>> categorized = ServiceAnnouncementHelper.GetCategorizeAnnouncements(GetServiceAnnouncements()); // Category → List of announcements

            // Add or update the category
            if (!categorized.ContainsKey(category))
            {
                categorized[category] = new List<string>();
            }
            categorized[category].Insert(0, announcement);

            // Rebuild the file format
            List<string> linesToSave = ServiceAnnouncementHelper.FlattenToFileFormat(ServiceAnnouncementHelper.FlattenForTree(categorized));

            FileHelper.SaveToFile(filename, linesToSave);
        }

        /// <summary>
        /// Counts down one step per tick from the 15 set in StartTimer. With the timer's 1000 ms
        /// interval the bar empties in about 15 seconds; the timer then stops, the bar hides and
        /// OnAnnouncementTimerStopped is raised.
        /// </summary>
        private void timer_Tick(object sender, EventArgs e)
        {
            var val = progressBarControl.Position;
            val--;
            progressBarControl.Position = val;
            if (val >= 0)
            {
                progressBarControl.Position = val;
            }
            if (val == 0)
            {
                timer.Stop();
                progressBarControl.Visible = false;
                if (OnAnnouncementTimerStopped != null)
                {
                    OnAnnouncementTimerStopped(this, EventArgs.Empty);
                }
            }
        }

        private void simpleButton1_Click(object sender, EventArgs e)
        {

        }

        private void btnService_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void SetGuardIcon()
        {
            _ = SpeechSettings.Active;
        }

        private void UpdateGuardSpeechSettings()
        {
            // The guard control's settings are copied into SpeechSettings and LanguageRepository
            // only when someone listens to OnSpeechSettingsChanged.
            if (OnSpeechSettingsChanged != null)
            {
                SpeechSettings = serviceGuard1.SpeechSettings;
                SetGuardIcon();

                LanguageRepository.ActiveLanguage = SpeechSettings.Language;
                LanguageRepository.Configuration = SpeechSettings.Configuration;
                LanguageRepository.VoiceConfigurations = SpeechSettings.VoiceConfigurations;
                LanguageRepository.UseRandomConfiguration = SpeechSettings.UseRandomConfuration;
                OnSpeechSettingsChanged(this, new SpeechSettingsEventArgs(serviceGuard1.SpeechSettings));

                //Play Sound "Guard is present" only if other voice is selected and announced
                if (serviceGuard1.SpeechSettings.Voice != _lastSelectedServiceGuard && SpeechSettings.Active)
                {
                    // _lastSelectedServiceGuard is updated only when the announcement is actually
                    // raised, so without an OnAnnouncement subscriber a later change will try
                    // again.
                    if (OnAnnouncement != null)
                    {
                        var announcement = "Guard on service";
                        var eventArgs = new AnnouncementEventArgs(announcement, CommunicationType.Service);
                        eventArgs.PublicAnnouncement = LanguageRepository.GetLocalization("Guard is present on this service");
                        OnAnnouncement(this, eventArgs);
                        _lastSelectedServiceGuard = serviceGuard1.SpeechSettings.Voice;
                    }
                }

            }
            // These steps run even when nobody took the new settings: the flyout flag is cleared,
            // the gong option is re-checked and the HUD's announcement list is refreshed.
            FlyOutPanelGuardVisible = false;
            CheckGongAvailable(SpeechSettings.LanguageCode);
            UpdateHUDServiceAnnouncements();

        }

        /// <summary>
        /// Offers the automatic gong option only when a gong file exists for the given culture.
        /// </summary>
        private void CheckGongAvailable(string culture)
        {
            //Check if we have files:
            string foundFile = GetGongSoundFile(out string fileName, out string folder, culture);
            serviceGuard1.AllowAutoGongOption(!string.IsNullOrEmpty(foundFile));
        }

        /// <summary>
        /// Sends the current service announcement list, the guard's language and whether the guard
        /// is active to an open HUD.
        /// </summary>
        private void UpdateHUDServiceAnnouncements()
        {
            if (_hud != null)
            {
                _hud.UpdateServiceAnnouncements(GetServiceAnnouncements(), serviceGuard1.SpeechSettings.LanguageCode, serviceGuard1.IsActive);
            }
        }

        /// <summary>
        /// The form is created once and shown again on later clicks until its FormClosed disposes
        /// it and clears the field.
        /// </summary>
        private void btnChat_Click(object sender, EventArgs e)
        {
            if (communicationForm == null)
            {
                communicationForm = new CommunicationForm();
                communicationForm.TopMost = true;
            }
            communicationForm.Show();
            communicationForm.FormClosed += CommunicationForm_FormClosed;
        }

        private void CommunicationForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (communicationForm != null)
            {
                communicationForm.Dispose();
                communicationForm = null;
            }
        }

        /// <summary>
        /// Asks a subscriber for timetable rows, and the first row's Departure becomes the default
        /// departure. The caller's departuretime is used only when rows were supplied. With no
        /// subscriber or no rows both values stay empty; the time control is initialized from
        /// _currentDateTime either way.
        /// </summary>
        public void UpdateClockSettings(string departuretime = null)
        {
            TimeTableInfoEventArgs args = new TimeTableInfoEventArgs();
            if (OnTimeTableInfoRequest != null)
            {
                OnTimeTableInfoRequest.Invoke(this, args);
            }
            string departureTimeStart = string.Empty;
            string departureTime = string.Empty;
            if (args.TimeTableRows != null)
            {
                departureTime = args.TimeTableRows.Count>0 ? args.TimeTableRows.First().Departure : string.Empty;

                if (!string.IsNullOrEmpty(departuretime))
                {
                    departureTimeStart = departuretime;
                }
            }
           timeSettingControl1.Initialize(_currentDateTime, departureTime, departureTimeStart);
        }

        /// <summary>
        /// Re-anchors the adhoc clock to newTime and shows it at once. _currentDateTime is written
        /// only while paused, because while running the next UpdateLabelTime derives it from the
        /// new anchor.
        /// </summary>
        private void SetNewTime(DateTime newTime)
        {
            AdhocDriveStartDateTime = newTime;
            lblTime.Text = newTime.ToString("HH:mm:ss");
            if (_pauzed)
            {
                _currentDateTime = newTime;
            }
        }

        /// <summary>
        /// A manually chosen time ends real-time driving, so listeners are told DrivingInRealTime
        /// is false.
        /// </summary>
        private void DoOnSetNewTime(DateTime newTime)
        {
            SetNewTime(newTime);

            if (OnRealTimeToggle != null)
            {
                OnRealTimeToggle(this, new RealTimeToggleEventsArgs() {DrivingInRealTime = false});
            }
        }

        private void timeSettingControl1_OnTimeSet(object sender, EventArgs e)
        {
            DateTime newTime = timeSettingControl1.GetSelectedTime();
            DoOnSetNewTime(newTime);
        }

        /// <summary>
        /// Anchors the adhoc clock to the current system time and reports real-time driving to
        /// listeners.
        /// </summary>
        private void timeSettingControl1_OnRealtimeSet(object sender, EventArgs e)
        {    
            SetNewTime(DateTime.Now);

            if (OnRealTimeToggle != null)
            {
                OnRealTimeToggle(this, new RealTimeToggleEventsArgs() { DrivingInRealTime = true });
            }
        }

        private void btnRideReport_Click(object sender, EventArgs e)
        {

        }

        private void ThirdRailsLiveEx_Load(object sender, EventArgs e)
        {
            // Skipped in design mode, so the forms designer neither raises OnTimeTableInfoRequest
            // nor reads settings.
            if(!this.DesignMode)
            {
                UpdateClockSettings(null);
                var (volume, config) = ReadGuardVolume();
                serviceGuard1.Init(volume, config);
            }
        }

        /// <summary>
        /// Creates _settings on first use. WriteGuardLastUsedValues uses the same instance and
        /// relies on this having run first, as Load ensures.
        /// </summary>
        private (int volume, int? config) ReadGuardVolume()
        {
            if (_settings == null)
            {
                _settings = new TRMSettings();
            }
            return (volume: _settings.GuardVolume, config: _settings.GuardConfig);
        }

        /// <summary>
        /// The weather story button shows only while the entry is available, the timetable is not
        /// empty and no drive has started; the HUD gets the raw availability.
        /// </summary>
        internal void SetWeatherEntryAvailability(bool available)
        {
            _weatherEntryAvailable = available;
            btnCreateWeatherStory.Visible = available && _hasWeatherTimetable && !_hasDriven;
            _hud?.SetWeatherEntryAvailability(available);
        }

        public void InitializeStart(bool isEmptyTimetable = false)
        {
            // The weather flags are refreshed on every call, but pausing and locking the checkbox
            // happen only on the first call.
            _hasWeatherTimetable = !isEmptyTimetable;
            SetWeatherEntryAvailability(_weatherEntryAvailable);

            if (!_startInitialized)
            {
                _startInitialized = true;
                //it would be usefull to have it "on", so i can hit start and there is no instant movement in HUD nor to pushing buttons. Start is the first action.
                if (RealDriveType != RealDriveType.RealTime)
                {
                    // lblPaused becomes visible with empty text, so the start-pause shows no
                    // "PAUSED" label; Drive Now restores the text.
                    lblPaused.Text = string.Empty;
                    lblPaused.Visible = true;
                    _pauzed = true;
                    _pauzedByStart = true;
                }

                //if its driven with this it means that the scenario contains an empty record
                if (isEmptyTimetable)
                {
                    _initialTimetableRowIsEmpty = true;
                    chkIgnoreSchedule.Checked = true;
                    chkIgnoreSchedule.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Because the method is async void, callers such as SendAnnouncement continue at once and
        /// do not wait for playback.
        /// </summary>
        public async void PlaySoundFile(string filePath)
        {
            PellaNix.Classes.TRSoundPlayer trsp = new PellaNix.Classes.TRSoundPlayer();
            await trsp.PlaySoundAsync(filePath);
        }

        /// <summary>
        /// Maps "No Guard" to an empty culture, so the generic "Gong" file is used.
        /// </summary>
        private string GetActiveCulture()
        {
            return SpeechSettings.LanguageCode == NOGUARDLANGUAGE ? string.Empty : SpeechSettings.LanguageCode;
        }
        /// <summary>
        /// Errors are shown only when showError is true. The HUD's gong handler asks for them;
        /// PlayGongBeforeTimetableAnnouncement does not.
        /// </summary>
        public async Task PlayGong(bool showError=false)
        {
            string error = await PlayGongAndWait(GetActiveCulture());
            if (!string.IsNullOrEmpty(error) & showError)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show($"Could not play Gong!\r\n\r\nError:{error}", "ThirdRails",
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Searches the gong folder for a file named "Gong", or "Gong." plus the culture, so
        /// culture "fr" searches for "Gong.fr". The name and folder are handed back for the
        /// caller's error text.
        /// </summary>
        private string GetGongSoundFile(out string fileName, out string folder, string culture = "")
        {
            folder = FileHelper.GetThirdrailsSoundGongPath();
            fileName = "Gong";
            if (!string.IsNullOrEmpty(culture))
            {
                fileName = "Gong." + culture;
            }
            return FileHelper.FindFileByName(fileName, folder);
        }

        /// <summary>
        /// Returns an empty string on success. Otherwise it returns a message naming the file that
        /// failed to play, or the expected file name and folder when none was found.
        /// </summary>
        public async Task<string> PlayGongAndWait(string culture = "")
        {
            string error = string.Empty;

            //Check if we have files:
            string foundFile = GetGongSoundFile(out string fileName, out string folder,culture);

            //Check if language recorded file is found
            if (!string.IsNullOrEmpty(foundFile))
            {
                bool played = await (new PellaNix.Classes.TRSoundPlayer()).PlaySoundAsync(foundFile);
                if (!played)
                {
                    error = $"Could not play the file {foundFile}";
                }
            }
            else
            {
                error = $"No file found for Gong, should be a soundfile (mp3, wav, *) with name {fileName}\r\n\r\nCreate sound file f.e. {fileName}.mp3 in folder:{folder}";
            }
            return error;
        }
        /// <summary>
        /// Plays only when the guard control allows it and a file exists for the active culture;
        /// checking first means a missing file produces no error.
        /// </summary>
        public async Task PlayGongBeforeTimetableAnnouncement()
        {
            if (serviceGuard1.CanPlayGongBeforeTimetableAnnouncement())
            {
                //Check if we have files:
                string foundFile = GetGongSoundFile(out string fileName, out string folder, GetActiveCulture());
                if (!string.IsNullOrEmpty(foundFile))
                {
                    await PlayGong();
                }
            }
        }

        private async void btnGong_Click(object sender, EventArgs e)
        {
            await PlayGong(true);
        }

        private void btnOpenServiceAnnouncements_Click(object sender, EventArgs e)
        {
        }

        public bool FlyOutPanelGuardVisible { get; set; }

        public bool ExitMenuPoppedUp { get; set; }

        private void flyoutPanel1_Shown(object sender, DevExpress.Utils.FlyoutPanelEventArgs e)
        {
            FlyOutPanelGuardVisible = true;
        }

        /// <summary>
        /// Every announcement raised here is tagged NextStop, whatever _currentCommunicationType
        /// is.
        /// </summary>
        private void DoOnAnnouncement(string announcement, string publicAnnouncement)
        {
            if (OnAnnouncement != null)
            {
                AnnouncementEventArgs args = new AnnouncementEventArgs(announcement, CommunicationType.NextStop);
                args.PublicAnnouncement = publicAnnouncement; //for audit purpose
                OnAnnouncement(this, args);
            }
        }

        /// <summary>
        /// The English key goes out as the announcement and its localized text as the public
        /// announcement.
        /// </summary>
        private void HandleAnnouncement(string dictionaryKey)
        {
            string localizedString = LanguageRepository.GetLocalization(dictionaryKey);
            string announcement = dictionaryKey;

            DoOnAnnouncement(announcement, localizedString);
        }

        public void AnnounceDoorLeft()
        {
            HandleAnnouncement("The platform is on the left-hand side in driving direction");
        }

        public void AnnounceDoorRight()
        {
            HandleAnnouncement("The platform is on the right-hand side in driving direction");
        }

        private void btnDoorLeft_Click(object sender, EventArgs e)
        {
            AnnounceDoorLeft();
        }

        private void btnDoorRight_Click(object sender, EventArgs e)
        {
            AnnounceDoorRight();
        }

        /// <summary>
        /// Saves the volume and configuration Id only when one of them differs from the stored
        /// values; a null Configuration is stored as a null GuardConfig. It requires _settings to
        /// exist, which ReadGuardVolume ensures at Load.
        /// </summary>
        private void WriteGuardLastUsedValues()
        {
            bool writeSettings = false;
            if (serviceGuard1.SpeechSettings.Volume != _settings.GuardVolume)
            {
                _settings.GuardVolume = serviceGuard1.SpeechSettings.Volume;
                writeSettings = true;
            }
            int? config = null;
            if (serviceGuard1.SpeechSettings.Configuration != null)
            {
                config = serviceGuard1.SpeechSettings.Configuration.Id;
            }
            if (_settings.GuardConfig != config)
            {
                _settings.GuardConfig = config;
                writeSettings = true;
            }
            if (writeSettings)
            {
                _settings.WriteSettings();
            }
        }

        private void chkIgnoreSchedule_CheckedChanged(object sender, EventArgs e)
        {
            // Only the caption changes here; the schedule is acted on in CheckScheduleSettings
            // when driving starts.
            btnHUD.Text = chkIgnoreSchedule.Checked ? "Drive Now (Only Announcements)" : "Drive Now";
        }

        /// <summary>
        /// Resets the schedule state for a newly loaded timetable. Clearing IsScenarioFromTS
        /// restores the time and pause controls, ResetIgnoreSchedule unlocks the checkbox, and an
        /// empty timetable then checks and locks it again. ResetIgnoreSchedule must run before that
        /// locking, or it would undo it.
        /// </summary>
        public void InitializeJustInTimeLoadedTimetable(bool isEmptyTimetable)
        {
            _hasWeatherTimetable = !isEmptyTimetable;
            SetWeatherEntryAvailability(_weatherEntryAvailable);
            chkIgnoreSchedule.Visible = true;
            IsScenarioFromTS = false;
            ResetIgnoreSchedule();
            _initialTimetableRowIsEmpty = false;
            if (isEmptyTimetable)
            {
                chkIgnoreSchedule.Checked = true;
                chkIgnoreSchedule.Enabled = false;
                _initialTimetableRowIsEmpty = true;
            }
        }

        /// <summary>
        /// Also tells an open HUD to show the timetable again.
        /// </summary>
        public void ResetIgnoreSchedule()
        {
            chkIgnoreSchedule.Enabled = true;
            chkIgnoreSchedule.Checked = false;

            if (_hud != null)
            {
                _hud.SetHUDVisibleIgnoredTimetable(false);
            }
        }

        /// <summary>
        /// Simulator scenarios never ignore the schedule. Otherwise the events fire when the user
        /// checked the still-enabled box, or when _initialTimetableRowIsEmpty forces them.
        /// Afterwards the box is disabled and the flag cleared, so a second call does nothing until
        /// _hud_FormClosed sets the flag again.
        /// </summary>
        private void CheckScheduleSettings()
        {
            if (IsScenarioFromTS)
            {
                return;
            }
            //Should not be a problem, the empty timetable will not need this to be true.
            if ((chkIgnoreSchedule.Checked && chkIgnoreSchedule.Enabled) || _initialTimetableRowIsEmpty)
            {
                OnIgnoreSchedule?.Invoke(this, EventArgs.Empty);
                OnRealTimeToggle?.Invoke(this, new RealTimeToggleEventsArgs() { DrivingInRealTime = false });

                chkIgnoreSchedule.Enabled = false;

                if (_hud != null)
                {
                    _hud.SetHUDVisibleIgnoredTimetable(true);
                }

                _initialTimetableRowIsEmpty = false;
            }
        }

        private void simpleButton1_Click_1(object sender, EventArgs e)
        {
            // Drive Now proceeds only while a simulator process runs or a debugger is attached.
            if (ProcessHelper.AnySimIsRunning() || Debugger.IsAttached)
            {
                btnRealDriveType.Visible = false;
                lblPaused.Text = "PAUSED";
                btnPaused.Enabled = true;
                btnPaused.ImageOptions.Image = this.imageCollection1.Images[2];
                lblPaused.Visible = false;
                _pauzed = false;

                // The adhoc clock is re-anchored at the displayed time, so the clock continues
                // from it instead of jumping.
                AdhocDriveStartDateTime = this._currentDateTime;

                // SwitchToHud comes before CheckScheduleSettings so that _hud exists when it is
                // told the timetable is ignored.
                SwitchToHud();

                CheckScheduleSettings();

                btnHUD.Text = "Resume Drive";

                WriteGuardLastUsedValues();

                // From the first drive on, the weather story button stays hidden.
                _hasDriven = true;
                SetWeatherEntryAvailability(_weatherEntryAvailable);
            }
            else
            {
                DevExpress.XtraEditors.XtraMessageBox.Show($"Please start TS or TSW first before driving!", "ThirdRails", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

       

        /// <summary>
        /// The HUD form, created lazily by SwitchToHud and set to null when it closes.
        /// </summary>
        private HUDForm _hud;

        /// <summary>
        /// Creates and wires the HUD only when none exists. Every call refreshes service type,
        /// weather availability and announcements, shows the form and raises OnToggleHUD. A stored
        /// window location is applied only to a new form; without one it is placed top right.
        /// </summary>
        private void SwitchToHud()
        {
            bool alreadyInitialized = true;
            if (_hud == null)
            {
                alreadyInitialized = false;
                _hud = new HUDForm(false);
                HookHUDEvents();
                _hud.TopMost = true;
                _hud.ViewId = this.ViewId;
                _hud.Clear();
            }
            _hud.ServiceType = this.ServiceType;
            _hud.SetWeatherEntryAvailability(_weatherEntryAvailable);
            _hud.UpdateServiceAnnouncements(GetServiceAnnouncements(), serviceGuard1.SpeechSettings.LanguageCode, serviceGuard1.IsActive);            
            _hud.Show();
            if (!alreadyInitialized)
            {
                HUDPosition position = HUDPosition.TopRight;
                if (WindowPlacementStore.RestoreLocation(_hud))
                {
                    position = HUDPosition.Free;
                }
                _hud.SetPosition(position, false);
            }
            ToggleHUD();
        }

        /// <summary>
        /// Must mirror HookHUDEvents one for one; it runs from _hud_FormClosed before the reference
        /// is dropped.
        /// </summary>
        private void UnHookHUDEvents()
        {
            _hud.FormClosed -= _hud_FormClosed;
            _hud.OnGong -= _hud_OnGong;
            _hud.OnServiceCall -= _hud_OnServiceCall;
            _hud.OnNextStop -= _hud_OnNextStop;
            _hud.OnApproach -= _hud_OnApproach;
            _hud.OnApproachWithCall -= _hud_OnApproachWithCall;
            _hud.OnCallingAt -= _hud_OnCallingAt;
            _hud.OnDoorExitLeft -= _hud_OnDoorExitLeft;
            _hud.OnDoorExitRight -= _hud_OnDoorExitRight;
            _hud.OnServiceAnnouncement -= _hud_OnServiceAnnouncement;
            _hud.OnServiceAnnouncementAdded -= _hud_OnServiceAnnouncementAdded;
            _hud.OnAnnounceArrivingAt -= _hud_OnAnnounceArrivingAt;
            _hud.OnAnnounceCurrentAt -= _hud_OnAnnounceCurrentAt;
            _hud.OnAnnounceScheduledDeparture -= _hud_OnAnnounceScheduledDeparture;
            _hud.OnGSMR -= _hud_OnGSMR;
            _hud.OnEditBroadcastData -= _hud_OnEditBroadcastData;
            _hud.HoldWeatherRequested -= _hud_HoldWeatherRequested;
            _hud.ResumeWeatherRequested -= _hud_ResumeWeatherRequested;
            _hud.OnFinishServiceClicked -= _hud_OnFinishClick;
            _hud.OnShowLiveBrowser -= _hud_OnShowLiveBrowser;
            _hud.OnMoveStationBack -= _hud_OnMoveStationBack;
            _hud.OnMoveStationForward -= _hud_OnMoveStationForward;
            _hud.OnSetTimeToCurrentDeparture -= _hud_OnSetTimeToCurrentDeparture;
            _hud.OnTryResetAWS -= _hud_OnTryResetAWS;
        }

        private void HookHUDEvents()
        {
            _hud.FormClosed += _hud_FormClosed;
            _hud.OnGong += _hud_OnGong;
            _hud.OnServiceCall += _hud_OnServiceCall;
            _hud.OnNextStop += _hud_OnNextStop;
            _hud.OnApproach += _hud_OnApproach;
            _hud.OnApproachWithCall += _hud_OnApproachWithCall;
            _hud.OnCallingAt += _hud_OnCallingAt;
            _hud.OnDoorExitLeft += _hud_OnDoorExitLeft;
            _hud.OnDoorExitRight += _hud_OnDoorExitRight;
            _hud.OnServiceAnnouncement += _hud_OnServiceAnnouncement;
            _hud.OnServiceAnnouncementAdded += _hud_OnServiceAnnouncementAdded;
            _hud.OnAnnounceArrivingAt += _hud_OnAnnounceArrivingAt;
            _hud.OnAnnounceCurrentAt += _hud_OnAnnounceCurrentAt;
            _hud.OnAnnounceScheduledDeparture += _hud_OnAnnounceScheduledDeparture;
            _hud.OnGSMR += _hud_OnGSMR;
            _hud.OnEditBroadcastData += _hud_OnEditBroadcastData;
            _hud.HoldWeatherRequested += _hud_HoldWeatherRequested;
            _hud.ResumeWeatherRequested += _hud_ResumeWeatherRequested;
            _hud.OnFinishServiceClicked += _hud_OnFinishClick;
            _hud.OnShowLiveBrowser += _hud_OnShowLiveBrowser;
            _hud.OnMoveStationBack += _hud_OnMoveStationBack;
            _hud.OnMoveStationForward += _hud_OnMoveStationForward;
            _hud.OnSetTimeToCurrentDeparture += _hud_OnSetTimeToCurrentDeparture;
            _hud.OnTryResetAWS += _hud_OnTryResetAWS;
        }

        private void _hud_OnTryResetAWS(object sender, EventArgs e)
        {
            OnTryResetAWS?.Invoke(sender, e);
        }

        private void _hud_OnSetTimeToCurrentDeparture(object sender, EventArgs e)
        {
            // Delegates to the time control; no event is raised from here.
            timeSettingControl1.TriggerDepartureTimeSet();
        }

        private void _hud_OnMoveStationForward(object sender, EventArgs e)
        {
            OnMoveStationForward?.Invoke(sender, e);
        }

        private void _hud_OnMoveStationBack(object sender, EventArgs e)
        {
            OnMoveStationBack?.Invoke(sender, e);
        }

        private void _hud_OnShowLiveBrowser(object sender, LiveBrowserEventArgs e)
        {
            DoShowLiveBrowser(e.LiveBrowserPresetPage);
        }

        /// <summary>
        /// Wired both to btnFinish.Click and to the HUD's finish event, so either path removes the
        /// button before OnFinishClicked is raised.
        /// </summary>
        private void _hud_OnFinishClick(object sender, EventArgs e)
        {
            this.Controls.Remove(btnFinish);
            OnFinishClicked?.Invoke(sender, e);
        }

        private void _hud_OnAnnounceScheduledDeparture(object sender, AnnouncementEventArgs e)
        {
            OnAnnounceScheduledDeparture?.Invoke(sender, e);
        }

        private void _hud_OnAnnounceCurrentAt(object sender, AnnouncementEventArgs e)
        {
            OnAnnounceCurrentAt?.Invoke(sender, e);
        }

        private void _hud_OnAnnounceArrivingAt(object sender, AnnouncementEventArgs e)
        {
            OnAnnounceArrivingAt?.Invoke(sender, e);
        }

        private void _hud_OnServiceAnnouncementAdded(object sender, AnnouncementEventArgs e)
        {
            // Announcements added in the HUD are stored under their category in the announcement
            // file.
            SaveNewServiceAnnouncement(e.Announcement, e.Category);
        }

        private void _hud_OnGSMR(object sender, EventArgs e)
        {
            // Acts only when this control's direct parent is a ThirdRailsLiveForm.
            var frm = this.Parent as ThirdRailsLiveForm;
            frm?.ToggleWindowSize();
        }

        private void _hud_OnServiceAnnouncement(object sender, AnnouncementEventArgs e)
        {
            // The communication type is switched for this call only, so SendAnnouncement builds
            // the public text for the HUD's type; it is then set back to Service. The text passes
            // through WordFilter first.
            _currentCommunicationType = e.CommunicationType;
            string content = ThirdRailsCore.Classes.WordFilter.FilterWords(e.Announcement);
            SendAnnouncement(content);
            _currentCommunicationType = CommunicationType.Service;
        }

        private void AddToCachedAnnouncements(string announcement)
        {
            if (string.IsNullOrEmpty(announcement))
            {
                return;
            }
        }

        private void _hud_OnDoorExitRight(object sender, EventArgs e)
        {
            AnnounceDoorRight();
        }

        private void _hud_OnDoorExitLeft(object sender, EventArgs e)
        {
            AnnounceDoorLeft();
        }

        private void _hud_OnCallingAt(object sender, EventArgs e)
        {
            if (OnCallingAt != null)
            {
                OnCallingAt(this, e);
            }
        }

        private void _hud_OnApproachWithCall(object sender, EventArgs e)
        {
            if (OnApproachWithCall != null)
            {
                OnApproachWithCall(this, e);
            }
        }

        private void _hud_OnApproach(object sender, EventArgs e)
        {
            if (OnApproach != null)
            {
                OnApproach(this, e);
            }
        }

        private void _hud_OnNextStop(object sender, EventArgs e)
        {
            if (OnNextStop != null)
            {
                OnNextStop(this, e);
            }
        }

        private void _hud_OnServiceCall(object sender, EventArgs e)
        {
            if (OnServiceCall != null)
            {
                OnServiceCall(this, e);
            }
        }

        public void SetMinimized()
        {
            // The narrow btnHideRight strip lets the user bring the panel back after minimizing.
            btnHideRight.Visible = true;
        }

        public void SetMaximized()
        {
            btnHideRight.Visible = false;
        }

        /// <summary>
        /// Because the handler is async void, gong errors surface in a message box rather than to
        /// the HUD.
        /// </summary>
        private async void _hud_OnGong(object sender, EventArgs e)
        {
            await PlayGong(true);
        }

        private void ToggleHUD()
        {
            if (OnToggleHUD != null)
            {
                OnToggleHUD(this, EventArgs.Empty);
            }
        }

        private void _hud_FormClosed(object sender, FormClosedEventArgs e)
        {
            UnHookHUDEvents();
            // Dropping the reference makes the next SwitchToHud build a new form and restore its
            // position.
            _hud = null;
            //needed this for our agreement not to click start ignoretimetable otherwise the first announcements and records in a drive will not be played/written:
            // we could have only made the checkbox visible again at this FormClosed event (and setting it to false), but if we drive with ignoring the timetable, and resume say 20 minutes into driving, 
            // the record would not be written, the timetable will be read only. (which might be confusing); So the option should never be avail again after it has been disabled.
            if (chkIgnoreSchedule.Checked && !chkIgnoreSchedule.Enabled)
            {
                _initialTimetableRowIsEmpty = true;
            }
            // OnToggleHUD fires both when the HUD opens and when it closes.
            ToggleHUD();
        }

        private void _hud_HoldWeatherRequested(object sender, EventArgs e)
        {
            HoldWeatherRequested?.Invoke(sender, e);
        }

        private void _hud_ResumeWeatherRequested(object sender, EventArgs e)
        {
            ResumeWeatherRequested?.Invoke(sender, e);
        }

        private void _hud_OnEditBroadcastData(object sender, EventArgs e)
        {
            OnEditBroadcastData?.Invoke(sender, e);
        }

        /// <summary>
        /// Arrival details take precedence over next-stop details. When both are empty, the HUD
        /// shows only the refreshed timetable after Clear. The clock settings are updated even when
        /// no HUD is open.
        /// </summary>
        public void SetHUDData(string arrive, string next, string expectedOrArived, string departureTime, string platform, string timeliness, List<TimeTableRow> timetable, int announcementIndex, string serviceName)
        {
            if (_hud != null)
            {
                _hud.RealDriveType = _realDriveType;
                _hud.Clear();
                if (!string.IsNullOrEmpty(arrive))
                {
                    _hud.Arrive(arrive, expectedOrArived, departureTime, platform, timeliness);
                }
                else if (!string.IsNullOrEmpty(next))
                {
                    _hud.Next(next, expectedOrArived, platform);
                }
                _hud.UpdateTimetable(timetable, announcementIndex, serviceName, GetServiceAnnouncements(), serviceGuard1.IsActive, serviceGuard1.SpeechSettings.LanguageCode);
               
            }

            UpdateClockSettings(departureTime);
        }

        private void btnClose_ItemClick(object sender, ItemClickEventArgs e)
        {
            CloseGSMR();
        }

        private void btnSwitchToHUD_ItemClick(object sender, ItemClickEventArgs e)
        {
            SwitchToHud();
        }

        private void btnBroadCastData_ItemClick(object sender, ItemClickEventArgs e)
        {
            OnEditBroadcastData?.Invoke(sender, e);
        }


        private void lblClose_Click(object sender, EventArgs e)
        {
            // Opening this menu sets ExitMenuPoppedUp, and closing it clears the flag.
            popupMenuExit.ShowPopup(MousePosition);
        }

        private void btnMinimize_ItemClick(object sender, ItemClickEventArgs e)
        {
            Minimize();
        }

        private void Minimize()
        {
            OnMinimize?.Invoke(this, EventArgs.Empty);
        }

        private void lblMinimize_Click(object sender, EventArgs e)
        {
            Minimize();
        }

        private void btnPauzed_Click_2(object sender, EventArgs e)
        {
            // Resuming re-anchors the adhoc clock at the frozen time so it continues without a
            // jump. The icons come from imageCollection1: index 2, the pause image, while running,
            // and index 3, the play image, while paused.
            _pauzed = !_pauzed;
            if (!_pauzed)
            {
                AdhocDriveStartDateTime = _currentDateTime;
                btnPaused.ImageOptions.Image = this.imageCollection1.Images[2];
                lblPaused.Visible = false;
            }
            else
            {
                btnPaused.ImageOptions.Image = this.imageCollection1.Images[3];
                lblPaused.Visible = true;
            }
        }

        private void btnPrintReport_ItemClick(object sender, ItemClickEventArgs e)
        {
            OnPrintReport?.Invoke(this, EventArgs.Empty);
        }

        private void btnEditServiceAnnouncements_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Edits the file for the current communication type, created first if missing; the
            // dialog blocks until it is closed.
            using (ServiceAnnouncementsForm frm = new ServiceAnnouncementsForm(GetActiveServiceAnnouncementFilename()))
            {
                frm.TopMost = true;
                frm.ShowDialog();
            }
        }

        public void SetSpeed(int speed, float elevation, int? minValue = null, int? maxValue = null, int? afbSpeed = null, bool awsActive = false, bool shouldAlert = false)
        {
            // Speed data reaches the HUD only while it is open.
            if (_hud != null)
            {
                _hud.SetSpeed(speed, elevation, minValue, maxValue, afbSpeed, awsActive, shouldAlert);
            }
        }

        private void btnFinishService_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Unlike btnFinish, this menu item leaves the finish button in place.
            OnFinishClicked?.Invoke(sender, e);
        }

        private void popupMenuExit_Popup(object sender, EventArgs e)
        {
            ExitMenuPoppedUp = true;
        }

        private void popupMenuExit_CloseUp(object sender, EventArgs e)
        {
            ExitMenuPoppedUp = false;
        }

        private void serviceGuard1_OnSpeechSettingsChanged(object sender, EventArgs e)
        {
            UpdateGuardSpeechSettings();
        }

        private void svgImageBox2_Click(object sender, EventArgs e)
        {

        }

        private void timeSettingControl1_Load(object sender, EventArgs e)
        {

        }

        private void svgImageBox2_Click_1(object sender, EventArgs e)
        {
            // The fill colour doubles as the toggle state: gray becomes white and any other colour
            // becomes gray, then OnToggleEbula is raised.
            btnShowEbula.ItemAppearance.Normal.FillColor =  (btnShowEbula.ItemAppearance.Normal.FillColor == Color.Gray)  ? Color.White : Color.Gray;
         
            OnToggleEbula?.Invoke(sender,e);
        }

        private void btnHideRight_Click(object sender, EventArgs e)
        {
            // The strip hides itself after raising OnVisibleClicked; SetMinimized shows it again.
            OnVisibleClicked?.Invoke(sender,e);
            btnHideRight.Visible = false;
        }

        private void btnShowLiveBrowser_Click(object sender, EventArgs e)
        {

        }

        private void DoShowLiveBrowser(LiveBrowserPresetPages presetPage)
        {
            OnShowLiveBrowser?.Invoke(this, new LiveBrowserEventArgs(presetPage));
        }

        internal void SetCurrentLocation(Location currentLocation)
        {
            if (_hud != null)
            {
                _hud.SetCurrentLocation(currentLocation);
            }
        }

        private void btnRealDriveType_Click(object sender, EventArgs e)
        {
            // Listeners handle the end of real-time driving first; reassigning ServiceType then
            // rebuilds the label from whatever RealDriveType they left.
            OnRealTimeRealDriveEnd?.Invoke(this, EventArgs.Empty);
            btnRealDriveType.Visible = false;
            ServiceType = ServiceType;
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            // The null check skips the refresh if visibility changes before InitializeComponent
            // has created the button.
            if (btnCreateWeatherStory != null)
            {
                SetWeatherEntryAvailability(_weatherEntryAvailable);
            }
        }

        internal void UpdateZeusState(ZeusState zeusState)
        {
            // Ignored when no HUD is open.
            _hud?.UpdateZeusState(zeusState);
        }
    }
}
