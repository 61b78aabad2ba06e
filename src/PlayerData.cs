/*
 * Serializable save-game model, with field initializers as the defaults for a new player.
 * PlayerData holds settings, currency, counters and purchase flags. It also holds nested objects
 * for skins, skills, super powers, XP, loot box inventory and loot box open counts. PlayerSkins
 * tracks owned skin ids and the selected one. PlayerXp stores the XP collected toward the next
 * level and the current level. PlayerXpManager uses both values.
 */
using System.Collections.Generic;

[System.Serializable]
public class PlayerData {
	public bool music = true;
	public bool sound = true;
	public int money = 500;
	public int gems = 5;
	public int storyModePickedLevel = 1;
	public int displayedInterstitialAdsNumber = 0;
    public int watchedV4VCAdsNumber = 0;
	public int completedGamesNumber = 0;
	public int winGamesNumber = 0;
	public int gameRuns = 0;
	public bool gameRated = false;
	public bool adsDisabled_IAP = false;
	public bool allLevelsUnlocked_IAP = false;
	public bool vip = false;
	public int cardsSkinNormal = 0;
    public int cardsSkinSpecial = 0;
    public int cardsSkinLegendary = 0;
    public bool noFreeLootBoxMessageShown = false;
	public PlayerSkins skins = new PlayerSkins();
	public PlayerSkills playerSkills = new PlayerSkills();
    public PlayerSuperPowers playerSuperPowers = new PlayerSuperPowers();
    public PlayerXp xp = new PlayerXp();
	public LootBoxesInInventory lootBoxesInInventory = new LootBoxesInInventory();
    public HowManyTimesOpenedLootBoxTypes howManyTimesOpenedLootBoxTypes = new HowManyTimesOpenedLootBoxTypes();
    public string playerName = "";
	public string userId = "";
	public string saveDate = "";
    public bool RODOAccepted = false;
	public bool showBasicTutorial = true;
    public bool showSuperPowerTutorial = false;
    public int chestsButtonNotifications = 0;
    public float worldsListOffset = 0f;
    /// <summary>
    /// Kept in the range -2 to 3 by PlayerAIProgress.
    /// </summary>
    public int aiStatisticsModifier = 0;
}

[System.Serializable]
public class PlayerSkins {
	/// <summary>
	/// Private fields marked SerializeField so JsonUtility-style serialization saves them while
	/// callers still go through the methods.
	/// </summary>
	[UnityEngine.SerializeField]
	private List<int> _ownedSkins;
	[UnityEngine.SerializeField]
	private int _choosenSkin;

	public int ChoosenSkin { get {
		return _choosenSkin;
	} }

	public bool IsOwned(int id) {
		return _ownedSkins.Contains(id);
	}

	/// <summary>
	/// Checks ownership first, so each skin id is stored only once.
	/// </summary>
	public void UnlockSkin(int id) {
		if (!IsOwned(id)) {
			_ownedSkins.Add(id);
		}
	}

	/// <summary>
	/// Does not check ownership. Callers are expected to choose only skins for which IsOwned
	/// returns true.
	/// </summary>
	public void SetSkin(int id) {
		_choosenSkin = id;
	}

	/// <summary>
	/// A new profile owns the default skin and the story-mode world 1 skin, with the default one
	/// selected.
	/// </summary>
	public PlayerSkins() {
		_ownedSkins = new List<int>() { Constans.DEFAULT_SKIN_ID, Constans.STORY_MODE_WORLD_1_SKIN_ID };
		_choosenSkin = Constans.DEFAULT_SKIN_ID;
	}
}

[System.Serializable]
public class PlayerXp {
    [UnityEngine.SerializeField]
    private int xp;
    [UnityEngine.SerializeField]
    private int currentLevel = 1;

    public int GetXp() {
        return xp;
    }

    public void SetXp(int xp) {
        this.xp = xp;
    }

    public int GetCurrentLevel() {
        return currentLevel;
    }

    public void SetCurrentLevel(int level) {
        currentLevel = level;
    }
}
