using UnityEngine;

/// <summary>
/// Screen multipliers against the design screen of 640x960 (iPhone retina, portrait). Both are 1
/// until DetectDimensions runs.
/// </summary>
public static class DrawingSettings
{
    private const float DesignWidth = 640f;
    private const float DesignHeight = 960f;

    public static float WidthMultiplier = 1f;
    public static float HeightMultiplier = 1f;
    public static AVScaleType ScaleType = AVScaleType.Width;

    /// <summary>
    /// Reads the screen size; ScaleType names the smaller multiplier, so scaled art fits both ways.
    /// </summary>
    public static void DetectDimensions()
    {
        WidthMultiplier = Screen.width / DesignWidth;
        HeightMultiplier = Screen.height / DesignHeight;
        ScaleType = WidthMultiplier < HeightMultiplier ? AVScaleType.Width : AVScaleType.Height;
    }
}
