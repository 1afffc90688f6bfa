/// <summary>
/// Android Twitter implementation that forwards login state, login and message posting straight to
/// the Android interface calls.
/// </summary>
public class AVTwitterUnityAndroid : AVTwitterUnity
{
    public override bool IsLoggedIn()
    {
        return AVAndroidInterface.twitterIsLoggedIn();
    }

    public override void Login()
    {
        AVAndroidInterface.twitterLogin();
    }

    public override void PostMessage(string msg)
    {
        AVAndroidInterface.postTwitterMessage(msg);
    }
}
