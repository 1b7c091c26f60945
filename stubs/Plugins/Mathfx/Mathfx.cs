// Stand-in for the Mathfx easing helpers: interpolation that eases out (Sinerp) or eases in (Coserp).

using System;

public static class Mathfx
{
    // Eases out: fast at the start, slow at the end.
    public static float Sinerp(float start, float end, float value)
    {
        return Lerp(start, end, (float)Math.Sin(value * Math.PI * 0.5));
    }

    // Eases in: slow at the start, fast at the end.
    public static float Coserp(float start, float end, float value)
    {
        return Lerp(start, end, 1f - (float)Math.Cos(value * Math.PI * 0.5));
    }

    // Like the engine's Mathf.Lerp: t is clamped to [0, 1].
    static float Lerp(float start, float end, float t)
    {
        return start + (end - start) * Math.Clamp(t, 0f, 1f);
    }
}
