using UnityEngine;

/// <summary>
/// Holds the player's profile and keeps it in PlayerPrefs as JSON.
/// </summary>
public class UserPreferences : Singleton<UserPreferences> {
	private const string PLAYER_DATA_KEY = "playerData";

	public PlayerData playerData;

	/// <summary>
	/// A device with no saved profile starts with a new PlayerData.
	/// </summary>
	private void Awake() {
		if (PlayerPrefs.HasKey(PLAYER_DATA_KEY)) {
			playerData = JsonUtility.FromJson<PlayerData>(PlayerPrefs.GetString(PLAYER_DATA_KEY));
		}
		else {
			playerData = new PlayerData();
		}
	}

	public void Save() {
		PlayerPrefs.SetString(PLAYER_DATA_KEY, JsonUtility.ToJson(playerData));
		PlayerPrefs.Save();
	}
}
