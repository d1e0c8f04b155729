/*
 * Collects a service context and an optional weather story, and hands them back through
 * BroadCastInfo. The caller sets BroadCastInfo, which pushes its fields into thirdRailsControl1
 * and the weather controls, and reads it again after closing, when the getter copies the current
 * control values back. Every weather change goes through SetSelectedStory, which validates, stores
 * a private copy and switches the weather page. When the form is shown, OpenRealDriveDirect runs
 * the loader picked by the constructor's region. _userRequestedClose is set by the buttons and the
 * system Close command, and OnFormClosing consumes it to ask the Follow auto-open question at most
 * once.
 */
using DevExpress.XtraEditors;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using ThirdRails.UserControls;
using ThirdRailsCore.Classes;
using ThirdRailsCore.Models;
using ThirdRailsCore.Enums;
using ThirdRailsCore.Helpers;
using System.Linq;
using ThirdRails.Usercontrols;
using BraneBex.Model;

namespace ThirdRails.Forms
{
    public partial class BroadcastInfoForm : XtraForm
    {
        /// <summary>
        /// Loader to run once when the form is shown; RealDriveRegion.None means nothing is
        /// pending.
        /// </summary>
        private RealDriveRegion _requestedDirectRealDriveRegion;
        private bool _broadCasting;
        /// <summary>
        /// Set just before a close the user started and cleared by OnFormClosing, so only those
        /// closes can trigger the Follow prompt.
        /// </summary>
        private bool _userRequestedClose;
        private BroadCastInfo _broadCastInfo;
        /// <summary>
        /// The form's own copy of the chosen story; null means no forecasted weather. It is never
        /// shared with callers or dialogs.
        /// </summary>
        private WeatherStory _selectedWeatherStory;

        public RouteXBriefingModel RouteXModel { get; set; }
        /// <summary>
        /// Null until the user answers the prompt in OnFormClosing; once it has a value, neither
        /// the prompt nor the hint panel appears again.
        /// </summary>
        public bool? OpenServiceContextAfterFollow { get; set; }
        public bool OpenedAutomaticallyFromFollow { get; set; }

        public BroadcastInfoForm(bool broadCasting, bool isFollowing, RealDriveRegion realDriveRegion = RealDriveRegion.None)
            : this(broadCasting, isFollowing, realDriveRegion, false)
        {
        }

        public BroadcastInfoForm(bool broadCasting, bool isFollowing, RealDriveRegion realDriveRegion, bool hasActiveWeatherStory)
        {
            // The designer must run first, because every following line uses its controls.
            InitializeComponent();
            this.navigationFrameWeather.AllowTransitionAnimation = DevExpress.Utils.DefaultBoolean.False;
            btnBroadCast.Click += btnBroadCast_Click;
            // This only marks the close as user-initiated; the close itself comes from the
            // button's DialogResult when the form is shown modally.
            btnCancel.Click += (sender, e) =>
            {
                _userRequestedClose = true;
            };
            _broadCasting = broadCasting;
            SetBroadCastingVisuals(broadCasting, isFollowing);
            _requestedDirectRealDriveRegion = realDriveRegion;
            // With an active story, the editor becomes read-only and the preset picker is
            // disabled. The story handlers below return early on ReadOnly, but the BroadCastInfo
            // setter still loads the initial story.
            weatherPresentationControl1.ReadOnly = hasActiveWeatherStory;
            weatherPresetUserControl1.Enabled = !hasActiveWeatherStory;

            navigationFrameWeather.SelectedPage = navigationPagePresets;
            lblForcastedWeather.Visible = false;
            weatherPresetUserControl1.StorySelected += (sender, e) =>
            {
                if (weatherPresentationControl1.ReadOnly)
                {
                    return;
                }

                SetSelectedStory(e.Story, e.PresetName, e.PresetDescription, e.PresetId);
            };
            // Before returning to the presets, the preset control's duration is matched to the
            // current story, with false as the second argument.
            weatherPresentationControl1.BackRequested += (sender, e) =>
            {
                if (_selectedWeatherStory != null)
                {
                    weatherPresetUserControl1.SynchronizeDuration(_selectedWeatherStory, false);
                }

                navigationFrameWeather.SelectedPage = navigationPagePresets;
            };
            weatherPresentationControl1.ClearRequested += ClearWeatherStory;
            weatherPresetUserControl1.ClearRequested += ClearWeatherStory;
            weatherPresentationControl1.EditRequested += EditWeatherStory;
            weatherPresetUserControl1.CreateStoryRequested += CreateWeatherStory;
            // With both values null the route label and icon start hidden until a route context
            // arrives.
            UpdateRouteInfo(null, null);
        }

