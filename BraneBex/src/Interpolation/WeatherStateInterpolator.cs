/*
 * Blends two weather states linearly, field by field, at a position given as a fraction from 0 to
 * 1. It returns a new state and only reads from the two inputs.
 */
namespace BraneBex.Interpolation;

using System;
using BraneBex.Model;

public sealed class WeatherStateInterpolator
{
    public WeatherState Interpolate(
        WeatherState from,
        WeatherState to,
        double position)
    {
        if (from == null) throw new ArgumentNullException(nameof(from));
        if (to == null) throw new ArgumentNullException(nameof(to));

        // NaN is tested separately because both range comparisons are false for NaN and would let
        // it through.
        if (double.IsNaN(position) || position < 0.0 || position > 1.0)
        {
            throw new ArgumentOutOfRangeException(
                nameof(position),
                position,
                "Position must be between 0.0 and 1.0.");
        }

        // Each of the seven fields is blended with the same position, independently of the others.
        return new WeatherState
        {
            Temperature = InterpolateValue(
                from.Temperature,
                to.Temperature,
                position),
            Cloudiness = InterpolateValue(
                from.Cloudiness,
                to.Cloudiness,
                position),
            Precipitation = InterpolateValue(
                from.Precipitation,
                to.Precipitation,
                position),
            Wetness = InterpolateValue(
                from.Wetness,
                to.Wetness,
                position),
            GroundSnow = InterpolateValue(
                from.GroundSnow,
                to.GroundSnow,
                position),
            PiledSnow = InterpolateValue(
                from.PiledSnow,
                to.PiledSnow,
                position),
            FogDensity = InterpolateValue(
                from.FogDensity,
                to.FogDensity,
                position)
        };
    }

    /// <summary>
    /// Standard linear blend: blending from 10 to 20 at position 0.25 gives 10 + 10 × 0.25 = 12.5.
    /// </summary>
    private static double InterpolateValue(
        double from,
        double to,
        double position)
    {
        // Preserve exact endpoint values to avoid floating-point rounding
        // at the anchors themselves.
        if (position == 0.0)
        {
            return from;
        }

        if (position == 1.0)
        {
            return to;
        }

        return from + ((to - from) * position);
    }
}
