/// <summary>
/// Shows, moves or hides the Android advert by passing each request straight to AVAndroidInterface.
/// </summary>
public class AVAdwhirlManagerAndroid : AVAdwhirlManager
{
    public override void ShowAdvertAtTop()
    {
        AVAndroidInterface.adsToTop();
    }

    public override void ShowAdvertAtBase()
    {
        AVAndroidInterface.adsToBase();
    }

    public override void HideAdvert()
    {
        AVAndroidInterface.hideAds();
    }
}