        public void ShowWeatherTab()
        {
            xtraTabControl1.SelectedTabPage = tabWeatherForecast;
        }

        public void OpenRealDriveDirect()
        {
            // The loading indicator appears only when a load is pending, but HideLoading in the
            // finally block runs on every call.
            if (_requestedDirectRealDriveRegion != RealDriveRegion.None)
                thirdRailsControl1.ShowLoading();

            try
            {
                switch (_requestedDirectRealDriveRegion)
                {
                    case RealDriveRegion.NROfromHTML:
                        thirdRailsControl1.OpenFromRTTService();
                        break;

                    case RealDriveRegion.ProRailfromJSON:
                        thirdRailsControl1.OpenFromSearch();
                        break;

                    case RealDriveRegion.ScenarioCatalog:
                        thirdRailsControl1.OpenFromTS();
                        break;

                    case RealDriveRegion.ServiceFile:
                        thirdRailsControl1.LoadService();
                        break;

                    case RealDriveRegion.TimetableFile:
                        thirdRailsControl1.LoadTimetable();
                        break;

                    case RealDriveRegion.Logbook:
                        thirdRailsControl1.OpenFromLogbook();
                        break;
                    case RealDriveRegion.OnlyAnnouncements:
                        thirdRailsControl1.LoadOnlyAnnouncementTimetable();
                        break;
                    case RealDriveRegion.RouteX:
                        if (RouteXModel != null)
                        {
                            thirdRailsControl1.OpenRouteXBriefing(RouteXModel);
                        }
                        break;
                }
                // The region is cleared only after the open returns, so later calls do nothing. If
                // the open throws, the region stays set. A RouteX request with a null
                // RouteXModel opens nothing but is still cleared.
                _requestedDirectRealDriveRegion = RealDriveRegion.None;
            }
            finally
            {
                thirdRailsControl1.HideLoading();
            }
        }

        private void SetBroadCastingVisuals(bool broadCasting,bool isFollowing)
        {

            // broadCasting does not affect the buttons; only isFollowing decides between the
            // Resume layout and the Cancel/Apply layout.
            var showResume = isFollowing;
            btnBroadCast.Visible = true;
            if (showResume)
            {
                btnCancel.Visible = false;
                btnBroadCast.Text = "Resume";
                // While following there is a single Resume button, and it reports Cancel, so the
                // caller cannot tell it apart from a cancel.
                btnBroadCast.DialogResult = DialogResult.Cancel;
            }
            else
            {
                btnCancel.Visible = true;
                btnCancel.Text = "Cancel";
                btnCancel.DialogResult = DialogResult.Cancel;
                btnBroadCast.Text = "Apply";
                btnBroadCast.DialogResult = DialogResult.OK;
            }
        }

        private void btnBroadCast_Click(object sender, EventArgs e)
        {
            _userRequestedClose = true;
            Close();
        }

