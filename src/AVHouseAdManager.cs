using UnityEngine;
using System.Xml.Serialization;

public class AVHouseAd
{
    public string slotId;
    public string imageURL;
    public Texture2D image;
    public string adURL;
    public float x;
    public float y;
    public bool active;
    public int updateTime;
    public bool defaultAd;
    public bool HD;

    /// <summary>
    /// Opens the advert link, then tears down the full-screen ad. This needs
    /// AVHouseAdManager.Manager to be set.
    /// </summary>
    public void AdvertPressed()
    {
        Application.OpenURL(adURL);
        AVHouseAdManager.Manager.DestroyFullScreenAd();
    }
}

public class AVHouseAdDefault : AVHouseAd
{
    public AVHouseAdDefault(string adName, string resourcesLocation, string location)
    {
        slotId = adName;
        imageURL = resourcesLocation;

        // The image is loaded from the resources path at construction, so imageURL holds a
        // resources path here, not a web address.
        SmartTexture2D picture = new SmartTexture2D();
        picture.m_TexturePath = resourcesLocation;
        image = picture.Texture;

        active = true;
        defaultAd = true;
        adURL = location;
    }
}

/// <summary>
/// Shows a house ad over the whole screen as one button; pressing it runs the ad's
/// AdvertPressed, which opens its address and stops showing it.
/// </summary>
public class AVHouseAdManager : MonoBehaviour
{
    public static AVHouseAdManager Manager;

    /// <summary>
    /// The ad being shown full screen, or null.
    /// </summary>
    public AVHouseAd FullScreenAd;

    void Awake()
    {
        Manager = this;
    }

    void OnGUI()
    {
        if (FullScreenAd != null && GUI.Button(new Rect(0, 0, Screen.width, Screen.height), FullScreenAd.image))
        {
            FullScreenAd.AdvertPressed();
        }
    }

    public void DestroyFullScreenAd()
    {
        FullScreenAd = null;
    }
}
