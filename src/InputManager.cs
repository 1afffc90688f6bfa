using System;
using UnityEngine;

/// <summary>
/// Turns the frame's touches into events: one per touch, by its phase. Ended and Canceled both
/// raise TouchEnded.
/// </summary>
public class InputManager : MonoBehaviour
{
    private static InputManager m_Instance;

    public event EventHandler<Touch> TouchBegin;
    public event EventHandler<Touch> TouchMoved;
    public event EventHandler<Touch> TouchEnded;

    /// <summary>
    /// The scene's input manager; one is made on a new GameObject where the scene has none, so the
    /// engine updates it.
    /// </summary>
    public static InputManager Instance
    {
        get
        {
            if (m_Instance == null)
            {
                m_Instance = (InputManager)FindObjectOfType(typeof(InputManager));
                if (m_Instance == null)
                {
                    m_Instance = new GameObject().AddComponent<InputManager>();
                }
            }
            return m_Instance;
        }
    }

    void Update()
    {
        foreach (Touch touch in Input.touches)
        {
            EventHandler<Touch> handler = null;
            switch (touch.phase)
            {
                case TouchPhase.Began: handler = TouchBegin; break;
                case TouchPhase.Moved: handler = TouchMoved; break;
                case TouchPhase.Ended:
                case TouchPhase.Canceled: handler = TouchEnded; break;
            }
            if (handler != null)
            {
                handler(this, touch);
            }
        }
    }
}
