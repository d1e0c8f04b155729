/*
 * Holds the user's settings, backed by an INI file. The constructor and Reload both run
 * ReadSettings, which does nothing when the file is missing, so field and property initializers
 * stand as defaults; otherwise it assigns every property from its section and key. Flags are
 * stored as "1"/"0" text, numbers as integer text, and WriteSettings writes each read property
 * back in the same form, so a write followed by a read keeps the values. Flags differ in how an
 * empty value reads: some stay on unless the text is "0", others stay off unless it is "1". Text
 * names are filtered and length-capped through GetValidString.
 */
using System;
using System.Linq;
using ThirdRails.Helpers;

namespace ThirdRails.Classes
{
    public class TRMSettings
    {
        #region trmsettings

        /// <summary>
        /// Defaults to on; ReadSettings turns it off only for a literal "0".
        /// </summary>
        private bool _keepPOIPanelOpen = true;

        #endregion trmsettings

        #region trmfileandoffsetsettings

        private bool _autoFocusTS = true;

        #endregion trmfileandoffsetsettings

        #region trmbroadcastsettings

        private bool _autoBroadCast = true;

        public bool HudShowTimetableActions { get; set; } = true;

        public bool OpenHUDRadarAuto { get; set; } = true;

        /// <summary>
        /// Empty by default; together with AzureLocation it decides UseThirdRailsSpeechService.
        /// </summary>
        public string AzureKey { get; set; } = string.Empty;

        public string AzureLocation { get; set; } = string.Empty;

        /// <summary>
        /// Held as a fraction, but the INI stores it as whole percent, so 0.7 here is "70" in the
        /// file.
        /// </summary>
        public double HudOpacity { get; set; } = 0.7;

        public int AutoHideMouseSeconds { get; set; } = 10;

        #endregion trmbroadcastsettings

        #region General

        public TRMSettings()
        {
            // Reading in the constructor means each new instance reflects the file as it is at
            // that moment.
            ReadSettings();
        }

        #endregion General

        /// <summary>
        /// When the file exists, in-memory values are replaced by the file's, so changes not yet
        /// saved with WriteSettings are lost; when it is missing, nothing changes.
        /// </summary>
        public void Reload()
        {
            ReadSettings();
        }

