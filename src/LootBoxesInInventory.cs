using System.Collections.Generic;

/// <summary>
/// The loot boxes waiting in the player's slots, oldest first.
/// </summary>
[System.Serializable]
public class LootBoxesInInventory {
    public List<LootBoxType> lootBoxes = new List<LootBoxType>();
}
