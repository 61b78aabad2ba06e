/// <summary>
/// Card reward tiers; Special is 0 and therefore the default.
/// </summary>
public enum CardRewardType
{
    Special = 0,
    Legendary = 1
}
