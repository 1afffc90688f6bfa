/*
 * Checks the loading screen's drawing, link and level load, and how the font manager picks a font
 * for the screen size. Font builds a font entry from a name and size; BarWidth reads the third GUI
 * call of the last frame, which is the bar, after the back art and the frame.
 */
using UnityEngine;
using Xunit;

public class SplashTests : SceneTest
{
    static AVFont Font(string name, int size)
    {
        AVFont font = new AVFont();
        font.Name = name;
        font.Size = size;
        return font;
    }

    static float BarWidth()
    {
        return GUI.calls[2].rect.width;
    }

    [Fact]
    public void LoaderGrowsTheBarOpensTheLinkOnceThenLoadsTheLevel()
    {
        SetScreen(480, 1080);
        NewObject("Fonts").AddComponent<AVFontManager>().FontList = new AVFont[] { Font("BlankFont", 32) };
        NewObject("Loader").AddComponent<LoadGame>();

        RunFrames(60);
        // Back art as tall as the screen and centred; the grey frame; the red bar about 1/14 grown.
        Assert.Equal("flashPreloaderBack", GUI.calls[0].texture.name);
        // The art is 720 wide at the full 1080 height and centred: (480 − 720) / 2 = −120.
        Assert.Equal(new Rect(-120, 0, 720, 1080), GUI.calls[0].rect);
        // The frame is centred too: (480 − 168) / 2 = 156.
        Assert.Equal(new Rect(156, 740, 168, 28), GUI.calls[1].rect);
        Assert.Equal(Color.grey, GUI.calls[1].texture.GetPixel(0, 0));
        Assert.Equal(Color.red, GUI.calls[2].texture.GetPixel(0, 0));
        float afterOneSecond = BarWidth();
        Assert.InRange(afterOneSecond, 160f * 0.1f / 14f, 160f * 2f / 14f);
        RunFrames(60);
        Assert.True(BarWidth() > afterOneSecond);

        Tap(240, 540);
        Tap(240, 540);
        // Two taps open the link only once.
        Assert.Equal(new[] { "web adress" }, Application.openedURLs);

        // 124 frames have run so far (60 + 60 + two taps of 2), so this brings the total to 432
        // frames, 7.2 s, with no level loaded yet.
        RunFrames((int)(7.2f * 60) - 124);
        Assert.Equal(string.Empty, Application.loadedLevelName);
        int frames = 0;
        while (Application.loadedLevelName != "Level_Demo" && frames++ < 60)
            Host.RunFrame(Frame);
        Assert.InRange(Time.time, 7.25f, 7.6f);
        // The bar follows the load into the upper half of its width.
        Assert.True(BarWidth() > 150f, "bar width " + BarWidth());
    }

    [Fact]
    public void FontClosestToTargetTimesMultiplierWinsAndEarlierWinsATie()
    {
        SetScreen(1280, 1920);
        AVFontManager manager = NewObject("Fonts").AddComponent<AVFontManager>();
        manager.FontList = new AVFont[] { Font("Missing", 20), Font("BlankFont", 30), Font("Missing", 34) };

        // 16 at a multiplier of 2 is 32: a tie between 30 and 34, which the earlier wins.
        Font font = manager.GetFont(string.Empty, 16);
        Assert.Equal("BlankFont", font.name);
        Assert.Same(font, manager.GetFont(string.Empty, 16));

        manager.FontList = new AVFont[] { Font("Missing", 34), Font("BlankFont", 30) };
        // Of the tied 34 and 30, the earlier is Missing, so the result is null rather than the
        // loadable 30.
        Assert.Null(manager.GetFont(string.Empty, 16));
        manager.FontList = new AVFont[] { Font("BlankFont", 30), Font("Missing", 10) };
        // 6 × 2 = 12 lies 2 from 10 and 18 from 30, so Missing wins and gives null.
        Assert.Null(manager.GetFont(string.Empty, 6));
    }

    [Fact]
    public void FontListEmptyGivesNull()
    {
        AVFontManager manager = NewObject("Fonts").AddComponent<AVFontManager>();
        manager.FontList = new AVFont[0];

        Assert.Null(manager.GetFont(string.Empty, 32));
    }
}
