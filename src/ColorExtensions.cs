/*
 * Colour helpers that either replace the alpha or flatten a translucent colour onto white.
 */
using UnityEngine;

public static class ColorExtensions
{
    public static Color CopyWithAlpha(this Color color, float alpha)
    {
        return new Color(color.r, color.g, color.b, alpha);
    }

    public static Color BlendedWithWhite(this Color color, float alpha)
    {
        // Mixes each channel toward white. For example, r 0.2 at alpha 0.5 gives 0.2*0.5+0.5 =
        // 0.6.
        float newRed = color.r * alpha + (1 - alpha);
        float newGreen = color.g * alpha + (1 - alpha);
        float newBlue = color.b * alpha + (1 - alpha);
        
        return new Color(newRed, newGreen, newBlue, 1);
    }
}
