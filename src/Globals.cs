/*
 * Scene-wide singleton holding settings, platform-specific links, per-session flags and helper
 * components that other systems read. On Awake it first picks an application id from the device
 * language, then sets frame rate, touch and sleep options, seeds Unity's random generator, and
 * fills the platform-dependent links and IAP flags. Finally it attaches the back-button, AI skin
 * and AI name components to its own GameObject. The two consent callbacks are the entry points
 * that start or reconfigure analytics and ads once the player answers the consent panel.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Globals : Singleton<Globals> {
	[HideInInspector]
	public bool iapEnabled = false;
	public bool ios = false;
	public int applicationId = 46;
	public string privacyPolicyLink = "http://studio.example/MTMPrivacyPolicy/policy.html";
    public string ourGamesLink_Android = "https://play.google.com/store/apps/developer?id=Example+Studio";
	public string ourGamesLink_IOS = "https://play.google.com/store/apps/developer?id=Example+Studio";
    [HideInInspector]
    public string ourGamesLink = "";
    public string fbFanpageLink = "https://www.facebook.com/ExampleStudio-000000000000000?fref=ts";
    public string fbFanpageApplication = "fb://page/000000000000000";
    public string rateAppLink_iOS = "";
	public string rateAppLink_Android = "https://play.google.com/store/apps/details?id=com.examplestudio.vb_challenge";
    [HideInInspector]
    public string rateAppLink = "";
    public int rateAppPanelFirstAppearAfterLevel = 5;
    public int rateAppPanelShowFrequency = 5;
    public int showAdsFrequency = 1;
    public int showAdsFirstAppearAfterLevel = 2;
    public int longVideoDisplayRatio = 3;
	public bool googlePlayLoggedIn = false;

	public BackManager backManager;

	public int watchedAdPrize;

	/// <summary>
	/// Flags such as these carry state between scenes. For example, rewardsLevelUp is filled by
	/// PlayerXpManager when a level-up happens.
	/// </summary>
	public bool isUserPrefenecesNetworkSync;
	public bool serverLoggedIn = false;
	public bool returnedFromOpeningChest = false;
	public bool returnedFromChangeNameScene = false;
    public RewardsLevelUp rewardsLevelUp = null;
	public GameDataDTO gameDataDTO;
	public AISkinsPicker aiSkinsPicker;
	public AINamesController aiNamesController;
    public bool tutorialFromOptionsButton;
    public bool afterLootboxBought;

	void Awake() {
        // Runs before InitializeGlobalsVariables. It only depends on GameLanguage, not on any
        // component added later.
        SetApplicationId();
		InitializeGlobalsVariables();
	}

	private void InitializeGlobalsVariables() {
		InitializeDisplaySettings();
		// Seeds from the system tick count so that random sequences differ between launches.
		Random.InitState(System.Environment.TickCount);
        SetPlatformDependecies();

        // These helpers are created in code, so they live for as long as this singleton's
        // GameObject does and need no scene setup.
        backManager = gameObject.AddComponent<BackManager>();
		aiSkinsPicker = gameObject.AddComponent<AISkinsPicker>();
		aiNamesController = gameObject.AddComponent<AINamesController>();
	}

	void InitializeDisplaySettings() {
		// Turning vSync off is what lets targetFrameRate take effect. Otherwise the vSync count
		// would decide the rate.
		QualitySettings.vSyncCount = 0;
		Input.multiTouchEnabled = false;
		Application.targetFrameRate = 60;
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
	}

   private void SetPlatformDependecies() {
        switch (Application.platform) {
		case RuntimePlatform.Android:
			SetAndroidDependecies();
			break;
		case RuntimePlatform.IPhonePlayer:
			SetIOSDependecies();
			break;
		// Editor and desktop builds get empty links and no IAP.
		default:
			SetDefaultPlatformDependecies();
			break;
		}
 	}

	private void SetAndroidDependecies() {
        this.rateAppLink = this.rateAppLink_Android;
        this.ourGamesLink = this.ourGamesLink_Android;
        this.iapEnabled = true;
	}

	private void SetIOSDependecies() {
        this.rateAppLink = this.rateAppLink_iOS;
        this.ourGamesLink = this.ourGamesLink_IOS;
        this.iapEnabled = true;
		this.ios = true;
	}

	private void SetDefaultPlatformDependecies() {
        this.rateAppLink = "";
        this.ourGamesLink = "";
        this.iapEnabled = false;
	}

	/// <summary>
	/// Called when consent is given, or directly by RODO.TryOpenRODOPanel when no consent panel is
	/// needed. It initialises Cluify before ads.
	/// </summary>
	public void OnRodoAccepted() {
		CluifyManager.InitializeCluify();
		AdsController adsController = Singleton<AdsController>.instance;
		adsController.InitializeAds();

	}

	/// <summary>
	/// Keeps any stored consent (eraseConsent: false) and reconfigures ads without running the full
	/// initialisation.
	/// </summary>
	public void OnRodoConsentWithhold() {
		AdsController adsController = Singleton<AdsController>.instance;
		adsController.Reconfigure(eraseConsent: false);
	}

	/// <summary>
	/// Maps the language from GameLanguage to a fixed id. Any language without its own case falls
	/// back to the same id as English.
	/// </summary>
	public void SetApplicationId() {
		SystemLanguage systemLanguage = GameLanguage.GetSystemLanguageForDevice();
		switch (systemLanguage) {
			case SystemLanguage.Polish:
				applicationId = 46;
			break;
			case SystemLanguage.English:
				applicationId = 72;
			break;
			case SystemLanguage.Spanish:
				applicationId = 75;
			break;
			case SystemLanguage.Portuguese:
				applicationId = 76;
			break;
			case SystemLanguage.Italian:
				applicationId = 77;
			break;
			case SystemLanguage.German:
				applicationId = 78;
			break;
			case SystemLanguage.Turkish:
				applicationId = 79;
			break;
			case SystemLanguage.Russian:
				applicationId = 80;
			break;
			case SystemLanguage.Romanian:
				applicationId = 81;
			break;
			default:
				applicationId = 72;
			break;
		}
	}
}
