/// <summary>
/// Chest tiers 1–3; UnityAnalyticsListener logs them as names such as "Chest_EPIC".
/// </summary>
public enum LootBoxType
{
    COMMON = 1,
    EPIC = 2,
    LEGENDARY = 3
}