        protected override void WndProc(ref System.Windows.Forms.Message m)
        {
            // 0x0112 is the Win32 WM_SYSCOMMAND message. The mask 0xFFF0 drops the low four bits,
            // which Windows uses internally, before the value is compared with SC_CLOSE.
            const int SC_CLOSE = 0xF060;
            if (m.Msg == 0x0112 && ((m.WParam.ToInt64() & 0xFFF0L) == SC_CLOSE))
            {
                // The flag is raised only while base.WndProc handles the close, so the FormClosing
                // it raises sees a user close. The finally block resets it so later programmatic
                // closes do not count.
                _userRequestedClose = true;
                try
                {
                    base.WndProc(ref m);
                }
                finally
                {
                    _userRequestedClose = false;
                }
                return;
            }
            base.WndProc(ref m);
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // The flag is read and cleared before anything else, so a cancelled or refused close
            // cannot leave it set for a later close.
            var userRequestedClose = _userRequestedClose;
            _userRequestedClose = false;
            base.OnFormClosing(e);
            // The prompt appears only if the close was not cancelled, the user started it, the
            // form came from Follow, no answer is stored yet, and the reason is UserClosing or
            // None.
            if (e.Cancel || !userRequestedClose || !OpenedAutomaticallyFromFollow || OpenServiceContextAfterFollow.HasValue
                || (e.CloseReason != CloseReason.UserClosing && e.CloseReason != CloseReason.None))
                return;

            OpenServiceContextAfterFollow = XtraMessageBox.Show(this,
                $"Open Service Context automatically when you start Follow?{Environment.NewLine}{Environment.NewLine}You can always change this in Settings.",
                "Service Context",
                MessageBoxButtons.YesNo,
                MessageBoxIcon.Question) == DialogResult.Yes;
        }

        /// <summary>
        /// Returns null until a value has been set. Each read overwrites the stored object's fields
        /// with the current control values, so the caller always gets the same instance, refreshed.
        /// </summary>
        public BroadCastInfo BroadCastInfo
        {
            get
            {
                if (_broadCastInfo != null)
                {
                    _broadCastInfo.TagName = thirdRailsControl1.TagName;
                    _broadCastInfo.PersonalName = thirdRailsControl1.PersonalName;
                    _broadCastInfo.SpeedIn = "m";
                    _broadCastInfo.TrainNumber = thirdRailsControl1.TrainNumber;
                    _broadCastInfo.Origin = thirdRailsControl1.Origin;
                    _broadCastInfo.Destination = thirdRailsControl1.Destination;
                    _broadCastInfo.RollingStock = thirdRailsControl1.RollingStock;
                    _broadCastInfo.StockInfo = thirdRailsControl1.StockInfo;
                    _broadCastInfo.TOC = thirdRailsControl1.TOC;
                    _broadCastInfo.Tag = thirdRailsControl1.GroupTag;
                    _broadCastInfo.TimeTableFilePath = thirdRailsControl1.TimetableFilePath;
                    _broadCastInfo.LiveTimeTable = thirdRailsControl1.LiveTimetable;
                    _broadCastInfo.LiveServiceId = thirdRailsControl1.LiveServiceId;
                    _broadCastInfo.RealDriveType = thirdRailsControl1.RealDriveType;
                    _broadCastInfo.IsRTTUKDrive = thirdRailsControl1.IsRTTUKDrive;
                    _broadCastInfo.IsScenarioFromTS = thirdRailsControl1.IsScenarioFromTS;
                    _broadCastInfo.ServiceType = thirdRailsControl1.ServiceType;
                    _broadCastInfo.RouteAndScenario = thirdRailsControl1.SelectedRouteScenario;
                    // If no story is selected or it fails validation, null is stored, so an
                    // invalid story is dropped rather than passed on.
                    _broadCastInfo.WeatherStory = TryCreateWeatherStory(out var forecastedWeather, out _) ? forecastedWeather : null;
                    _broadCastInfo.ShowWeatherProgress = weatherPresentationControl1.ShowWeatherProgress;
                    _broadCastInfo.WeatherPresetDurationMinutes = weatherPresetUserControl1.PreferredDurationMinutes;
                }
                return _broadCastInfo;
            }
            set
            {
                // The value is used right away, so it must not be null. The preset duration is set
                // before the route fields and the story, and InitializePresetDuration runs last,
                // after the route context is in place.
                _broadCastInfo = value;
                weatherPresetUserControl1.PreferredDurationMinutes = _broadCastInfo.WeatherPresetDurationMinutes;
                thirdRailsControl1.TagName = _broadCastInfo.TagName;
                thirdRailsControl1.PersonalName = _broadCastInfo.PersonalName;
                thirdRailsControl1.RollingStock = _broadCastInfo.RollingStock;
                thirdRailsControl1.TrainNumber = _broadCastInfo.TrainNumber;
                thirdRailsControl1.Origin = _broadCastInfo.Origin;
                thirdRailsControl1.Destination = _broadCastInfo.Destination;
                thirdRailsControl1.StockInfo = _broadCastInfo.StockInfo;
                thirdRailsControl1.TOC = _broadCastInfo.TOC;
                thirdRailsControl1.GroupTag = _broadCastInfo.Tag;
                thirdRailsControl1.TimetableFilePath = _broadCastInfo.TimeTableFilePath;
                thirdRailsControl1.LiveTimetable = _broadCastInfo.LiveTimeTable;
                thirdRailsControl1.LiveServiceId = _broadCastInfo.LiveServiceId;
                thirdRailsControl1.RealDriveType = _broadCastInfo.RealDriveType;
                thirdRailsControl1.IsRTTUKDrive = _broadCastInfo.IsRTTUKDrive;
                thirdRailsControl1.IsScenarioFromTS = _broadCastInfo.IsScenarioFromTS;
                thirdRailsControl1.ServiceType = _broadCastInfo.ServiceType;
                thirdRailsControl1.SelectedRouteScenario = _broadCastInfo.RouteAndScenario;
                SetSelectedStory(_broadCastInfo.WeatherStory);
                weatherPresentationControl1.ShowWeatherProgress = _broadCastInfo.ShowWeatherProgress;
                InitializePresetDuration();
            }
        }

