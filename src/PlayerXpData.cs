using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// One level of the XP table: the XP needed to reach the level from the one before, and what reaching it pays.
/// </summary>
[System.Serializable]
public class PlayerXpData {
    public int level;
    public int exp;
    public int money;
    public int diamonds;
    public bool grantLootBox;
    public List<LootBoxType> lootBoxTypes = new List<LootBoxType>();

    public LootBoxType GetRandomLootBox() {
        return lootBoxTypes[Random.Range(0, lootBoxTypes.Count)];
    }
}