        private void ReadSettings()
        {
            var settingFilePath = FileHelper.GetSettingIniFilePath();
            // Without the file, every property keeps its initializer default.
            if (System.IO.File.Exists(settingFilePath))
            {
                var inifile = new IniFile(settingFilePath);

                #region POIPanelSettings

                var keepPOIPanelOpen = inifile.IniReadValue(Constants.SETTINGPOISECTION, Constants.SETTINGPOIKEYKEEPOPEN);
                // Any text other than "0", including empty, reads as true, so a missing key keeps
                // this on.
                KeepPOIPanelOpen = keepPOIPanelOpen != "0";
                var autofocusTS = inifile.IniReadValue(Constants.SETTINGPOISECTION, Constants.SETTINGPOIKEYFOCUSTS);
                AutoFocusTS = autofocusTS != "0";
                var autofocusTSBoundsLeft = inifile.IniReadValue(Constants.SETTINGPOISECTION, Constants.SETTINGPOIKEYFOCUSTSBOUNDSLEFT);
                // Opposite rule: only "1" reads as true, so empty means off.
                AutoFocusTSBoundsLeft = autofocusTSBoundsLeft == "1" ? true : false;

                #endregion POIPanelSettings

                #region DrivingSettings

                var useTrainIcon = inifile.IniReadValue(Constants.SETTINGDRIVINGSECTION, Constants.SETTINGDRIVINGKEYUSETRAINICON);
                UseTrainIcon = useTrainIcon != "0";
                var suspendDrawingPath = inifile.IniReadValue(Constants.SETTINGDRIVINGSECTION, Constants.SETTINGDRIVINGSUSPENDDRAWINGPATH);
                SuspendDrawingPathDuringBroadcast = suspendDrawingPath == "1" ? true : false;
                var refreshRate = inifile.IniReadValue(Constants.SETTINGDRIVINGSECTION, Constants.SETTINGDRIVINGKEYREFRESHRATE);
                // Empty falls back to 1000; non-numeric text makes Convert.ToInt32 throw
                // FormatException, which propagates out of ReadSettings and so out of the
                // constructor.
                RefreshRate = refreshRate == "" ? 1000 : Convert.ToInt32(refreshRate);
                var openServiceContextAfterFollow = inifile.IniReadValue(Constants.SETTINGDRIVINGSECTION, Constants.SETTINGDRIVINGKEYOPENSERVICECONTEXTAFTERFOLLOW);
                // Three states: "1" is true, "0" is false and any other text, including empty, is
                // null; WriteSettings writes null back as empty text.
                OpenServiceContextAfterFollow = openServiceContextAfterFollow == "1" ? true : openServiceContextAfterFollow == "0" ? false : (bool?)null;

                #endregion DrivingSettings

                #region ThirdRailsSettings

                var thirdRailsName = inifile.IniReadValue(Constants.SETTINGTHIRDRAILSSECTION, Constants.SETTINGTHIRDRAILSNAME);
                // Filtered and cut to 15 characters; if nothing survives the filter, "Driver" is
                // used.
                ThirdRailsName = GetValidString(thirdRailsName, 15, "Driver");
                var personalName = inifile.IniReadValue(Constants.SETTINGTHIRDRAILSSECTION, Constants.SETTINGTHIRDRAILSPERSONALNAME);
                PersonalName = GetValidString(personalName, 50, "Anonymous");
                var steamid = inifile.IniReadValue(Constants.SETTINGTHIRDRAILSSECTION, Constants.SETTINGTHIRDRAILSSTEAMID);
                // Taken as-is, with no filtering or length limit.
                SteamId = steamid;
                var autobroadcast = inifile.IniReadValue(Constants.SETTINGTHIRDRAILSSECTION, Constants.SETTINGTHIRDRAILSAUTOBROADCAST);
                AutoBroadCast = autobroadcast != "0";
                var hudopacity = inifile.IniReadValue(Constants.SETTINGTHIRDRAILSSECTION, Constants.SETTINGTHIRDRAILSHUDOPACITY);
                // Whole percent; empty gives 70, so 0.7, and "45" gives 0.45.
                var opacity = hudopacity == "" ? 70 : Convert.ToInt32(hudopacity);
                HudOpacity = opacity / 100.0;
                var autohidemouse = inifile.IniReadValue(Constants.SETTINGTHIRDRAILSSECTION, Constants.SETTINGTHIRDRAILSAUTOHIDEMOUSE);
                AutoHideMouseSeconds = autohidemouse == "" ? 10 : Convert.ToInt32(autohidemouse);
                var showhudtimetableactions = inifile.IniReadValue(Constants.SETTINGTHIRDRAILSSECTION, Constants.SETTINGTHIRDRAILSSHOWHUDTIMETABLEACTION);
                HudShowTimetableActions = showhudtimetableactions != "0";
                var hidehudconfigpanel = inifile.IniReadValue(Constants.SETTINGTHIRDRAILSSECTION, Constants.SETTINGTHIRDRAILSHIDEHUDCONFIGPANEL);
                HideHudConfigPanel = hidehudconfigpanel == "1" ? true : false;
                AzureKey = inifile.IniReadValue(Constants.SETTINGTHIRDRAILSSECTION, Constants.SETTINGTHIRDRAILSAZUREKEY);
                AzureLocation = inifile.IniReadValue(Constants.SETTINGTHIRDRAILSSECTION, Constants.SETTINGTHIRDRAILSAZURELOCATION);
                var guardvolume = inifile.IniReadValue(Constants.SETTINGTHIRDRAILSSECTION, Constants.SETTINGTHIRDRAILSGUARDVOLUME);
                // Empty falls back to 70, matching the property default.
                GuardVolume = guardvolume == "" ? 70 : Convert.ToInt32(guardvolume);
                var guardconfig = inifile.IniReadValue(Constants.SETTINGTHIRDRAILSSECTION, Constants.SETTINGTHIRDRAILSGUARDCONFIG);
                // Empty means no value (null) rather than a number.
                GuardConfig = guardconfig != "" ? Convert.ToInt32(guardconfig) : (int?)null;
                // Read from the TSW section, not the ThirdRails section used around it.
                TSWAPI = inifile.IniReadValue(Constants.SETTINGTSWSECTION, Constants.SETTINGTSWAPIKEY);

                var openradarauto = inifile.IniReadValue(Constants.SETTINGTHIRDRAILSSECTION, Constants.SETTINGTHIRDRAILSOPENRADARAUTO);
                OpenHUDRadarAuto = openradarauto != "0";
                var openspeedometerauto = inifile.IniReadValue(Constants.SETTINGTHIRDRAILSSECTION, Constants.SETTINGTHIRDRAILSOPENSPEEDOMETERAUTO);
                OpenHUDSpeedometerAuto = openspeedometerauto == "1" ? true : false;
                var stockbc = inifile.IniReadValue(Constants.SETTINGTSWSECTION, Constants.TSWSTOCKINFOBROADCASTTEMPLATE);
                // A missing or empty template becomes "Formed of # wagons", and the next
                // WriteSettings stores that text in the file.
                StockInfoBroadcastTemplate = string.IsNullOrEmpty(stockbc) ? "Formed of # wagons" : stockbc;
                // Enum.TryParse accepts both member names and the numeric text WriteSettings
                // stores ("2" gives RadarFirst); a number outside the defined members still
                // parses, and a failed parse gives None.
                UIMode uIMode = Enum.TryParse<UIMode>(inifile.IniReadValue(Constants.SETTINGTHIRDRAILSSECTION, Constants.SETTINGTHIRDRAILSUIMODE), out var result) ? result : Classes.UIMode.None;
                UIMode = uIMode;

                #endregion ThirdRailsSettings
            }
        }

