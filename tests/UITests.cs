/*
 * Exercises individual UI components by stepping frames and calling their handlers directly: the
 * in-game overlay, the eased stamina bar, the rate-app button and panel, the world selection
 * panels, and the ad animation callbacks. Tests build components with `Make` or on bare
 * GameObjects, then advance time with `Steps` to observe fades and easing. The rate-app panel
 * tests also check the side effects left behind, the opened URL and the saved `playerData` string
 * in PlayerPrefs.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using Xunit;

public class UITests : EngineTest
{
    [Fact]
    public void GameUserInterfaceSetsAlphaAndDisablesPauseButton()
    {
        GameUserInterface ui = Make<GameUserInterface>();
        // Called before any pause button is assigned, so a missing button must not throw.
        ui.DisablePauseButton();
        ui.SetAlpha(0.4f);
        Assert.Equal(0.4f, ui.GetComponent<CanvasGroup>().alpha);

        ui.gameRoomPauseButton = Make<GameRoomPauseButton>();
        ui.DisablePauseButton();
        Assert.False(ui.gameRoomPauseButton.GetComponent<Button>().interactable);
    }

    [Fact]
    public void StaminaBarEasesToTargetAndAddsChanges()
    {
        GameObject barObject = new GameObject("StaminaBar");
        Image image = barObject.AddComponent<Image>();
        StaminaBar bar = barObject.AddComponent<StaminaBar>();
        bar.SetBarLevelImmediately(0.7f);
        Assert.Equal(0.7f, image.fillAmount);
        bar.SetBarLevelImmediately(0f);

        // From 0 to 0.5 the bar moves 0.02 per step, with the first step applied during the call;
        // after 24 steps it is still moving, and the 25th lands exactly on the target and stops
        // it.
        bar.ChangeBarLevel(0.5f);
        Assert.Equal(0.02f, image.fillAmount, 5);
        Steps(23);
        Assert.True(bar.IsBarMoving);
        Steps(2);
        Assert.Equal(0.5f, bar.BarLevel, 5);
        Assert.Equal(0.5f, image.fillAmount, 5);
        Assert.False(bar.IsBarMoving);

        // Changes add to the target rather than the shown level: 0.5+0.2-0.4 settles at 0.3, even
        // though the second change comes in mid-move.
        bar.ChangeBarLevel(0.2f);
        Steps(3);
        bar.ChangeBarLevel(-0.4f);
        Steps(20);
        Assert.Equal(0.3f, bar.BarLevel, 5);
    }

    [Fact]
    public void RateAppButtonFiresOnlyOnReleaseOverIt()
    {
        RateAppButton button = Make<RateAppButton>();
        button.buttonTargetGraphic = Make<Image>();
        button.buttonTargetText = Make<Text>();
        button.normalButtonSprite = new Sprite();
        button.pressedButtonSprite = new Sprite();
        button.pressedTextColor = new Color(1f, 0f, 0f);
        button.onButtonPressedEvent = new UnityEvent();
        int pressed = 0;
        button.onButtonPressedEvent.AddListener(() => pressed++);

        // The handlers are passed null event data, so these paths must not read it.
        button.OnPointerDown(null);
        Assert.Same(button.pressedButtonSprite, button.buttonTargetGraphic.sprite);
        Assert.Equal(button.pressedTextColor, button.buttonTargetText.color);
        button.OnPointerUp(null);
        Assert.Equal(1, pressed);
        Assert.Same(button.normalButtonSprite, button.buttonTargetGraphic.sprite);
        Assert.Equal(Color.white, button.buttonTargetText.color);

        button.OnPointerDown(null);
        // Leaving the button before release cancels the press: no event fires and the normal
        // sprite comes back.
        button.OnPointerExit(null);
        button.OnPointerUp(null);
        Assert.Equal(1, pressed);
        Assert.Same(button.normalButtonSprite, button.buttonTargetGraphic.sprite);
    }

    [Theory]
    [InlineData(RuntimePlatform.Android)]
    [InlineData(RuntimePlatform.IPhonePlayer)]
    public void RateAppPanelFadesInAndRateUsOpensStore(RuntimePlatform platform)
    {
        // The store link is chosen by the runtime platform; each case expects the matching
        // `Globals` link to be opened.
        Application.platform = platform;
        Globals globals = Singleton<Globals>.instance;
        globals.rateAppLink_iOS = "https://ios.example/rate";
        RateAppPanelController panel = Make<RateAppPanelController>();
        CanvasGroup canvasGroup = panel.GetComponent<CanvasGroup>();

        // After one step the panel is still fully transparent; it is opaque within the following
        // 20 steps.
        Steps(1);
        Assert.Equal(0f, canvasGroup.alpha);
        Steps(20);
        Assert.Equal(1f, canvasGroup.alpha);
        panel.OnRateUsButtonPressed();
        Steps(20);

        Assert.Equal(platform == RuntimePlatform.Android ? globals.rateAppLink_Android : globals.rateAppLink_iOS, Application.openedURL);
        // Rating is written straight to the saved `playerData` JSON, not only kept in memory.
        Assert.Contains("\"gameRated\":true", PlayerPrefs.GetString("playerData"));
        Assert.Equal(0f, canvasGroup.alpha);
        Assert.False(panel.gameObject.activeSelf);
    }

    [Fact]
    public void RateAppPanelCancelOnlyFadesOut()
    {
        RateAppPanelController panel = Make<RateAppPanelController>();
        // Lets the fade-in finish before cancelling, so the fade-out starts from full alpha.
        Steps(20);

        panel.OnCancelButtonPressed();
        Steps(20);

        Assert.False(panel.gameObject.activeSelf);
        Assert.Null(Application.openedURL);
        Assert.False(Singleton<UserPreferences>.instance.playerData.gameRated);
    }

    [Fact]
    public void WorldPanelsShowTheirNumbers()
    {
        UI_LockedWorldPanel locked = Make<UI_LockedWorldPanel>();
        Text[] lockedTexts = { Make<Text>(), Make<Text>() };
        // Field names are passed as strings, so they must be kept in step with the panel's fields,
        // including spellings such as `_worldArtworld`.
        Wire(locked, "_worldCountText", lockedTexts[0]);
        Wire(locked, "_worldUnlockPrice", lockedTexts[1]);
        locked.Initialize(3, 1500);
        Assert.Equal(("3", "1500"), (lockedTexts[0].text, lockedTexts[1].text));
        locked.Disable();
        Assert.False(locked.gameObject.activeSelf);
        locked.Enable();
        Assert.True(locked.gameObject.activeSelf);

        UI_UnlockedWorldPanel unlocked = Make<UI_UnlockedWorldPanel>();
        Text count = Make<Text>(), progress = Make<Text>();
        Slider slider = Make<Slider>();
        Image artwork = Make<Image>();
        Wire(unlocked, "_worldCountText", count);
        Wire(unlocked, "_worldProgressText", progress);
        Wire(unlocked, "_worldProgressSlider", slider);
        Wire(unlocked, "_worldArtworld", artwork);
        Color colour = new Color(0.1f, 0.2f, 0.3f);
        Sprite sprite = new Sprite();
        // Arguments are world number, progress, total, colour and artwork; 3 of 10 gives the text
        // "3/10" and a slider value of 0.3, and the colour goes to the slider's disabled colour.
        unlocked.Initialize(2, 3, 10, colour, sprite);
        Assert.Equal(("2", "3/10"), (count.text, progress.text));
        Assert.Equal(0.3f, slider.value, 5);
        Assert.Equal(colour, slider.colors.disabledColor);
        Assert.Same(sprite, artwork.sprite);
        unlocked.Disable();
        Assert.False(unlocked.gameObject.activeSelf);
    }

    [Fact]
    public void AdsAnimationsCallBackAtTheEndOfEachAnimation()
    {
        GameObject adObject = new GameObject("Ad");
        Animator animator = adObject.AddComponent<Animator>();
        AdsAnimationsController ad = adObject.AddComponent<AdsAnimationsController>();
        List<string> ended = new List<string>();

        // Both animations are triggered in order, and both callbacks are held until their end
        // events; neither runs at trigger time.
        ad.PlayApearAnimation(() => ended.Add("apear"));
        ad.PlayDisapearAnimation(() => ended.Add("disapear"));
        Assert.Equal(new[] { "Apear", "Disapear" }, animator.triggers);
        Assert.Empty(ended);
        // Each end event runs only the callback stored for its own animation, so the two can be
        // pending at the same time.
        ad.OnApearAnimationEnd();
        ad.OnDisapearAnimationEnd();

        Assert.Equal(new[] { "apear", "disapear" }, ended);
    }
}
