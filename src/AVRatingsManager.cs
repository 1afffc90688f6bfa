using UnityEngine;

/// <summary>
/// Base of the platform rating prompts. Subclasses flag the player as asked and show the prompt.
/// </summary>
public abstract class AVRatingsManager : MonoBehaviour
{
    void Start()
    {
        OnStart();
    }

    /// <summary>
    /// Called from Start; subclasses add their own setup.
    /// </summary>
    protected virtual void OnStart()
    {
    }

    /// <summary>
    /// Subclasses show the prompt, then call this base.
    /// </summary>
    public virtual void AskToRate()
    {
        Debug.Log("AVRatingsManager: AskToRate()");
    }

    public abstract bool HasRated();
}
