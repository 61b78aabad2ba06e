using UnityEngine;

public class LootBoxesManager : Singleton<LootBoxesManager> {
    private const int INVENTORY_SLOTS = 4;

    /// <summary>
    /// Puts the box in a free slot of the inventory; with every slot taken it stores nothing and returns
    /// false. The caller saves.
    /// </summary>
    public bool AddLootBoxToInventory(LootBoxType lootBoxType) {
        LootBoxesInInventory inventory = Singleton<UserPreferences>.instance.playerData.lootBoxesInInventory;
        if (inventory.lootBoxes.Count >= INVENTORY_SLOTS) {
            return false;
        }
        inventory.lootBoxes.Add(lootBoxType);
        return true;
    }
}
