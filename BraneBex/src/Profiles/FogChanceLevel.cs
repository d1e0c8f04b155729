/*
 * Ranks four fog chance levels, from None (0) to Heavy (3).
 */
namespace BraneBex.Profiles
{
    public enum FogChanceLevel
    {
        None = 0,
        Light = 1,
        Moderate = 2,
        Heavy = 3
    }
}
