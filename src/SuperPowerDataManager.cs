/*
 * Awake reads a JSON text asset once into a list of power and level pairs, which
 * GetSuperPowersOnLevel then filters. A missing asset makes Awake throw on the null TextAsset, and
 * queries need Awake to have run.
 */
using System.Collections.Generic;
using UnityEngine;
using SuperPowers;

/// <summary>
/// Knows the player level at which each super power unlocks, from the resource SuperPowersUnlockLevels.
/// </summary>
public class SuperPowerDataManager : Singleton<SuperPowerDataManager> {
    private const string UNLOCK_LEVELS_RESOURCE = "SuperPowersUnlockLevels";

    [System.Serializable]
    private class SuperPowerUnlockLevel {
        public SuperPower superPower;
        public int unlockLevel;
    }

    [System.Serializable]
    private class SuperPowerUnlockLevels {
        public List<SuperPowerUnlockLevel> superPowers = new List<SuperPowerUnlockLevel>();
    }

    private List<SuperPowerUnlockLevel> unlockLevels;

    private void Awake() {
        TextAsset unlockLevelsText = Resources.Load<TextAsset>(UNLOCK_LEVELS_RESOURCE);
        unlockLevels = JsonUtility.FromJson<SuperPowerUnlockLevels>(unlockLevelsText.text).superPowers;
    }

    public List<SuperPower> GetSuperPowersOnLevel(int level) {
        // The match is exact: for level 5, only entries with unlockLevel 5 come back, in file
        // order, and none gives an empty list.
        return unlockLevels.FindAll(x => x.unlockLevel == level).ConvertAll(x => x.superPower);
    }
}
