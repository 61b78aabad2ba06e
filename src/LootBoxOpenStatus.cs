/// <summary>
/// What opening a loot box gave: the box type, the item and, for a skin item, the skin id.
/// </summary>
public class LootBoxOpenStatus {
    public LootBoxType lootBoxType;
    public PrizeTypeItem item;
    public int skinId;
}
