using UnityEngine;

/// <summary>
/// Social manager class to handle all twitter functionality. Extend this prefab to create platform specific functions.
/// </summary>
public abstract class AVTwitterUnity : MonoBehaviour
{
    /// <summary>
    /// Returned by Instance, which never creates one. Callers get null until something assigns this
    /// field.
    /// </summary>
    private static AVTwitterUnity m_Instance;

    /// <summary>
    /// Your Twitter instance to send all commands to.
    /// </summary>
    public static AVTwitterUnity Instance
    {
        get
        {
            if (m_Instance == null)
            {
            }

            return m_Instance;
        }
    }

    /// <summary>
    /// Returns true if the twitter user is logged in.
    /// </summary>
    /// <returns></returns>
    public abstract bool IsLoggedIn();

    /// <summary>
    /// Login to Twitter where necissary.
    /// </summary>
    public abstract void Login();
    
    /// <summary>
    /// Posts a message to the personal twitter feed
    /// </summary>
    /// <param name="msg">Post to be posted onto the users feed.</param>
    public abstract void PostMessage(string msg);
}
