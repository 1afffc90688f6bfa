/*
 * xUnit tests drive the game's immediate-mode GUI controls through a SceneTest harness that fakes
 * the screen, the input and the GUI. The fake GUI records each call with its rect, text, texture
 * and color, and the tests read those records back. Each test sets a screen size, builds controls,
 * runs frames or calls OnUpdate and OnDraw, then checks what was drawn. The numbers assume a base
 * of 640x960, so a 1280x1920 screen doubles every rect. Input positions count y from the bottom,
 * so the tests write 1920 - y or 960 - y to hit GUI y.
 */
using System.Globalization;
using System.Linq;
using System.Threading;
using UnityEngine;
using Xunit;

public class GuiTests : SceneTest
{
    /// <summary>
    /// Full-screen parent rect matching the 1280x1920 screen the tests set.
    /// </summary>
    static readonly Rect Screen2x = new Rect(0, 0, 1280, 1920);

    /// <summary>
    /// Single throws unless exactly one recorded call has this kind, so every use also asserts that
    /// the element was drawn once.
    /// </summary>
    static GUICall Drawn(string kind)
    {
        return GUI.calls.Single(c => c.kind == kind);
    }

    /// <summary>
    /// Texture wrapper given an asset path; the store and slider controls take this type rather
    /// than a raw Texture2D.
    /// </summary>
    static SmartTexture2D Art()
    {
        SmartTexture2D texture = new SmartTexture2D();
        texture.m_TexturePath = "Art/flashPreloaderBack";
        return texture;
    }

    [Fact]
    public void ControlsAreScaledAnchoredAndDrawnWhileActive()
    {
        SetScreen(1280, 1920);
        GUILabelControl label = new GUILabelControl("Score", new Rect(10, 20, 100, 40), new GUIStyle(), AVScaleType.Width);
        label.Anchor = new Vector2(0.5f, 1f);
        Texture2D art = new Texture2D(4, 4);
        GUITextureControl texture = new GUITextureControl(art, new Rect(0, 0, 50, 50), AVScaleType.Height);
        texture.Alpha = 0.5f;
        GUIControl screen = new GUIControl();
        screen.AddChild(label);
        screen.AddChild(texture);

        screen.OnUpdate(Screen2x);
        screen.OnDraw(Screen2x);

        // With scale 2 the label becomes 200x80. Anchor (0.5, 1) ties it to the screen's
        // mid-bottom point (640, 1920), so x = 640 + 20 - 100 and y = 1920 + 40 - 80.
        Assert.Equal(new Rect(560, 1880, 200, 80), Drawn("Label").rect);
        Assert.Equal("Score", Drawn("Label").text);
        // Height scaling with factor 2 turns 50x50 into 100x100.
        Assert.Equal(new Rect(0, 0, 100, 100), Drawn("DrawTexture").rect);
        Assert.Equal(0.5f, Drawn("DrawTexture").color.a);
        // The alpha of 0.5 tints only the texture draw, and GUI.color is back to white afterwards.
        Assert.Equal(Color.white, GUI.color);

        // Clearing the record first lets the next check see only what the second draw produced.
        GUI.calls.Clear();
        label.Active = false;
        screen.OnDraw(Screen2x);
        Assert.DoesNotContain(GUI.calls, c => c.kind == "Label");
    }

    [Fact]
    public void RectangleControlPlacesItsChildrenInItsOwnRect()
    {
        SetScreen(1280, 1920);
        GUIRectangleControl panel = new GUIRectangleControl(new Rect(100, 50, 0, 0), AVScaleType.Both);
        panel.AddChild(new GUILabelControl("Title", new Rect(0, 0, 100, 40), new GUIStyle(), AVScaleType.Width));

        panel.OnUpdate(new Rect(10, 10, 1280, 1920));
        panel.OnDraw(Screen2x);

        // Panel origin (100, 50) scaled by 2 gives (200, 100), plus the (10, 10) parent offset
        // passed to OnUpdate. The child at (0, 0) lands there with its own scaled size of 200x80.
        Assert.Equal(new Rect(210, 110, 200, 80), Drawn("Label").rect);
    }

