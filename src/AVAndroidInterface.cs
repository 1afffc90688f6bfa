/*
 * Gathers static entry points for purchases, adverts, social posting, rating and connectivity; as
 * written, none of them does any platform work. Each query returns false, zero or IntPtr.Zero, and
 * each action returns at once. The two Call methods only write the method name and signature to
 * the Unity log. The PURCHASEID constants are product identifier strings that fit the id argument
 * of the purchase methods.
 */
using System;
using UnityEngine;

public class AVAndroidInterface : MonoBehaviour
{
    public const string PURCHASEID_250000_COINS = "angry_gran_run_250000_coins";
    public const string PURCHASEID_4999_COINS = "angry_gran_run_4999_coins";
    public const string PURCHASEID_50000_COINS = "angry_gran_run_50000_coins";
    public const string PURCHASEID_RESOURCE_PACK = "angry_gran_run_resource_pack";
    public static string activityID = "AVUnityActivity";
    private static IntPtr m_Activity = IntPtr.Zero;
    private static IntPtr m_ActivityClass = IntPtr.Zero;
    public static string packageID = string.Empty;

    public static void adsToBase()
    {
    }

    public static void adsToTop()
    {
    }

    public static bool CallBoolMethod(string method, string signature, object[] args)
    {
        UnityEngine.Debug.Log("AVAndroidInterface: CallVoidMethod(" + method + "," + signature + ")");
        // Gives false for any method, signature or arguments, after the log line above.
        return false;
    }

    public static void CallVoidMethod(string method, string signature, object[] args)
    {
        UnityEngine.Debug.Log("AVAndroidInterface: CallVoidMethod(" + method + "," + signature + ")");
    }

    public static bool facebookIsLoggedIn()
    {
        return false;
    }

    public static void facebookLogin()
    {
    }

    private static IntPtr GetActivityClass()
    {
        return IntPtr.Zero;
    }

    /// <summary>
    /// Reports zero for any id, whether it is known, unknown or null.
    /// </summary>
    public static int getAmountPurchased(string id)
    {
        return 0;
    }

    private static IntPtr GetMethodID(string method, string signature)
    {
        return IntPtr.Zero;
    }

    /// <summary>
    /// Any id, null included, counts as not purchased.
    /// </summary>
    public static bool hasPurchasedManaged(string id)
    {
        return false;
    }

    public static void hideAds()
    {
    }

    /// <summary>
    /// Always reporting offline means callers take their offline path.
    /// </summary>
    public static bool isOnline()
    {
        return false;
    }

    public static void postFacebookMessage(string msg)
    {
    }

    public static void postTwitterMessage(string msg)
    {
    }

    public static void RateGame(string name, string package)
    {
    }

    public static void requestPurchase(string id)
    {
    }

    public static void restorePurchases()
    {
    }

    public static void showAds()
    {
    }

    public static void showConfirmBox(string title, string message)
    {
    }

    public static bool twitterIsLoggedIn()
    {
        return false;
    }

    public static void twitterLogin()
    {
    }

    public static void twitterPostMessage(string msg)
    {
    }
}
