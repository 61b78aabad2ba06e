/*
 * Plain containers describing prizes. PrizeDataDTO groups item prizes and loot box prizes.
 * PrizeTypeItem holds an item, its value, a grant flag and an alternative prize. PrizeTypeLootBox
 * records a loot box type and whether it was actually added, as PlayerXpManager does when it
 * levels the player up.
 */
using System.Collections.Generic;

public class PrizeDataDTO {
    public readonly List<PrizeTypeItem> prizesItems = new List<PrizeTypeItem>();
    public readonly List<PrizeTypeLootBox> prizesLootBoxes = new List<PrizeTypeLootBox>();

    /// <summary>
    /// The readonly fields can still be assigned here because constructors run after field
    /// initializers. A null loot box list keeps the initial empty list, but prizesItems is replaced
    /// even when it is null.
    /// </summary>
    public PrizeDataDTO(List<PrizeTypeItem> prizesItems, List<PrizeTypeLootBox> prizesLootBoxes) {
        this.prizesItems = prizesItems;

        if (prizesLootBoxes != null)
            this.prizesLootBoxes = prizesLootBoxes;
    }
}

public class PrizeTypeItem {
    public readonly ItemType itemType;
    public readonly int value;
    public readonly bool grantItem;
    public readonly int alternativePrize;

    public PrizeTypeItem(ItemType itemType, int value, bool grantItem, int alternativePrize) {
        this.itemType = itemType;
        this.value = value;
        this.grantItem = grantItem;
        this.alternativePrize = alternativePrize;
    }
}

public class PrizeTypeLootBox {
    public readonly LootBoxType lootBoxType;
    public readonly bool granted;

    public PrizeTypeLootBox(LootBoxType lootBoxType, bool granted) {
        this.lootBoxType = lootBoxType;
        this.granted = granted;
    }
}
