/*
 * Declares five fixed-value story characters, Calm (0) through SurpriseMe (4).
 */
namespace BraneBex.Fortuna
{
    public enum WeatherStoryCharacter
    {
        Calm = 0,
        Changeable = 1,
        Wet = 2,
        Extreme = 3,
        SurpriseMe = 4
    }

}
