/*
 * Editor Twitter implementation that only logs login and posts, and always reports not logged in.
 */
using UnityEngine;

public class AVTwitterEditor : AVTwitterUnity
{
    public override bool IsLoggedIn()
    {
        return false;
    }

    public override void Login()
    {
        Debug.Log("Twitter Logging In");
    }

    public override void PostMessage(string msg)
    {
        Debug.Log("Twitter posting message: " + msg);
    }
}