        public void BroadCastUrl(string broadCastUrl)
        {
            // The URL goes to the service control's Initialize with false as its second argument.
            thirdRailsControl1.Initialize(broadCastUrl, false);
        }

        private void BroadcastInfoForm_Load(object sender, EventArgs e)
        {
            // The hint banner appears only for a Follow auto-open whose preference is still
            // undecided.
            pnlAutoShowHint.Visible = OpenedAutomaticallyFromFollow && !OpenServiceContextAfterFollow.HasValue;
            if (OpenedAutomaticallyFromFollow)
            {
                btnCancel.Visible = false;
                // Clearing CancelButton, along with ProcessDialogKey below, stops Escape from
                // closing an auto-opened form, so the user has to use Resume/Apply or the window's
                // Close command.
                CancelButton = null;
            }
        }

        protected override bool ProcessDialogKey(Keys keyData)
        {
            // Masking with KeyCode removes modifier bits, so Shift+Escape and Ctrl+Escape are also
            // swallowed. Returning true marks the key as handled.
            if (OpenedAutomaticallyFromFollow && (keyData & Keys.KeyCode) == Keys.Escape)
                return true;
            return base.ProcessDialogKey(keyData);
        }

        private void btnResume_Click(object sender, EventArgs e)
        {
            _userRequestedClose = true;
            Close();
        }

        private void BroadcastInfoForm_Shown(object sender, EventArgs e)
        {
            // The loader runs on Shown rather than Load, so the form is already visible behind the
            // loading indicator.
            OpenRealDriveDirect();
        }

        /// <summary>
        /// True whenever a story is held, even one that TryCreateWeatherStory would later reject.
        /// </summary>
        public bool UseWeatherStory => _selectedWeatherStory != null;

        private void ClearWeatherStory(object sender, EventArgs e)
        {
            if (!weatherPresentationControl1.ReadOnly)
            {
                SetSelectedStory(null);
            }
        }

