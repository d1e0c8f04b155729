/*
 * Declares two voice kinds, TTS and AI, so TTS is 0 and AI is 1.
 */
namespace PellaNix.Enums
{

    public enum VoiceType
    {
        TTS, AI
    }
}
