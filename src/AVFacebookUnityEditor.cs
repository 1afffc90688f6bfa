/*
 * Stands in for the Facebook layer in the editor. Each override only writes a line to the Unity
 * console, so callers run without any network call, and IsLoggedIn always answers false.
 */
using UnityEngine;

/// <summary>
/// Editor implementation that logs each call and always reports logged out.
/// </summary>
public class AVFacebookUnityEditor : AVFacebookUnity
{
    public override bool IsLoggedIn()
    {
        Debug.Log("Facebook is logged in: false");
        return false;
    }

    public override void Login()
    {
        Debug.Log("Facebook Logging In");
    }

    public override void PostMessage(string msg)
    {
        Debug.Log("Facebook posting message: " + msg);
    }

    public override string AddLink()
    {
        Debug.Log("Facebook adding link");
        // Returns an empty string, so callers never get a link to use.
        return string.Empty;
    }

    public override void Like()
    {
        Debug.Log("Facebook liking page");
    }

    public override void PostScore(int score)
    {
        Debug.Log("Facebook posting score: " + score);
    }

    public override void ConvertPost(string msg)
    {
        Debug.Log("Facebook converting post: " + msg);
    }
}