        private void EditWeatherStory(object sender, EventArgs e)
        {
            if (weatherPresentationControl1.ReadOnly || _selectedWeatherStory == null)
            {
                return;
            }

            // The dialog gets a copy, so a cancelled edit cannot change _selectedWeatherStory.
            using (var dialog = new WeatherStoryEditDialogForm(CopyStory(_selectedWeatherStory), thirdRailsControl1.RouteDuration, thirdRailsControl1.RouteDistanceKm))
            {
                dialog.EnableJitPresetSaving();
                var result = dialog.ShowDialog(this);
                // Presets saved inside the dialog are refreshed even when the dialog is cancelled.
                if (dialog.PresetSaved)
                {
                    weatherPresetUserControl1.RefreshUserPresets();
                }

                // An unchanged story is not reloaded. A changed one is set with no preset name or
                // id, so the preset selection is cleared because the story no longer matches a
                // preset.
                if (result == DialogResult.OK && dialog.WeatherStory != null && !StoriesMatch(_selectedWeatherStory, dialog.WeatherStory))
                {
                    SetSelectedStory(dialog.WeatherStory);
                }
            }
        }

        private void CreateWeatherStory(object sender, EventArgs e)
        {
            // A new story needs a duration from the preset control; if TryGetDuration fails, no
            // dialog opens.
            if (weatherPresentationControl1.ReadOnly || !weatherPresetUserControl1.TryGetDuration(out var duration, out _))
            {
                return;
            }

            using (var dialog = new WeatherStoryEditDialogForm(null, thirdRailsControl1.RouteDuration, thirdRailsControl1.RouteDistanceKm, duration))
            {
                dialog.EnableJitPresetSaving();
                var result = dialog.ShowDialog(this);
                if (dialog.PresetSaved)
                {
                    weatherPresetUserControl1.RefreshUserPresets();
                }

                if (result == DialogResult.OK && dialog.WeatherStory != null)
                {
                    SetSelectedStory(dialog.WeatherStory, presetName: "Custom Weather Story");
                    weatherPresetUserControl1.SynchronizeDuration(dialog.WeatherStory, true);

                }
            }
        }

        private static bool StoriesMatch(WeatherStory first, WeatherStory second)
        {
            // The count check is needed because Zip stops at the shorter list; for example, [A,B]
            // against [A,B,C] would compare two pairs and match without it. Anchors are compared
            // by position, so the same anchors in a different order do not match.
            return first.Season == second.Season
                && first.TriggerMode == second.TriggerMode
                && first.Anchors.Count == second.Anchors.Count
                && first.Anchors.Zip(second.Anchors, (a, b) => a.Sequence == b.Sequence
                    && a.TriggerMode == b.TriggerMode && a.TriggerValue == b.TriggerValue
                    && a.WeatherProfile == b.WeatherProfile && a.FogMode == b.FogMode
                    && a.Latitude == b.Latitude && a.Longitude == b.Longitude)
                    .All(equal => equal);
        }

        private void SetSelectedStory(WeatherStory story, string presetName = null, string presetDescription = null, string presetId = null)
        {
            if (story != null)
            {
                // Validation comes before any state change, so a story that throws leaves the
                // previous selection and UI as they were.
                ValidateSelectedStory(story);
            }
            // A copy is stored, so later changes to the caller's object or the dialog's object do
            // not reach the form.
            _selectedWeatherStory = story == null ? null : CopyStory(story);
            weatherPresentationControl1.LoadStory(_selectedWeatherStory, presetName, presetDescription);
            // A preset id is kept only with a story; clearing the story also clears the preset
            // selection.
            weatherPresetUserControl1.SelectedPresetId = story == null ? null : presetId;
            lblForcastedWeather.Visible = UseWeatherStory;
            weatherPresetUserControl1.CanClear = UseWeatherStory && !weatherPresentationControl1.ReadOnly;
            // A selected story opens the editor page; no story returns to the preset list.
            navigationFrameWeather.SelectedPage = UseWeatherStory ? navigationPageEditor : navigationPagePresets;
        }

        /// <summary>
        /// Validation runs again at read time and the caller gets a new copy each call. Only
        /// InvalidOperationException becomes an error message; other exceptions propagate.
        /// </summary>
        public bool TryCreateWeatherStory(out WeatherStory story, out string error)
        {
            story = null;
            error = null;
            if (_selectedWeatherStory == null)
            {
                error = "Select a Weather Story first.";
                return false;
            }

            try
            {
                ValidateSelectedStory(_selectedWeatherStory);
                story = CopyStory(_selectedWeatherStory);
                return true;
            }
            catch (System.InvalidOperationException validationError)
            {
                error = validationError.Message;
                return false;
            }
        }