        #region Properties

        public UIMode UIMode { get => _uiMode; set => _uiMode = value; }

        public bool KeepPOIPanelOpen { get => _keepPOIPanelOpen; set => _keepPOIPanelOpen = value; }

        public bool AutoFocusTS { get => _autoFocusTS; set => _autoFocusTS = value; }

        public bool AutoBroadCast { get => _autoBroadCast; set => _autoBroadCast = value; }

        public bool HideHudConfigPanel { get; set; } = false;

        public bool OpenHUDSpeedometerAuto { get; set; } = false;

        public bool? OpenServiceContextAfterFollow { get; set; } = null;

        public int GuardVolume { get; set; } = 70;

        public int? GuardConfig { get; set; } = null;

        public string TSWAPI { get; set; }

        public string StockInfoBroadcastTemplate { get; set; }

        /// <summary>
        /// True when either AzureKey or AzureLocation is empty; it is false only when both are
        /// filled.
        /// </summary>
        public bool UseThirdRailsSpeechService => string.IsNullOrEmpty(AzureKey) || string.IsNullOrEmpty(AzureLocation);

        #endregion Properties

        /// <summary>
        /// Keeps letters, digits, whitespace and hyphens, then applies the fallback and length cap;
        /// with length 15, "Night_Owl Express Driver" becomes "NightOwl Expres".
        /// </summary>
        private string GetValidString(string text, int length, string defaulttext = "")
        {
            text = new string(text.Where(c => char.IsLetterOrDigit(c) || char.IsWhiteSpace(c) || "-".Contains(c)).ToArray());
            // The cap counts only the characters kept by the filter, and an all-filtered input
            // gets defaulttext.
            text = text == "" ? defaulttext : text.Length > length ? text.Substring(0, length) : text;
            return text;
        }

