/*
 * Holds the application's shared strings: simulator process names and window titles, web
 * addresses, file names, and the section and key names used for stored settings. The radar server
 * addresses are built from one base address, read from the environment once when the class is
 * first used. Other links, such as the portal pages and the local API address, are fixed and do
 * not follow that variable.
 */
namespace ThirdRails.Classes {

/// <summary>
/// The fields are static readonly rather than const because RADARBaseUrl is computed at run time.
/// Code in other assemblies also reads the current value instead of a compiled-in copy.
/// </summary>
internal static class Constants {

    /// <summary>
    /// Two simulators are described here, each by a process name without file extension and by a
    /// main-window title.
    /// </summary>
    public static readonly string TSProcessName = "RailWorks64";
    public static readonly string TSMainformName = "Train Simulator (x64)";
    /// <summary>
    /// The value includes a registered sign and two trailing spaces; trimming or retyping it gives
    /// a different string.
    /// </summary>
    public static readonly string TSWMainformName = "Train Sim World 5®  ";
    public static readonly string TSWProcessName = "TrainSimWorld";
    /// <summary>
    /// The radar server's base address, from the environment variable THIRDRAILS_RADAR_URL when it
    /// is set (for example the stand-in in stubs/RadarServer); the addresses below are built on it.
    /// </summary>
    public static readonly string RADARBaseUrl = (System.Environment.GetEnvironmentVariable("THIRDRAILS_RADAR_URL") ?? "https://www.railradar.example").TrimEnd('/');
    public static readonly string TRMServerUrl = RADARBaseUrl + "/Default.aspx";
    public static readonly string TRMFeedUrl = RADARBaseUrl + "/Feed.aspx?NoAds=no";
    public static readonly string TRMAccountUrl = RADARBaseUrl + "/Account.aspx";
    /// <summary>
    /// These two end in "=" so a view id or tag can be appended directly.
    /// </summary>
    public static readonly string TRMRefererRadarUrl = RADARBaseUrl + "/?RefererViewId=";
    public static readonly string TRMGroupRadarUrl = RADARBaseUrl + "/?tag=";
    public static readonly string VersionCheckUrl = RADARBaseUrl + "/version/current.html";
    public static readonly string ServiceStatusUrl = RADARBaseUrl + "/status.html";
    /// <summary>
    /// These links are fixed and ignore THIRDRAILS_RADAR_URL, even where the host looks like the
    /// radar's.
    /// </summary>
    public static readonly string TRMProductUrl = "https://www.trainportal.example/Downloads.html";
    public static readonly string TSNUrl = "https://railradar.example/tsn/index.html?v=4";
    /// <summary>
    /// Ends in "url=" so the address to shorten is appended directly.
    /// </summary>
    public static readonly string TinyUrlApi = "http://tinyurl.com/api-create.php?url=";
    /// <summary>
    /// Loopback address on a fixed port; only processes on the same machine are reached.
    /// </summary>
    public static readonly string TSWAPIBaseUrl = "http://127.0.0.1:31270";

    /// <summary>
    /// Verbatim string whose trailing backslash lets a file name such as railDriverDLL be appended
    /// directly.
    /// </summary>
    public static readonly string DefaultRailDriverPath = @"C:\Program Files (x86)\Steam\steamapps\common\RailWorks\plugins\";
    public static readonly string railDriveSettingsKey = "RailDriverPath";
    public static readonly string UserDBFileName = "User.db";
    public static readonly string railDriverDLL = "RailDriver64.dll";

    /// <summary>
    /// Mixes composite-format placeholders {0} to {3}, filled by string.Format, with a bracketed
    /// [kind] token that string.Format leaves untouched, so it has to be replaced separately.
    /// </summary>
    public static readonly string OpenRailwayMapUri = "http://{0}.tiles.openrailwaymap.org/[kind]/{1}/{2}/{3}.png";
    /// <summary>
    /// Uses only bracketed tokens, so each must be replaced by text substitution rather than
    /// string.Format.
    /// </summary>
    public static readonly string OpenRailwayNavUri = "http://www.openrailwaymap.org/?lang=&lat=[lat]&lon=[lon]&zoom=[zoomlevel]&style=[kind]";

    /// <summary>
    /// Names ending in SECTION give a settings section, and the others give keys inside one.
    /// </summary>
    public static readonly string FORMSECTION = "Form";
    public static readonly string FORMKEYMAPCONTROL = "Mapcontrol";
    public static readonly string FORMKEYTOPMOST = "TopMost";
    public static readonly string FORMSHOWTABS = "ShowTabs";
    public static readonly string FORMLASTUSEDMAP = "LastUsedMap";

    public static readonly string RDSECTION = "Raildriver";
    public static readonly string RDKEYPATH = "Paht";

