using System;
using UnityEngine;

/// <summary>
/// Holder of information on a particular font, i.e. size and name. It doesn't need to be a MonoBehaviour
/// but we put it in here so we can look at it when making lists in the AVFontManager (remember, lists only
/// show in the Unity inspector if the class is a MonoBehaviour or Serialized).
/// </summary>
[System.Serializable]
public class AVFont
{
    public string Name;
    public int Size;

    private Font m_Font;

    /// <summary>
    /// Loads Resources/Fonts/&lt;Name&gt; once and caches it. A failed load leaves the cache null,
    /// so the next call tries again.
    /// </summary>
    public Font Load()
    {
        if (m_Font == null)
        {
            m_Font = Resources.Load("Fonts/" + Name, typeof(Font)) as Font;
        }
        return m_Font;
    }
}
