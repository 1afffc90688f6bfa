/*
 * Checks the game's saved progress and defaults in PlayerPrefs, the rating, social, advert and
 * purchase classes, the unsupported app-state client and the costume switch. Every test starts
 * from the SceneTest constructor: an empty scene on a 640x960 screen, an emptied preferences file
 * and random seed 7.
 */
using System;
using GooglePlayGames.Native;
using UnityEngine;
using Xunit;

public class ServicesTests : SceneTest
{
    static void NextRun()
    {
        // Setting the path to itself serves as a restart: the tests expect what was written before
        // it to be read back after it.
        PlayerPrefs.path = PlayerPrefs.path;
    }

    [Fact]
    public void SavedProgressIsReadBackInTheNextRunAndLoadedIntoGameData()
    {
        PlayerData.Coins = 1500;
        PlayerData.CoinMultiplier = 3;
        PlayerData.TimeSlow = 2;
        PlayerData.Resurrection = 4;
        PlayerData.Sensitivity = 0.8f;
        PlayerData.BestScore = 123.9f;
        PlayerData.SkinGirlUnlocked = 1;

        NextRun();

        Assert.Equal(1500, PlayerData.Coins);
        Assert.Equal(0.8f, PlayerData.Sensitivity);
        // 123.9 is expected back as 123, so the fraction of the best score is not kept.
        Assert.Equal(123f, PlayerData.BestScore);
        Assert.Equal(1, PlayerData.SkinGirlUnlocked);
        GameData.LoadSavedData();
        Assert.Equal(1500, GameData.CoinsToSpend);
        // A CoinMultiplier of 3 is expected to load as level 5, while the time-slow level and the
        // resurrection count load as written and the never-written magnet level loads as 0.
        Assert.Equal(5, GameData.CoinMultiplierLevel);
        Assert.Equal(2, GameData.TimeSlowlevel);
        Assert.Equal(4, GameData.ResurrectionQuantity);
        Assert.Equal(0, GameData.MagnetLevel);
    }

    [Fact]
    public void NeverWrittenValuesGiveTheirDefaults()
    {
        Assert.Equal(1f, PlayerData.Music);
        Assert.Equal(1f, PlayerData.Sound);
        Assert.Equal(0.5f, PlayerData.Sensitivity);
        Assert.Equal(0, PlayerData.PermaResurrection);
        Assert.Equal(0, PlayerData.Coins);
    }

    [Fact]
    public void AskingToRateIsRememberedAfterARestart()
    {
        AVRatingsManager android = NewObject("Ratings").AddComponent<AVRatingsManagerAndroid>();
        // One frame lets the behaviour's start-up run before the first question.
        RunFrames(1);
        Assert.False(android.HasRated());

        android.AskToRate();
        Assert.True(android.HasRated());

        NextRun();
        // An empty scene and a behaviour of the editor kind: the answer has to come from what was
        // saved, not from the first object.
        Host.Clear();
        AVRatingsManager editor = NewObject("Ratings").AddComponent<AVRatingsManagerEditor>();
        RunFrames(1);
        Assert.True(editor.HasRated());
    }

    [Fact]
    public void SocialInstancesAreMadeOnceAndEachKindAnswersAsItSays()
    {
        AVTwitterUnity twitter = AVTwitterUnity.Instance;
        // Without a platform, Instance gives the editor kind, and the same object on a second
        // call; after Login it still reports not logged in.
        Assert.IsType<AVTwitterEditor>(twitter);
        Assert.Same(twitter, AVTwitterUnity.Instance);
        twitter.Login();
        twitter.PostMessage("hello");
        Assert.False(twitter.IsLoggedIn());

        AVFacebookUnity facebook = AVFacebookUnity.Instance;
        Assert.IsType<AVFacebookUnityEditor>(facebook);
        Assert.Same(facebook, AVFacebookUnity.Instance);
        facebook.Login();
        facebook.PostScore(10);
        Assert.False(facebook.IsLoggedIn());
        Assert.Equal(string.Empty, facebook.AddLink());

        Assert.False(NewObject("Twitter").AddComponent<AVTwitterUnityAndroid>().IsLoggedIn());
        // As first made, the Android kind reports not logged in and the iOS kind reports logged
        // in.
        Assert.True(NewObject("Twitter").AddComponent<AVTwitterUnityIOS>().IsLoggedIn());
    }