    [Theory]
    [InlineData(1280, 960, AVScaleType.Height, 20f, 10f)]
    [InlineData(640, 1920, AVScaleType.Width, 10f, 20f)]
    public void ScreenSizeSetsTheMultipliersAndTheScaleType(int width, int height, AVScaleType scaleType, float x, float y)
    {
        SetScreen(width, height);
        GUITextureControl control = new GUITextureControl(new Texture2D(1, 1), new Rect(10, 10, 10, 10), AVScaleType.Both);

        control.OnUpdate(new Rect(0, 0, width, height));
        control.OnDraw(new Rect(0, 0, width, height));

        // The multipliers are width/640 and height/960: 1280x960 gives 2 and 1 and picks Height,
        // while 640x1920 gives 1 and 2 and picks Width, so the axis with the smaller factor names
        // the scale type.
        Assert.Equal(scaleType, DrawingSettings.ScaleType);
        // The 10x10 rect at (10, 10) is scaled per axis, giving (x, y, x, y).
        Assert.Equal(new Rect(x, y, x, y), Drawn("DrawTexture").rect);
    }

    [Fact]
    public void ButtonBouncesInWhenActivatedAndCallsItsFunctionWhenClicked()
    {
        SetScreen(1280, 1920);
        int clicks = 0;
        GUIButtonControl button = new GUIButtonControl(new GUIStyle(), "Play", new Rect(0, 0, 100, 50), () => clicks++, AVScaleType.Width);

        button.Active = true;
        // One half-second frame after activation leaves the button at 70% of its scaled 200x100
        // size, centred: (200 - 140) / 2 = 30 and (100 - 70) / 2 = 15.
        RunFrames(1, 0.5f);
        button.OnUpdate(Screen2x);
        button.OnDraw(Screen2x);
        Assert.Equal(new Rect(30, 15, 140, 70), Drawn("Button").rect);

        // Twenty more updates let the bounce settle, so the click test uses the full rect.
        for (int i = 0; i < 20; i++)
            button.OnUpdate(Screen2x);
        // Mouse y 1920 - 50 is GUI y 50, and x 190 is inside the 200-wide button.
        Input.mousePosition = new Vector3(190, 1920 - 50, 0);
        Input.leftButtonHeld = true;
        RunFrames(1);
        button.OnDraw(Screen2x);
        Assert.Equal(1, clicks);

        // The button is released and pressed again at x 210, just past its right edge, so the
        // count must stay at 1.
        Input.leftButtonHeld = false;
        RunFrames(1);
        Input.mousePosition = new Vector3(210, 1920 - 50, 0);
        Input.leftButtonHeld = true;
        RunFrames(1);
        button.OnDraw(Screen2x);
        Assert.Equal(1, clicks);
    }

    [Fact]
    public void GUITextOffsetIsScaledByTheScreenWidth()
    {
        Screen.width = 1280;
        GameObject text = NewObject("Text");
        text.AddComponent<GUITextScaleScript>();
        text.GetComponent<GUIText>().pixelOffset = new Vector2(10, 20);

        RunFrames(1);

        // On a 1280-wide screen the script doubles the text's pixel offset after one frame.
        Assert.Equal(new Vector2(20, 40), text.GetComponent<GUIText>().pixelOffset);
    }

    /// <summary>
    /// Builds a 640x400 view over content of the given height; with 1000 of content the scroll
    /// range runs from 0 to 600.
    /// </summary>
    GUIScrollViewControl NewScrollView(float contentHeight)
    {
        GameData.GameState = GameState.MenuStatistics;
        return new GUIScrollViewControl(new Rect(0, 0, 640, 400), new Rect(0, 0, 640, contentHeight), AVScaleType.Width);
    }

