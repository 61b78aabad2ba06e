/*
 * Checks what a new Globals sets up: an application id by device language, display settings,
 * helper components, platform links and purchase flags. It also checks how Singleton finds, makes
 * and remakes its instance. Each test sets language or platform before Make, so Globals must read
 * them while being added.
 */
using UnityEngine;
using Xunit;

public class BuildTests : EngineTest
{
    [Theory]
    [InlineData(SystemLanguage.Polish, 46)]
    [InlineData(SystemLanguage.English, 72)]
    [InlineData(SystemLanguage.Spanish, 75)]
    [InlineData(SystemLanguage.Portuguese, 76)]
    [InlineData(SystemLanguage.Italian, 77)]
    [InlineData(SystemLanguage.German, 78)]
    [InlineData(SystemLanguage.Turkish, 79)]
    [InlineData(SystemLanguage.Russian, 80)]
    [InlineData(SystemLanguage.Romanian, 81)]
    [InlineData(SystemLanguage.French, 72)]
    public void BootSetsApplicationIdFromDeviceLanguage(SystemLanguage language, int applicationId)
    {
        // French gets the same id as English, 72, and Polish's 46 is the only one below it.
        Application.systemLanguage = language;
        Assert.Equal(applicationId, Make<Globals>().applicationId);
    }

    [Fact]
    public void BootSetsDisplayAndAddsItsHelpers()
    {
        Globals globals = Make<Globals>();

        Assert.Equal(0, QualitySettings.vSyncCount);
        Assert.Equal(60, Application.targetFrameRate);
        Assert.Equal(SleepTimeout.NeverSleep, Screen.sleepTimeout);
        Assert.False(Input.multiTouchEnabled);
        // The helpers must sit on Globals' own game object, and its fields must hold those same
        // instances.
        Assert.Same(globals.GetComponent<BackManager>(), globals.backManager);
        Assert.Same(globals.GetComponent<AISkinsPicker>(), globals.aiSkinsPicker);
        Assert.Same(globals.GetComponent<AINamesController>(), globals.aiNamesController);
        Assert.NotNull(globals.backManager);
    }

    [Fact]
    public void BootResolvesLinksAndPurchasesByPlatform()
    {
        Application.platform = RuntimePlatform.Android;
        Globals android = Make<Globals>();
        Assert.Equal(android.rateAppLink_Android, android.rateAppLink);
        Assert.Equal(android.ourGamesLink_Android, android.ourGamesLink);
        Assert.True(android.iapEnabled);
        Assert.False(android.ios);

        Application.platform = RuntimePlatform.IPhonePlayer;
        Globals iPhone = Make<Globals>();
        Assert.Equal(iPhone.ourGamesLink_IOS, iPhone.ourGamesLink);
        Assert.True(iPhone.iapEnabled);
        Assert.True(iPhone.ios);

        // On a desktop platform, both links are empty strings, not null, and purchases stay off.
        Application.platform = RuntimePlatform.LinuxPlayer;
        Globals desktop = Make<Globals>();
        Assert.Equal("", desktop.rateAppLink);
        Assert.Equal("", desktop.ourGamesLink);
        Assert.False(desktop.iapEnabled);
    }

    [Fact]
    public void SingletonFindsMakesAndRemakes()
    {
        Globals inScene = Make<Globals>();
        Assert.Same(inScene, Singleton<Globals>.instance);

        // Once the scene instance is destroyed, instance must make a fresh one and then keep
        // returning that one.
        Object.Destroy(inScene.gameObject);
        Globals made = Singleton<Globals>.instance;
        Assert.NotNull(made);
        Assert.NotSame(inScene, made);
        Assert.Same(made, Singleton<Globals>.instance);
    }
}
