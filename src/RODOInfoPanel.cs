using UnityEngine;

/// <summary>
/// The consent panel (prefab RODO_Info). Its buttons call the two handlers; either answer closes the panel.
/// </summary>
public class RODOInfoPanel : MonoBehaviour {

	public void OnAcceptButtonPressed() {
		UserPreferences userPreferences = Singleton<UserPreferences>.instance;
		userPreferences.playerData.RODOAccepted = true;
		userPreferences.Save();
		Singleton<Globals>.instance.OnRodoAccepted();
		Destroy(gameObject);
	}

	public void OnWithholdButtonPressed() {
		Singleton<Globals>.instance.OnRodoConsentWithhold();
		Destroy(gameObject);
	}
}