    /// <summary>
    /// Exposes one touch with the given phase and vertical delta for a single frame of deltaTime
    /// seconds, then removes it and updates the view, so each call is one step of a drag or a
    /// coast.
    /// </summary>
    static void TouchFrame(TouchPhase phase, float deltaY, GUIScrollViewControl view, float deltaTime = 0.1f)
    {
        Touch touch = new Touch();
        touch.phase = phase;
        touch.deltaPosition = new Vector2(0, deltaY);
        Input.touches = new[] { touch };
        RunFrames(1, deltaTime);
        Input.touches = new Touch[0];
        view.OnUpdate(new Rect(0, 0, 640, 960));
    }

    [Theory]
    [InlineData(TouchPhase.Ended)]
    [InlineData(TouchPhase.Canceled)]
    public void ScrollViewFollowsTouchesThenCoastsAfterRelease(TouchPhase release)
    {
        GUIScrollViewControl view = NewScrollView(1000);

        TouchFrame(TouchPhase.Began, 0, view);
        TouchFrame(TouchPhase.Moved, 20, view);
        Assert.Equal(30f, view.ScrollPosition.y);
        TouchFrame(TouchPhase.Moved, 40, view);
        Assert.Equal(75f, view.ScrollPosition.y);

        // Released: the last step of 45 slows by 40 a second and is added each frame.
        TouchFrame(release, 0, view);
        // With 0.1 s frames the speed falls by 4 each frame: 75 + 41 = 116, then 116 + 37 = 153.
        Assert.Equal(116f, view.ScrollPosition.y, 3);
        TouchFrame(TouchPhase.Stationary, 0, view);
        Assert.Equal(153f, view.ScrollPosition.y, 3);
        // After twenty more frames the speed has reached zero, so one further frame must leave the
        // position unchanged.
        for (int i = 0; i < 20; i++)
            TouchFrame(TouchPhase.Stationary, 0, view);
        float stopped = view.ScrollPosition.y;
        TouchFrame(TouchPhase.Stationary, 0, view);
        Assert.Equal(stopped, view.ScrollPosition.y);
    }

    [Fact]
    public void ScrollViewScrollsByArrowKeysAndEdgeZonesAndStaysInBounds()
    {
        GUIScrollViewControl view = NewScrollView(1000);

        // One 0.1 s frame with the down arrow held moves the content by 80.
        Input.keysHeld.Add(KeyCode.DownArrow);
        TouchFrame(TouchPhase.Stationary, 0, view);
        Assert.Equal(80f, view.ScrollPosition.y, 3);
        Input.keysHeld.Clear();

        // A press at GUI y 400 brings the position from 80 back to 0, and a press at GUI y 560
        // takes it to 80 again.
        Input.mousePosition = new Vector3(600, 960 - 400, 0);
        Input.leftButtonHeld = true;
        TouchFrame(TouchPhase.Stationary, 0, view);
        Assert.Equal(0f, view.ScrollPosition.y, 3);
        Input.mousePosition = new Vector3(600, 960 - 560, 0);
        TouchFrame(TouchPhase.Stationary, 0, view);
        Assert.Equal(80f, view.ScrollPosition.y, 3);
        Input.leftButtonHeld = false;

        // Out-of-range positions are clamped on the next update. The maximum is content height
        // minus view height, 1000 - 400 = 600, and the minimum is 0.
        view.ScrollPosition.y = 5000;
        TouchFrame(TouchPhase.Stationary, 0, view);
        Assert.Equal(600f, view.ScrollPosition.y);
        Assert.True(view.IsScrollAtBottom());
        view.ScrollPosition.y = -50;
        TouchFrame(TouchPhase.Stationary, 0, view);
        Assert.Equal(0f, view.ScrollPosition.y);
    }

    [Fact]
    public void ScrollViewContentThatFitsStartsAtTheBeginning()
    {
        // Content of 200 fits inside the 400-high view, so any offset is reset to 0.
        GUIScrollViewControl view = NewScrollView(200);
        view.ScrollPosition.y = 50;

        TouchFrame(TouchPhase.Stationary, 0, view);

        Assert.Equal(0f, view.ScrollPosition.y);
        Assert.True(view.IsScrollAtTop());
    }