    [Fact]
    public void PressedHouseAdOpensItsAddressAndIsNoLongerShown()
    {
        AVHouseAdManager manager = NewObject("HouseAds").AddComponent<AVHouseAdManager>();
        AVHouseAd ad = new AVHouseAdDefault("slot", "Art/flashPreloaderBack", "http://localhost/more-games");
        // The art is expected 640 wide, the test screen's width, and is drawn as one full-screen
        // button.
        Assert.Equal(640, ad.image.width);
        manager.FullScreenAd = ad;

        RunFrames(1);
        Assert.Contains(GUI.calls, c => c.kind == "Button" && c.texture == ad.image && c.rect == new Rect(0, 0, 640, 960));
        // Tap spends two frames; the press lands inside the button, and the frame after it is
        // expected to draw nothing.
        Tap(100, 100);

        Assert.Equal(new[] { "http://localhost/more-games" }, Application.openedURLs);
        Assert.Null(manager.FullScreenAd);
        Assert.Empty(GUI.calls);
    }

    [Fact]
    public void BannerManagerIsFoundAndRenamedOrNullWhereThereIsNone()
    {
        // Cleared so that an instance kept from an earlier test cannot answer; with no manager in
        // the scene, Instance gives null.
        AVAdwhirlManager.m_Instance = null;
        Assert.Null(AVAdwhirlManager.Instance);

        AVAdwhirlManager banner = NewObject("Ads").AddComponent<AVAdwhirlManagerAndroid>();
        Assert.Same(banner, AVAdwhirlManager.Instance);
        // Finding the manager renames its object, and a second call gives the same one.
        Assert.Equal("AVAdwhirlManager", banner.gameObject.name);
        Assert.Same(banner, AVAdwhirlManager.Instance);
        banner.ShowAdvertAtTop();
        banner.ShowAdvertAtBase();
        banner.HideAdvert();
    }

    [Fact]
    public void PurchasesStayUnpaidAndAnItemsCallbackIsTheGames()
    {
        // The purchase interface reports nothing bought, no connection and no Facebook login.
        Assert.False(AVAndroidInterface.hasPurchasedManaged(AVAndroidInterface.PURCHASEID_RESOURCE_PACK));
        Assert.Equal(0, AVAndroidInterface.getAmountPurchased(AVAndroidInterface.PURCHASEID_4999_COINS));
        Assert.False(AVAndroidInterface.isOnline());
        Assert.False(AVAndroidInterface.facebookIsLoggedIn());

        bool bought = false;
        AVInAppID item = new AVInAppID();
        // OnBought is a plain delegate, so what a purchase does is supplied by the caller.
        item.OnBought = () => bought = true;
        item.OnBought();
        Assert.True(bought);
    }

    [Fact]
    public void UnsupportedAppStateThrowsItsMessageAndRefusesNone()
    {
        UnsupportedAppStateClient client = new UnsupportedAppStateClient("no app state here");

        Assert.Equal("no app state here", Assert.Throws<NotImplementedException>(() => client.LoadState(0, null)).Message);
        Assert.Equal("no app state here", Assert.Throws<NotImplementedException>(() => client.UpdateState(0, new byte[1], null)).Message);
        // A null message is refused when the client is made.
        Assert.Throws<ArgumentNullException>(() => new UnsupportedAppStateClient(null));
    }

    [Fact]
    public void CostumesAreAllHiddenAndBackIsLeftAsItWas()
    {
        GranRunCharacters characters = new GranRunCharacters();
        foreach (var field in typeof(GranRunCharacters).GetFields())
            field.SetValue(characters, NewObject(field.Name));

        characters.Deactivate();

        foreach (var field in typeof(GranRunCharacters).GetFields())
            Assert.Equal(field.Name == "Back", ((GameObject)field.GetValue(characters)).activeSelf);
    }
}
