using UnityEngine;

/// <summary>
/// Font manager class. Please only put one of these in one of your scenes.
/// </summary>
public class AVFontManager : MonoBehaviour 
{
    public AVFont[] FontList;

    public static AVFontManager Manager;

    //Color definitions, where possible use Unity Color class.
    public static Color color_AngryGranRunScoreYellow       = new Color(1f, 0.8f, 0f, 1f);
    public static Color color_AngryGranRunBuyCoinsYellow    = new Color(1f, 0.8f, 0f, 1f);

    /// <summary>
    /// Assigns itself as the font manager, very important!
    /// </summary>
    private void Awake()
    {
        // The last instance to wake wins. Callers reach GetFont through this static field.
        Manager = this;
    }

    /// <summary>
    /// Fetches a font which most approriately matches the target size based on the OS running.
    /// </summary>
    /// <param name="name">Name of the font</param>
    /// <param name="targetSize">Target size, normally using the default iPhone retina resolution.</param>
    /// <returns></returns>
    public Font GetFont(string name, int targetSize)
    {
        if (FontList.Length > 0)
        {
            // Scales the design size by the active screen multiplier. For example, a target of 32
            // with a multiplier of 1.5 gives 48, which picks a 48 font over a 24.
            float calcSize = targetSize * (DrawingSettings.ScaleType == AVScaleType.Width ? DrawingSettings.WidthMultiplier : DrawingSettings.HeightMultiplier);

            AVFont closestFont = FontList[0];
            for (int i = 1; i < FontList.Length; ++i)
            {
                // Strict less-than keeps the earlier entry on a tie, so list order decides ties.
                if (Mathf.Abs(calcSize - FontList[i].Size) < Mathf.Abs(calcSize - closestFont.Size))
                {
                    closestFont = FontList[i];
                }
            }

            if (closestFont != null)
            {
                return closestFont.Load();
            }
            return null;
        }
        else
        {
            Debug.LogError("AVFontManager: GetFont() - * No fonts in font list *");
            return null;
        }
    }
}
