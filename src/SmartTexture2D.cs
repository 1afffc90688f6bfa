using System;
using UnityEngine;

/// <summary>
/// A texture named by its Resources path, loaded on first use and kept. One art size ships, so
/// SizeMultiplier is 1.
/// </summary>
[Serializable]
public class SmartTexture2D
{
    public string m_TexturePath;
    public float SizeMultiplier = 1f;

    private Texture2D m_Texture;

    public Texture2D Texture
    {
        get
        {
            if (m_Texture == null)
            {
                m_Texture = Resources.Load(m_TexturePath, typeof(Texture2D)) as Texture2D;
            }
            return m_Texture;
        }
    }
}
