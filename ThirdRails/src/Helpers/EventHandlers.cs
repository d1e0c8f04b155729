/*
 * Declares four delegate types with the standard sender-plus-arguments event shape, each taking
 * its own argument class, so handlers attached to one event cannot be attached to another.
 */
namespace ThirdRails.Helpers;

public delegate void AnnouncementEventHandler(object sender, AnnouncementEventArgs e);

public delegate void RealTimeToggleEventHandler(object sender, RealTimeToggleEventsArgs e);

public delegate void SpeechSettingsEventHandler(object sender, SpeechSettingsEventArgs e);

public delegate void TimeTableInfoEventHandler(object sender, TimeTableInfoEventArgs e);
