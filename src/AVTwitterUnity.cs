using UnityEngine;

/// <summary>
/// Social manager class to handle all twitter functionality. Extend this prefab to create platform specific functions.
/// </summary>
public abstract class AVTwitterUnity : MonoBehaviour
{
    /// <summary>
    /// Shared by every caller through Instance, which fills it on first read.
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
                // Created lazily on first access, as the editor implementation on a new empty
                // GameObject.
                m_Instance = new GameObject().AddComponent<AVTwitterEditor>();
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
