/*
 * Declares the shared weather enums: fog strength, season, weather profile, and whether story
 * anchors trigger on elapsed time or on distance.
 */
namespace BraneBex.Model
{
    public enum FogMode
    {
        Subtle = 0,
        Haze = 1,
        Fog = 2,
        DenseFog = 3,
        /// <summary>
        /// None is 4, not 0, so an unset FogMode value defaults to Subtle.
        /// </summary>
        None = 4
    }

    public enum Season
    {
        Spring = 0,
        Summer = 1,
        Autumn = 2,
        Winter = 3,
        Auto = 4
    }

    public enum WeatherProfileType
    {
        Clear = 0,
        LightCloud = 1,
        HeavyCloud = 2,
        LightRain = 3,
        HeavyRain = 4,
        Thunderstorm = 5,
        LightSnow = 6,
        HeavySnow = 7
    }

    public enum WeatherTriggerMode
    {
        Time = 0,
        Distance = 1
    }
}
