/*
 * Turns earned XP into level-ups and rewards. On Awake it caches singletons, loads the XP table
 * plus a fallback entry, and loads the CardsRewards asset from Resources.
 * AddExpAndUpdatePlayerData adds XP, then advances level by level while the XP covers the next
 * level's cost. On each level it collects money, gems, loot boxes, super powers and card rewards,
 * then writes the level, XP and currencies and saves. When at least one level was gained, a
 * RewardsLevelUp summary is stored in Globals.rewardsLevelUp.
 */
using System.Collections.Generic;
using UnityEngine;
using SuperPowers;

public class PlayerXpManager : Singleton<PlayerXpManager> {
    PlayerXpData defaultPlayerXpData;
    List<PlayerXpData> listOfPlayerXpData;
    Globals globals;
    UserPreferences userPreferences;
    LootBoxesManager lootBoxesManager;
    SuperPowerDataManager superPowerDataManager;
    CardsRewards cardsRewards;

    private void Awake() {
        globals = Singleton<Globals>.instance;
        userPreferences = Singleton<UserPreferences>.instance;
        lootBoxesManager = Singleton<LootBoxesManager>.instance;
        superPowerDataManager = Singleton<SuperPowerDataManager>.instance;

        PlayerXpDataLoader playerXpDataLoader = new PlayerXpDataLoader();
        defaultPlayerXpData = playerXpDataLoader.LoadDefaultPlayerXpData();
        listOfPlayerXpData = playerXpDataLoader.LoadPlayerXpData();
        cardsRewards = Resources.Load("CardsRewards") as CardsRewards;
    }

    /// <summary>
    /// Linear search by level. Levels without an entry use defaultPlayerXpData, so levels past the
    /// end of the table still have a cost and rewards.
    /// </summary>
    public PlayerXpData GetPlayerXpData(int level) {
        PlayerXpData playerXpData = null;
        for (int i = 0; i < listOfPlayerXpData.Count; i++) {
            if (listOfPlayerXpData[i].level == level) {
                playerXpData = listOfPlayerXpData[i];
                break;
            }
        }

        if (playerXpData == null) {
            playerXpData = defaultPlayerXpData;
        }

        return playerXpData;
    }

    public void AddExpAndUpdatePlayerData(int addXp) {
        int startingLevel = userPreferences.playerData.xp.GetCurrentLevel();
        int currentLevel = startingLevel;

        int currentXp = userPreferences.playerData.xp.GetXp();
        currentXp += addXp;

        int totalMoney = 0;
        int totalDiamonds = 0;
        List<PrizeTypeLootBox> lootBoxes = new List<PrizeTypeLootBox>();
        List<SuperPower> unlockedSuperPowers = new List<SuperPower>();
        CardsReward cardsReward = new CardsReward();

        // Each pass spends the cost of reaching currentLevel + 1. For example, at level 1 with 50
        // XP, adding 200 gives 250. If level 2 costs 100, that leaves 150 at level 2. If level 3
        // costs 200, the loop stops. The loop only ends because each level's exp is eventually
        // larger than the XP left over.
        while (true) {
            PlayerXpData playerXpData = GetPlayerXpData(currentLevel + 1);
            if (currentXp < playerXpData.exp) {
                break;
            }

            currentXp -= playerXpData.exp;
            totalMoney += playerXpData.money;
            totalDiamonds += playerXpData.diamonds;

            if (playerXpData.grantLootBox) {
                LootBoxType lootBoxType = playerXpData.GetRandomLootBox();
                // The box is added to the inventory right away. The returned flag is recorded so
                // the summary can show boxes that were not added.
                bool lootBoxGranted = lootBoxesManager.AddLootBoxToInventory(lootBoxType);
                lootBoxes.Add(new PrizeTypeLootBox(lootBoxType, lootBoxGranted));
            }

            unlockedSuperPowers.AddRange(superPowerDataManager.GetSuperPowersOnLevel(playerXpData.level));

            // Overwrites cardsReward rather than adding to it. When several levels are crossed at
            // once, only the last level with an entry is granted.
            CardsRewardForLevel cardsRewardsForLevel = cardsRewards.rewards.Find(x => x.level == currentLevel + 1);
            if (cardsRewardsForLevel != null) {
                cardsReward = cardsRewardsForLevel.cardsReward;
            }

            currentLevel++;
        }

        // The current level and the leftover XP are written only after the loop. The currency
        // methods then raise their change events with the new totals.
        userPreferences.playerData.xp.SetCurrentLevel(currentLevel);
        userPreferences.playerData.xp.SetXp(currentXp);

        PlayerCurrency.AddMoney(totalMoney);
        PlayerCurrency.AddGems(totalDiamonds);

        AddCardsRewards(cardsReward);
        // A single save covers the XP, currency, card and loot box changes above.
        userPreferences.Save();

        // Confirm level up
        if (startingLevel != currentLevel) {
			CustomAnalytics.AnalyticsController.OnLevelUp(currentLevel);
            globals.rewardsLevelUp = new RewardsLevelUp(startingLevel, currentLevel, totalMoney, totalDiamonds, lootBoxes, unlockedSuperPowers, cardsReward);
        }
    }

    /// <summary>
    /// Only Special and Legendary rewards increase a counter. Other types, and amounts of zero or
    /// less, leave the data unchanged.
    /// </summary>
    void AddCardsRewards(CardsReward cardsReward) {
        if (cardsReward.cardsAmount > 0) {
            switch (cardsReward.type) {
                case CardRewardType.Special:
                    userPreferences.playerData.cardsSkinSpecial += cardsReward.cardsAmount;
                    break;
                case CardRewardType.Legendary:
                    userPreferences.playerData.cardsSkinLegendary += cardsReward.cardsAmount;
                    break;
            }
        }
    }

    /// <summary>
    /// A fraction of the next level's cost. For example, 150 XP toward a 200-XP level gives 0.75.
    /// </summary>
    public float GetPlayerLevelProgress() {
        int currentPlayerLevel = Singleton<UserPreferences>.instance.playerData.xp.GetCurrentLevel();
        int currentPlayerXp = Singleton<UserPreferences>.instance.playerData.xp.GetXp();
        PlayerXpData playerXpDataForCurrentLevel = GetPlayerXpData(currentPlayerLevel + 1);
        return (float)currentPlayerXp / playerXpDataForCurrentLevel.exp;
    }

    [ContextMenu("AddExp1000")]
    void AddExp1000() {
        AddExpAndUpdatePlayerData(1000);
    }
}

/// <summary>
/// Read-only snapshot of one AddExpAndUpdatePlayerData call, from the old level to the new one and
/// the combined money and gems. The lists are passed in as they are, not copied.
/// </summary>
public class RewardsLevelUp {
    public readonly int previousLevel;

    public readonly int currentLevel;

    public readonly int totalMoney;

    public readonly int totalDiamonds;

    public readonly List<PrizeTypeLootBox> lootBoxes;

    public readonly List<SuperPower> unlockedSuperPowers;

    public readonly CardsReward cardsReward;

    public RewardsLevelUp(int previousLevel, int currentLevel, int totalMoney, int totalDiamonds, List<PrizeTypeLootBox> lootBoxes, List<SuperPower> unlockedSuperPowers, CardsReward cardsReward) {
        this.previousLevel = previousLevel;
        this.currentLevel = currentLevel;
        this.totalMoney = totalMoney;
        this.totalDiamonds = totalDiamonds;
        this.lootBoxes = lootBoxes;
        this.unlockedSuperPowers = unlockedSuperPowers;
        this.cardsReward = cardsReward;
    }
}
