namespace ThirdRailsCore.Classes
{
    /// <summary>
    /// Language of the announcements (SpeechSettings.Language, AnnouncementRepository) and of a
    /// voice (TRSpeech.GetVoiceLanguage).
    /// </summary>
    public enum AnnouncementLanguage
    {
        Englisch,
        AmericanEnglish,
        EnglishGB,
        German,
        Dutch,
        NotSupported
    }
}
