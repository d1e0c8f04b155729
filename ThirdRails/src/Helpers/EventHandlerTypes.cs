/*
 * Event argument classes that carry values to event subscribers: a weather flag, a
 * LiveBrowserPresetPages value, announcement text with a CommunicationType and optional extra
 * fields, speech settings, timetable rows and a real-time driving flag. They hold data only.
 */
using System;
using System.Collections.Generic;
using ThirdRails.Classes;
using ThirdRailsCore.Classes;
using ThirdRailsCore.Enums;

namespace ThirdRails.Helpers
{
    /// <summary>
    /// Unlike the other classes here, its value is fixed at construction and a handler cannot
    /// change it.
    /// </summary>
    public sealed class ServiceContextEventArgs : EventArgs
    {
        public bool ShowWeather { get; }

        public ServiceContextEventArgs(bool showWeather)
        {
            ShowWeather = showWeather;
        }
    }

    public class LiveBrowserEventArgs : EventArgs
    {
        public LiveBrowserPresetPages LiveBrowserPresetPage { get; set; }

        public LiveBrowserEventArgs(LiveBrowserPresetPages liveBrowserPresetPage)
        {
            LiveBrowserPresetPage = liveBrowserPresetPage;
        }
    }

    public class ParamEventArgs : EventArgs
    {
        public string Announcement { get; set; }

        public ParamEventArgs(string announcement)
        {
            Announcement = announcement;
        }
    }

    public class AnnouncementEventArgs : EventArgs
    {
        public string Announcement { get; set; }

        public CommunicationType CommunicationType { get; set; }

        public string PublicAnnouncement { get; set; }

        /// <summary>
        /// Only code in the same assembly can set this; outside subscribers can only read it.
        /// </summary>
        public string Destination { get; internal set; }

        public string Category { get; set; }

        /// <summary>
        /// Stays None unless the raiser sets it, since the constructor takes only the text and
        /// channel.
        /// </summary>
        public AnnouncementType AnnouncementType { get; set; } = AnnouncementType.None;

        public AnnouncementEventArgs(string announcement, CommunicationType communicationType)
        {
            Announcement = announcement;
            CommunicationType = communicationType;
        }
    }

    public class SpeechSettingsEventArgs : EventArgs
    {
        public SpeechSettings SpeechSettings { get; set; }

        public SpeechSettingsEventArgs(SpeechSettings speechSettings)
        {
            SpeechSettings = speechSettings;
        }
    }

    /// <summary>
    /// Has no constructor, so TimeTableRows is null until assigned and CurrentTimetableRow defaults
    /// to null; handlers should check both.
    /// </summary>
    public class TimeTableInfoEventArgs : EventArgs
    {
        public List<TimeTableRow> TimeTableRows { get; set; }

        public TimeTableRow CurrentTimetableRow { get; set; } = null;

        public RealDriveType RealDriveType { get; set; }
    }

    public class RealTimeToggleEventsArgs : EventArgs
    {
        public bool DrivingInRealTime { get; set; } = false;
    }
}