        /// <summary>
        /// Writes each property that ReadSettings assigns to the same section and key, in the text
        /// form ReadSettings parses.
        /// </summary>
        public void WriteSettings()
        {
            var thirdrailsIni = new IniFile(FileHelper.GetSettingIniFilePath());
            thirdrailsIni.IniWriteValue(Constants.SETTINGPOISECTION, Constants.SETTINGPOIKEYKEEPOPEN, KeepPOIPanelOpen ? "1" : "0");
            thirdrailsIni.IniWriteValue(Constants.SETTINGPOISECTION, Constants.SETTINGPOIKEYFOCUSTS, AutoFocusTS ? "1" : "0");
            thirdrailsIni.IniWriteValue(Constants.SETTINGPOISECTION, Constants.SETTINGPOIKEYFOCUSTSBOUNDSLEFT, AutoFocusTSBoundsLeft ? "1" : "0");
            thirdrailsIni.IniWriteValue(Constants.SETTINGDRIVINGSECTION, Constants.SETTINGDRIVINGKEYUSETRAINICON, UseTrainIcon ? "1" : "0");
            thirdrailsIni.IniWriteValue(Constants.SETTINGDRIVINGSECTION, Constants.SETTINGDRIVINGSUSPENDDRAWINGPATH, SuspendDrawingPathDuringBroadcast ? "1" : "0");
            thirdrailsIni.IniWriteValue(Constants.SETTINGDRIVINGSECTION, Constants.SETTINGDRIVINGKEYREFRESHRATE, RefreshRate.ToString());
            // Null is written as empty text, which ReadSettings reads back as null.
            thirdrailsIni.IniWriteValue(Constants.SETTINGDRIVINGSECTION, Constants.SETTINGDRIVINGKEYOPENSERVICECONTEXTAFTERFOLLOW, OpenServiceContextAfterFollow.HasValue ? OpenServiceContextAfterFollow.Value ? "1" : "0" : "");
            thirdrailsIni.IniWriteValue(Constants.SETTINGTHIRDRAILSSECTION, Constants.SETTINGTHIRDRAILSNAME, ThirdRailsName);
            thirdrailsIni.IniWriteValue(Constants.SETTINGTHIRDRAILSSECTION, Constants.SETTINGTHIRDRAILSPERSONALNAME, PersonalName);
            thirdrailsIni.IniWriteValue(Constants.SETTINGTHIRDRAILSSECTION, Constants.SETTINGTHIRDRAILSSTEAMID, SteamId);
            thirdrailsIni.IniWriteValue(Constants.SETTINGTHIRDRAILSSECTION, Constants.SETTINGTHIRDRAILSAUTOBROADCAST, AutoBroadCast ? "1" : "0");
            // Convert.ToInt32 rounds to the nearest integer, so 0.7 * 100, which is slightly above
            // 70 in floating point, still writes "70".
            thirdrailsIni.IniWriteValue(Constants.SETTINGTHIRDRAILSSECTION, Constants.SETTINGTHIRDRAILSHUDOPACITY, Convert.ToInt32(HudOpacity * 100).ToString());
            thirdrailsIni.IniWriteValue(Constants.SETTINGTHIRDRAILSSECTION, Constants.SETTINGTHIRDRAILSAUTOHIDEMOUSE, AutoHideMouseSeconds.ToString());
            thirdrailsIni.IniWriteValue(Constants.SETTINGTHIRDRAILSSECTION, Constants.SETTINGTHIRDRAILSSHOWHUDTIMETABLEACTION, HudShowTimetableActions ? "1" : "0");
            thirdrailsIni.IniWriteValue(Constants.SETTINGTHIRDRAILSSECTION, Constants.SETTINGTHIRDRAILSHIDEHUDCONFIGPANEL, HideHudConfigPanel ? "1" : "0");
            thirdrailsIni.IniWriteValue(Constants.SETTINGTHIRDRAILSSECTION, Constants.SETTINGTHIRDRAILSAZUREKEY, AzureKey);
            thirdrailsIni.IniWriteValue(Constants.SETTINGTHIRDRAILSSECTION, Constants.SETTINGTHIRDRAILSAZURELOCATION, AzureLocation);
            thirdrailsIni.IniWriteValue(Constants.SETTINGTHIRDRAILSSECTION, Constants.SETTINGTHIRDRAILSGUARDVOLUME, GuardVolume.ToString());
            // Null is written as empty text, which ReadSettings turns back into null.
            thirdrailsIni.IniWriteValue(Constants.SETTINGTHIRDRAILSSECTION, Constants.SETTINGTHIRDRAILSGUARDCONFIG, GuardConfig.HasValue ? GuardConfig.ToString() : "");
            thirdrailsIni.IniWriteValue(Constants.SETTINGTSWSECTION, Constants.SETTINGTSWAPIKEY, TSWAPI);
            thirdrailsIni.IniWriteValue(Constants.SETTINGTHIRDRAILSSECTION, Constants.SETTINGTHIRDRAILSOPENRADARAUTO, OpenHUDRadarAuto ? "1" : "0");
            thirdrailsIni.IniWriteValue(Constants.SETTINGTHIRDRAILSSECTION, Constants.SETTINGTHIRDRAILSOPENSPEEDOMETERAUTO, OpenHUDSpeedometerAuto ? "1" : "0");
            // Stored as its number, so RadarFirst becomes "2", which Enum.TryParse reads back.
            thirdrailsIni.IniWriteValue(Constants.SETTINGTHIRDRAILSSECTION, Constants.SETTINGTHIRDRAILSUIMODE, Convert.ToInt32(UIMode).ToString());
            thirdrailsIni.IniWriteValue(Constants.SETTINGTSWSECTION, Constants.TSWSTOCKINFOBROADCASTTEMPLATE, StockInfoBroadcastTemplate);
        }

