using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The skin cards paid on reaching some levels; the asset is the resource CardsRewards.
/// </summary>
public class CardsRewards : ScriptableObject {
    public List<CardsRewardForLevel> rewards = new List<CardsRewardForLevel>();
}

[System.Serializable]
public class CardsRewardForLevel {
    public int level;
    public CardsReward cardsReward;
}

/// <summary>
/// A new CardsReward has no cards, so it pays nothing.
/// </summary>
[System.Serializable]
public class CardsReward {
    public CardRewardType type;
    public int cardsAmount;
}
