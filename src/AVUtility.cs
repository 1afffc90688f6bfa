using System.Globalization;
using UnityEngine;

/// <summary>
/// Small helpers shared by the menus.
/// </summary>
public static class AVUtility
{
    /// <summary>
    /// Groups thousands with commas whatever the device's culture, for example 1234567 gives
    /// "1,234,567".
    /// </summary>
    public static string NumberWithCommas(int number)
    {
        return number.ToString("#,0", CultureInfo.InvariantCulture);
    }

    public static void OpenURL(string url)
    {
        Application.OpenURL(url);
    }
}