        private static void ValidateSelectedStory(WeatherStory story)
        {
            // story.Validate handles the story's own rules. This method adds only the upper anchor
            // limit from WeatherEditorControl.MaxAnchorCount.
            story.Validate();
            if (story.Anchors.Count > WeatherEditorControl.MaxAnchorCount)
            {
                throw new InvalidOperationException("Use between 2 and 12 anchors.");
            }

            // Enum.IsDefined rejects integers cast to an enum outside its declared members, such
            // as (Season)99, which a plain cast would accept.
            if (!Enum.IsDefined(typeof(Season), story.Season)
                || !Enum.IsDefined(typeof(WeatherTriggerMode), story.TriggerMode)
                || story.Anchors.Any(a => !Enum.IsDefined(typeof(WeatherProfileType), a.WeatherProfile)
                    || !Enum.IsDefined(typeof(FogMode), a.FogMode)))
            {
                throw new InvalidOperationException("The story contains an invalid enum value.");
            }
        }

        private static WeatherStory CopyStory(WeatherStory story)
        {
            // The new list holds new anchors, so neither story shares mutable state with the
            // other. The fields copied are the same ones StoriesMatch compares.
            return new WeatherStory
            {
                Season = story.Season,
                TriggerMode = story.TriggerMode,
                Anchors = story.Anchors.Select(a => new WeatherAnchor
                {
                    Sequence = a.Sequence,
                    TriggerMode = a.TriggerMode,
                    TriggerValue = a.TriggerValue,
                    WeatherProfile = a.WeatherProfile,
                    FogMode = a.FogMode,
                    Latitude = a.Latitude,
                    Longitude = a.Longitude
                }).ToList()
            };
        }

        private void thirdRailsControl1_RouteContextChanged(object sender, EventArgs e)
        {
            // Both the preset duration and the route label are recomputed from the control's new
            // route context.
            InitializePresetDuration();
            UpdateRouteInfo(thirdRailsControl1.RouteDuration, thirdRailsControl1.RouteDistanceKm);
        }

        private void InitializePresetDuration()
        {
            // When the route gives no duration, the total duration of the live timetable is used
            // instead.
            weatherPresetUserControl1.InitializeServiceDuration(thirdRailsControl1.RouteDuration
                ?? TimetableHelper.GetTotalDuration(thirdRailsControl1.LiveTimetable));
        }

        private void UpdateRouteInfo(TimeSpan? serviceDuration, double? serviceDistanceKm)
        {
            var parts = new List<string>();
            if (serviceDuration.HasValue)
            {
                var timeSpan = serviceDuration.Value;
                // The custom "hh" specifier shows only the hours part from 0 to 23, so whole days
                // are left out; a service of 25 h 10 min shows as 01:10:00.
                parts.Add($"{timeSpan:hh\\:mm\\:ss}");
            }

            if (serviceDistanceKm.HasValue)
            {
                // Example: 100 km gives 62.1371 miles, and with the whole label "01:30:05 • 100 km
                // (62.1 mi)" when the duration is 1 h 30 min 5 s.
                var distanceMiles = serviceDistanceKm.Value * 0.621371;
                var distanceKm = serviceDistanceKm.Value;
                parts.Add($"{distanceKm:0.#} km ({distanceMiles:0.#} mi)");
            }

            lblRouteInfo.Text = string.Join(" • ", parts);
            // With neither value present the list is empty, so the label and its icon are hidden
            // together.
            lblRouteInfo.Visible = parts.Count > 0;
            imgRouteInfo.Visible = lblRouteInfo.Visible;
        }

        private void thirdRailsControl1_OnCreateWeatherStoryRequested(object sender, EventArgs e)
        {
            // The service control's request only switches to the Weather tab; stories are created
            // from the preset page there.
            xtraTabControl1.SelectedTabPage = tabWeatherForecast;
        }
    }
}
