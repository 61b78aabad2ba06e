/*
 * Rate-us panel that fades in on Start and fades out from either button. Rating marks the game as
 * rated and saves before opening the store link for the current platform.
 */
using UnityEngine;

[RequireComponent(typeof(CanvasPanelAnimation))]
public class RateAppPanelController : MonoBehaviour {

	private CanvasPanelAnimation panelAnimation;

	void Awake() {
		panelAnimation = GetComponent<CanvasPanelAnimation>();
	}

	// Use this for initialization
	void Start () {
		panelAnimation.FadeIn();
	}

	public void OnRateUsButtonPressed() {
		// The flag is set and saved before the link opens, whether or not the player finishes
		// rating in the store.
		Singleton<UserPreferences>.instance.playerData.gameRated = true;
		Singleton<UserPreferences>.instance.Save();
        if (Application.platform == RuntimePlatform.Android) {
            Application.OpenURL(Singleton<Globals>.instance.rateAppLink_Android);
        }
        else {
            Application.OpenURL(Singleton<Globals>.instance.rateAppLink_iOS);
        }
		panelAnimation.FadeOut();
	}

	public void OnCancelButtonPressed() {
		panelAnimation.FadeOut();
	}
}
