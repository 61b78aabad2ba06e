/*
 * Drives the consent flow. RODO.TryOpenRODOPanel either opens a RODOInfoPanel or, for some
 * languages, starts CluifyManager and ads at once. Accepting or withholding closes the panel and
 * stores the choice in the player profile. Panel and Profile look the objects up on every read, so
 * a closed panel reads as null. The last tests step the frame loop to check how the back key is
 * routed.
 */
using UnityEngine;
using Xunit;

public class ConsentTests : EngineTest
{
    static RODOInfoPanel Panel { get { return Object.FindObjectOfType<RODOInfoPanel>(); } }

    static PlayerData Profile { get { return Singleton<UserPreferences>.instance.playerData; } }

    [Fact]
    public void AcceptingConsentStartsServicesAndIsRemembered()
    {
        Application.systemLanguage = SystemLanguage.Polish;
        RODO.TryOpenRODOPanel();
        Assert.False(Singleton<AdsController>.instance.adsInitialized);

        Panel.OnAcceptButtonPressed();

        Assert.Null(Panel);
        Assert.True(CluifyManager.initialized);
        Assert.True(Singleton<AdsController>.instance.adsInitialized);
        // Ending the scene and clearing the flag act as a new session, so the saved acceptance
        // must be read back: no panel opens and services start again.
        EngineLoop.EndScene();
        CluifyManager.initialized = false;
        Assert.True(Profile.RODOAccepted);
        RODO.TryOpenRODOPanel();
        Assert.Null(Panel);
        Assert.True(CluifyManager.initialized);
        Assert.True(Singleton<AdsController>.instance.adsInitialized);
    }

    [Fact]
    public void WithholdingConsentReconfiguresAdsAndKeepsNoConsent()
    {
        RODO.TryOpenRODOPanel();

        Panel.OnWithholdButtonPressed();

        Assert.Null(Panel);
        Assert.Equal(new[] { false }, Singleton<AdsController>.instance.reconfigured);
        Assert.False(Singleton<AdsController>.instance.adsInitialized);
        Assert.False(Profile.RODOAccepted);
    }

    [Theory]
    [InlineData(SystemLanguage.Turkish)]
    [InlineData(SystemLanguage.Portuguese)]
    [InlineData(SystemLanguage.Russian)]
    public void LanguagesOutsideConsentStartServicesAtOnce(SystemLanguage language)
    {
        Application.systemLanguage = language;

        RODO.TryOpenRODOPanel();

        Assert.Null(Panel);
        Assert.True(CluifyManager.initialized);
        Assert.True(Singleton<AdsController>.instance.adsInitialized);
    }

    [Fact]
    public void WithdrawingConsentOpensThePanelAgainAfterASecond()
    {
        Profile.RODOAccepted = true;
        Singleton<UserPreferences>.instance.Save();
        BackCounter earlier = Make<BackCounter>();
        Singleton<Globals>.instance.backManager.RegisterObject(earlier);
        GameObject popup = new GameObject("RODOCancelConsentSucessfully");
        Animator animator = popup.AddComponent<Animator>();
        RODOCancelConsentSucessfully withdraw = popup.AddComponent<RODOCancelConsentSucessfully>();

        // One frame lets the withdraw popup clear consent and save the profile without it.
        Steps(1);
        Assert.False(Profile.RODOAccepted);
        Assert.DoesNotContain("\"RODOAccepted\":true", PlayerPrefs.GetString("playerData"));
        Input.PressKey(KeyCode.Escape);
        // 48 frames pass with no panel and 2 more bring it back, about a second. The Escape
        // pressed meanwhile must not reach the earlier counter.
        Steps(48);
        Assert.Equal(0, earlier.count);
        Assert.Null(Panel);
        Steps(2);
        Assert.NotNull(Panel);
        Assert.Equal(new[] { "Hide" }, animator.triggers);

        // Once the hide animation ends, the popup is destroyed, and Escape again reaches the
        // earlier object.
        withdraw.OnEndAnimation();
        Assert.True(popup == null);
        Input.PressKey(KeyCode.Escape);
        Steps(1);
        Assert.Equal(1, earlier.count);
    }

    [Fact]
    public void BackKeyGoesToLatestLiveObject()
    {
        BackManager backManager = Make<BackManager>();
        BackCounter first = Make<BackCounter>();
        BackCounter second = Make<BackCounter>();
        BackCounter third = Make<BackCounter>();
        backManager.RegisterObject(first);
        backManager.RegisterObject(second);
        backManager.RegisterObject(third);
        // The newest registrant is destroyed, so Escape must skip it and go only to the newest
        // live one.
        Object.Destroy(third.gameObject);

        Input.PressKey(KeyCode.Escape);
        Steps(1);

        Assert.Equal(new[] { 0, 1 }, new[] { first.count, second.count });
    }
}
