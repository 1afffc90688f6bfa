/*
 * iOS Twitter implementation that always reports logged in; its login and posting bodies are
 * empty.
 */
using UnityEngine;

public class AVTwitterUnityIOS : AVTwitterUnity
{
    public override bool IsLoggedIn()
    {
        return true;
    }

    public override void Login()
    {
        
    }

    public override void PostMessage(string msg)
    {
    }

}
