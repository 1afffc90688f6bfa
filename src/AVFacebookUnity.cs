using UnityEngine;
using Parse;

/// <summary>
/// Social manager class to handle all Facebook functionality. Extend this prefab to create platform specific functions.
/// </summary>
public abstract class AVFacebookUnity : MonoBehaviour
{   
    /// <summary>
    /// Static and public, so any caller can read or replace it before sharing.
    /// </summary>
    public static string AppID = "YOUR_FACEBOOK_APP_ID";

    /// <summary>
    /// Shared by every caller through Instance, which fills it on first read.
    /// </summary>
    private static AVFacebookUnity m_Instance;

    /// <summary>
    /// Your Facebook instance to send all commands to. Creates an instance of itself when none exists.
    /// </summary>
    public static AVFacebookUnity Instance
    {
        get
        {
            if (m_Instance == null)
            {
                // Created lazily on first access. This getter only ever creates the editor
                // implementation, attached to a new empty GameObject.
                m_Instance = new GameObject().AddComponent<AVFacebookUnityEditor>();
            }

            return m_Instance;
        }
    }

    /// <summary>
    /// Returns true if the Facebook user is logged in.
    /// </summary>
    /// <returns></returns>
    public abstract bool IsLoggedIn();

    /// <summary>
    /// Login to Facebook where necissary.
    /// </summary>
    public abstract void Login();

    /// <summary>
    /// Posts a message to the personal Facebook feed
    /// </summary>
    /// <param name="msg">Post to be posted onto the users feed.</param>
    public abstract void PostMessage(string msg);

    /// <summary>
    /// Allows you to add a link to the users feed.
    /// </summary>
    /// <returns></returns>
    public abstract string AddLink();

    /// <summary>
    /// Allows the user to "Like" a particular page on Facebook.
    /// </summary>
    public abstract void Like();

    /// <summary>
    /// Converts a score into a post.
    /// </summary>
    /// <param name="score"></param>
    public abstract void PostScore(int score);

    /// <summary>
    /// Converts a post into a user websafe link ready to be posted over facebook.
    /// </summary>
    /// <param name="msg"></param>
    public abstract void ConvertPost(string msg);
}