    /// <summary>
    /// Section names come first, followed by the keys for the POI, Driving, ThirdRails and TSW
    /// sections.
    /// </summary>
    public static readonly string SETTINGPOISECTION = "POI";
    public static readonly string SETTINGDRIVINGSECTION = "Driving";
    public static readonly string SETTINGTHIRDRAILSSECTION = "ThirdRails";
    public static readonly string SETTINGTSWSECTION = "TSW";
    public static readonly string SETTINGPOIKEYKEEPOPEN = "POIKeepOpen";
    public static readonly string SETTINGPOIKEYFOCUSTS = "POIFocusTS";
    public static readonly string SETTINGPOIKEYFOCUSTSBOUNDSLEFT = "BoundsLeftFocusTS";
    public static readonly string SETTINGDRIVINGKEYUSETRAINICON = "UseTrainIcon";
    public static readonly string SETTINGDRIVINGKEYREFRESHRATE = "RefreshRate";
    public static readonly string SETTINGDRIVINGKEYOPENSERVICECONTEXTAFTERFOLLOW = "OpenServiceContextAfterFollow";
    public static readonly string SETTINGDRIVINGSUSPENDDRAWINGPATH = "SuspendDrawingPathDuringBroadcast";

    public static readonly string SETTINGTHIRDRAILSNAME = "Name";
    public static readonly string SETTINGTHIRDRAILSPERSONALNAME = "PersonalName";
    public static readonly string SETTINGTHIRDRAILSSTEAMID = "SteamId";
    public static readonly string SETTINGTHIRDRAILSAUTOBROADCAST = "AutoBroadCast";
    public static readonly string SETTINGTHIRDRAILSHUDOPACITY = "HudOpacity";
    public static readonly string SETTINGTHIRDRAILSAUTOHIDEMOUSE = "AutoHideMouse";
    public static readonly string SETTINGTHIRDRAILSSHOWHUDTIMETABLEACTION = "HUDTimetableActions";
    public static readonly string SETTINGTHIRDRAILSHIDEHUDCONFIGPANEL = "HideHUDConfigPanel";
    public static readonly string SETTINGTHIRDRAILSAZUREKEY = "AzureKey";
    public static readonly string SETTINGTHIRDRAILSAZURELOCATION = "AzureLocation";
    public static readonly string SETTINGTHIRDRAILSGUARDVOLUME = "GuardVolume";
    public static readonly string SETTINGTHIRDRAILSGUARDCONFIG = "GuardConfig";
    public static readonly string SETTINGTHIRDRAILSOPENRADARAUTO = "OpenRadarAuto";
    public static readonly string SETTINGTHIRDRAILSOPENSPEEDOMETERAUTO = "OpensPeedometerAuto";
    public static readonly string SETTINGTSWAPIKEY = "TSWAPIKey";
    public static readonly string TSWSTOCKINFOBROADCASTTEMPLATE = "StockInfoBroadcastTemplate";
    public static readonly string SETTINGTHIRDRAILSUIMODE = "UIMode";

    /// <summary>
    /// File names for saved bar and dock layouts.
    /// </summary>
    public static readonly string BARMANAGERSETTINGNAME = "Barmanager.xml";
    public static readonly string DOCKMANAGERSETTINGNAME = "Dockmanager.xml";

    /// <summary>
    /// Unlike their neighbours, these three are not readonly, so other code can reassign them at
    /// run time.
    /// </summary>
    public static string LOGBOOKFILENAME = "MyActivities.db";
    public static string ANNOUNCEMENTDBFILENAME = "Announcements.db";
    public static string WEATHERPRESETDBFILENAME = "WeatherPresets.db";
    public static readonly string DEFAULTDASHBOARDFILENAME = "dashboard.xml";
    public static readonly string DASHBOARDMRUFILENAME = "dashboard.mru";
    public static readonly string UKSTATIONSFILENAME = "stations.json";

    /// <summary>
    /// Portal links on a fixed host; only URL_THIRDRAILSRADAR below follows the environment-based
    /// address.
    /// </summary>
    public static readonly string URL_WORLDRADAR = "https://trainportal.example/radarportal.aspx?radar=WORLD";
    public static readonly string URL_OBB = "https://trainportal.example/radarportal.aspx?radar=OBB";
    public static readonly string URL_SBB = "https://trainportal.example/radarportal.aspx?radar=SBB";
    public static readonly string URL_NS = "https://trainportal.example/radarportal.aspx?radar=NS";
    public static readonly string URL_CD = "https://trainportal.example/radarportal.aspx?radar=CD";
    public static readonly string URL_SZ = "https://trainportal.example/radarportal.aspx?radar=SZ";
    public static readonly string URL_UK = "https://trainportal.example/radarportal.aspx?radar=UK";
    public static readonly string URL_RADARPORTAL = "https://trainportal.example/radarportal.aspx";
    /// <summary>
    /// Same value as RADARBaseUrl, with no trailing slash.
    /// </summary>
    public static readonly string URL_THIRDRAILSRADAR = RADARBaseUrl;
}
}