    [Fact]
    public void SliderIsDrawnAtItsScaledRectAndSetByTouchesInItsPadding()
    {
        SetScreen(1280, 1920);
        GUISlider slider = new GUISlider(Art(), Art(), new Rect(100, 200, 300, 40));

        slider.OnGUI(0);
        // Rect (100, 200, 300, 40) is doubled on the 1280x1920 screen.
        Assert.Equal(new Rect(200, 400, 600, 80), GUI.calls[0].rect);

        // Positions are in the scaled rect: (350 - 200) / 600 = 0.25. Points up to 30 outside the
        // rect still count and clamp to 0 or 1, while x 150, which is 50 to the left, is ignored
        // and the value stays 1.
        slider.UpdateSlider(new Vector2(350, 440));
        Assert.Equal(0.25f, slider.sliderPos);
        slider.UpdateSlider(new Vector2(170, 370));
        Assert.Equal(0f, slider.sliderPos);
        slider.UpdateSlider(new Vector2(830, 500));
        Assert.Equal(1f, slider.sliderPos);
        slider.UpdateSlider(new Vector2(150, 440));
        Assert.Equal(1f, slider.sliderPos);
    }

    [Theory]
    [InlineData(220f, "yes")]
    [InlineData(420f, "no")]
    public void MessageBoxAnswerCallsItsCallbackAndClosesTheBox(float x, string answer)
    {
        MenuSys menu = NewObject("Menu").AddComponent<MenuSys>();
        string answered = null;
        menu.MessageBox = new GUIMessageBox("Quit?", "Sure?", () => answered = "yes", () => answered = "no", null);

        RunFrames(1);
        // The first frame registers the menu as MenuSysData.Instance.
        Assert.Same(menu, MenuSysData.Instance);
        // Title and message are joined by three line breaks into one box text.
        Assert.Equal("Quit?\n\n\nSure?", Drawn("Box").text);
        // A tap at y 638 hits the answer buttons; x 220 picks the first answer and x 420 the
        // second.
        Tap(x, 638);

        // Answering runs the matching callback, clears MessageBox and leaves nothing drawn.
        Assert.Equal(answer, answered);
        Assert.Null(menu.MessageBox);
        Assert.Empty(GUI.calls);
    }

    /// <summary>
    /// Six level bar textures, indexed by Level 0 to 5.
    /// </summary>
    static Texture2D[] Bars()
    {
        return Enumerable.Range(0, 6).Select(i => new Texture2D(10, 4)).ToArray();
    }

    /// <summary>
    /// Fills every shared static texture the store row draws, so each store test sets them before
    /// building a row.
    /// </summary>
    static void SetStoreTextures()
    {
        GUITouchScrollButton.UpgradeTextButton = Art();
        GUITouchScrollButton.QuantityTexture = Art();
        GUITouchScrollButton.StoreEquipTexture = Art();
        GUITouchScrollButton.StoreEquippedTexture = Art();
        GUITouchScrollButton.StoreGoToPack = Art();
        GUITouchScrollButton.BuyTextButton = Art();
        GUITouchScrollButton.UpgradeMoneyIcon = Art();
        GUITouchScrollButton.FullyUpgradedTexture = Art();
        GUITouchScrollButton.LevelBars = Bars();
    }