        #region new Properties

        /// <summary>
        /// Starts as UIMode.None, the zero value, until ReadSettings assigns it.
        /// </summary>
        private UIMode _uiMode;
        private bool _autoFocusTSBoundsLeft;
        private bool _suspendDrawingPathDuringBroadcast;

        public bool AutoFocusTSBoundsLeft { get => _autoFocusTSBoundsLeft; set => _autoFocusTSBoundsLeft = value; }
        public bool SuspendDrawingPathDuringBroadcast { get => _suspendDrawingPathDuringBroadcast; set => _suspendDrawingPathDuringBroadcast = value; }

        private bool _useTrainIcon = true;
        public bool UseTrainIcon { get => _useTrainIcon; set => _useTrainIcon = value; }

        /// <summary>
        /// 1000 here matches the fallback ReadSettings uses for an empty value.
        /// </summary>
        private int _refreshRate = 1000;
        public int RefreshRate { get => _refreshRate; set => _refreshRate = value; }

        public string RailDriverPath { get; set; }

        /// <summary>
        /// Computed by PlayerUIDHelper on every read; it is neither read from nor written to the
        /// INI.
        /// </summary>
        public string ThirdRailsId => PlayerUIDHelper.GetPlayerUID();

        /// <summary>
        /// "Driver" here matches the fallback GetValidString applies when reading.
        /// </summary>
        private string _thirdRailsname = "Driver";

        public string ThirdRailsName
        {
            get => _thirdRailsname;
            set => _thirdRailsname = value;
        }

        /// <summary>
        /// "Anonymous" here matches the fallback GetValidString applies when reading.
        /// </summary>
        private string _personalName = "Anonymous";

        public string PersonalName
        {
            get => _personalName;
            set => _personalName = value;
        }

        public string SteamId { get; set; }

        #endregion new Properties
    }
}
