using UnityEngine;

/// <summary>
/// Abstract banner ad manager, reachable through a static instance.
/// </summary>
public abstract class AVAdwhirlManager : MonoBehaviour
{
    #region Properties
    /// <summary>
    /// Instance of the class, so that it can be accessed by other scripts
    /// instead of referencing it at design time.
    /// </summary>
    public static AVAdwhirlManager m_Instance = null;
    public static AVAdwhirlManager Instance
    {
        get
        {
            // The first access searches the scene for an active subclass. If none exists it
            // returns null and searches again on the next access.
            if (m_Instance == null)
            {
                m_Instance = (AVAdwhirlManager)FindObjectOfType(typeof(AVAdwhirlManager));
                if (m_Instance != null)
                {
                    // The found object's GameObject is renamed to AVAdwhirlManager.
                    m_Instance.gameObject.name = typeof(AVAdwhirlManager).ToString();
                }
            }

            return m_Instance;
        }
    }

    #endregion

    #region Methods ( Public )
    public abstract void ShowAdvertAtTop();

    public abstract void ShowAdvertAtBase();

    public abstract void HideAdvert();
    #endregion
}