    [Fact]
    public void StoreRowShowsLabelIconBarAndPriceAndPressCallsItsFunction()
    {
        SetStoreTextures();
        // The culture is switched to de-DE to show that the price format does not follow it; it is
        // restored after the drawn checks.
        CultureInfo culture = Thread.CurrentThread.CurrentCulture;
        Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
        int pressed = 0;
        GUITouchScrollButton row = new GUITouchScrollButton(() => pressed++, "Magnet");
        row.type = GUITouchScrollButton.TouchScrollButtonType.Level;
        row.Level = 2;
        row.MonetaryAmount = 1234567;
        Texture2D icon = new Texture2D(50, 50);
        row.SetIcon(icon);

        // GUI point (300, 75) is the centre of the 600x150 row on a 960-high screen.
        Input.mousePosition = new Vector3(300, 960 - 75, 0);
        Input.leftButtonHeld = true;
        RunFrames(1);
        bool clicked = row.HasClicked(new Rect(0, 0, 600, 150));

        Assert.Equal("Magnet", Drawn("Button").text);
        Assert.Contains(GUI.calls, c => c.texture == icon);
        // Level 2 selects LevelBars[2].
        Assert.Contains(GUI.calls, c => c.texture == GUITouchScrollButton.LevelBars[2]);
        // The amount 1234567 shows comma group separators even under de-DE.
        Assert.Equal("1,234,567", Drawn("Label").text);
        Thread.CurrentThread.CurrentCulture = culture;
        Assert.True(clicked);
        // Press calls the function given to the constructor, once per call.
        row.Press();
        Assert.Equal(1, pressed);

        // Descriptions label the row by its level; a row with no level yet keeps its text.
        row.LevelDescriptions = new[] { "Lv0", "Lv1", "Lv2" };
        GUI.calls.Clear();
        row.HasClicked(new Rect(0, 0, 600, 150));
        Assert.Equal("Lv2", Drawn("Button").text);
        // At Level -1 the row is drawn as a Box rather than a Button and keeps its own text.
        row.Level = -1;
        GUI.calls.Clear();
        row.HasClicked(new Rect(0, 0, 600, 150));
        Assert.Equal("Magnet", Drawn("Box").text);
    }

    /// <summary>
    /// Each case gives the type, level and lock state, then the element kind and static texture
    /// field expected. Only a row drawn as a Button reports a click; Level -1 shows no action
    /// image, and Level 5, the last bar, shows FullyUpgradedTexture.
    /// </summary>
    [Theory]
    [InlineData(GUITouchScrollButton.TouchScrollButtonType.Level, -1, false, "Box", null)]
    [InlineData(GUITouchScrollButton.TouchScrollButtonType.Level, 5, false, "Box", "FullyUpgradedTexture")]
    [InlineData(GUITouchScrollButton.TouchScrollButtonType.Quantity, 3, false, "Button", "BuyTextButton")]
    [InlineData(GUITouchScrollButton.TouchScrollButtonType.OneOff, 0, false, "Button", "BuyTextButton")]
    [InlineData(GUITouchScrollButton.TouchScrollButtonType.OneOff, 0, true, "Button", "StoreGoToPack")]
    [InlineData(GUITouchScrollButton.TouchScrollButtonType.OneOff, 1, false, "Button", "StoreEquipTexture")]
    [InlineData(GUITouchScrollButton.TouchScrollButtonType.OneOff, 2, false, "Button", "StoreEquippedTexture")]
    [InlineData(GUITouchScrollButton.TouchScrollButtonType.PermanentAbility, 1, false, "Button", "StoreEquippedTexture")]
    public void StoreRowImageAndClickDependOnTypeAndLevel(GUITouchScrollButton.TouchScrollButtonType type, int level, bool inAppLocked, string kind, string image)
    {
        SetStoreTextures();
        GUITouchScrollButton row = new GUITouchScrollButton(null, "Row");
        row.type = type;
        row.Level = level;
        row.InAppLocked = inAppLocked;
        row.SetIcon(new Texture2D(50, 50));
        Input.mousePosition = new Vector3(300, 960 - 75, 0);
        Input.leftButtonHeld = true;
        RunFrames(1);

        bool clicked = row.HasClicked(new Rect(0, 0, 600, 150));

        Assert.Equal(kind == "Button", clicked);
        Assert.Equal("Row", Drawn(kind).text);
        if (image != null)
        {
            // The field is looked up by name and compared through its Texture.
            SmartTexture2D expected = (SmartTexture2D)typeof(GUITouchScrollButton).GetField(image).GetValue(null);
            Assert.Contains(GUI.calls, c => c.texture == expected.Texture);
        }
        // A price label reading 0, from the unset amount, appears only when the row is not locked
        // and is either at level 0 or of Quantity type.
        Assert.Equal(!inAppLocked && (level == 0 || type == GUITouchScrollButton.TouchScrollButtonType.Quantity), GUI.calls.Any(c => c.kind == "Label" && c.text == "0"));
        // Press with a null function must run without throwing.
        row.Press();
    }
}
