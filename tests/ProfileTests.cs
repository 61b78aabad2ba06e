/*
 * Checks the player profile end to end: default values, saving and reloading across a scene end,
 * currency balance events, experience carry-over and multi-level rewards, the AI difficulty
 * modifier range, and skin and chest counters. Every test reads the profile through one shared
 * getter and assumes it starts from the defaults asserted in the first test (500 money, 5 gems,
 * level 1). The level-up tests drive everything through `AddExpAndUpdatePlayerData` and then
 * inspect the profile, the rewards kept on `Globals`, and the recorded analytics and app events.
 */
using System.Collections.Generic;
using Facebook.Unity;
using SuperPowers;
using UnityEngine;
using UnityEngine.Analytics;
using Xunit;

public class ProfileTests : EngineTest
{
    /// <summary>
    /// Re-reads the singleton on every access, so after `EndScene` it returns whatever profile was
    /// loaded then, not an earlier instance.
    /// </summary>
    static PlayerData Profile { get { return Singleton<UserPreferences>.instance.playerData; } }

    [Fact]
    public void NewProfileHasDefaultsAndSavedProfileLoadsInNewScene()
    {
        Assert.Equal(500, Profile.money);
        Assert.Equal(5, Profile.gems);
        Assert.Equal(1, Profile.xp.GetCurrentLevel());
        Assert.True(Profile.skins.IsOwned(Constans.DEFAULT_SKIN_ID) && Profile.skins.IsOwned(Constans.STORY_MODE_WORLD_1_SKIN_ID));
        Assert.Equal(Constans.DEFAULT_SKIN_ID, Profile.skins.ChoosenSkin);

        // Every field touched here is asserted after the reload, so leaving a field out of the
        // save data makes this test fail.
        Profile.money = 123;
        Profile.gems = 7;
        Profile.skins.UnlockSkin(9);
        Profile.skins.SetSkin(9);
        Profile.xp.SetCurrentLevel(4);
        Profile.xp.SetXp(55);
        Profile.lootBoxesInInventory.lootBoxes.Add(LootBoxType.EPIC);
        Profile.howManyTimesOpenedLootBoxTypes.AddOpenedTimesCounter(LootBoxType.LEGENDARY, 3);
        Profile.RODOAccepted = true;
        // Saving has to come before ending the scene; the assertions below read only what was
        // persisted.
        Singleton<UserPreferences>.instance.Save();
        EngineLoop.EndScene();

        PlayerData loaded = Profile;
        Assert.Equal(123, loaded.money);
        Assert.Equal(7, loaded.gems);
        Assert.True(loaded.skins.IsOwned(9));
        Assert.Equal(9, loaded.skins.ChoosenSkin);
        Assert.Equal(4, loaded.xp.GetCurrentLevel());
        Assert.Equal(55, loaded.xp.GetXp());
        Assert.Equal(new List<LootBoxType> { LootBoxType.EPIC }, loaded.lootBoxesInInventory.lootBoxes);
        Assert.Equal(3u, loaded.howManyTimesOpenedLootBoxTypes.GetHowManyTimesOpened(LootBoxType.LEGENDARY));
        Assert.True(loaded.RODOAccepted);
        // Unlocking 9 appends it after the two starting skins in the serialized owned list.
        Assert.Contains("[0,1,9]", JsonUtility.ToJson(loaded.skins));
    }

    [Fact]
    public void CurrencyRaisesNewBalanceAndRefusesWhatItCannotCover()
    {
        List<int> money = new List<int>();
        List<int> gems = new List<int>();
        PlayerCurrency.OnMoneyValueChanged.Subscribe(money.Add);
        PlayerCurrency.OnGemsValueChanged.Subscribe(gems.Add);

        // Traced: 500+100 raises 600; 600 is paid exactly, raising 0; 1 cannot be covered and
        // raises nothing; gems go 5+2=7, paying 8 fails silently, and paying 3 raises 4.
        PlayerCurrency.AddMoney(100);
        PlayerCurrency.AddGems(2);
        Assert.True(PlayerCurrency.ConsumeMoney(600));
        Assert.False(PlayerCurrency.ConsumeMoney(1));
        Assert.False(PlayerCurrency.ConsumeGems(8));
        Assert.True(PlayerCurrency.ConsumeGems(3));

        Assert.Equal(new List<int> { 600, 0 }, money);
        Assert.Equal(new List<int> { 7, 4 }, gems);
        Assert.Equal(0, PlayerCurrency.Money);
        Assert.Equal(4, PlayerCurrency.Gems);
    }

    [Fact]
    public void ExpCarriesOverIntoTheNextLevel()
    {
        // 80+50=130 ends at level 2 with 30 left, so level 1 takes 100 exp; progress 0.15 then
        // means 30 of a 200-exp level 2.
        Profile.xp.SetXp(80);
        PlayerXpManager manager = Singleton<PlayerXpManager>.instance;

        manager.AddExpAndUpdatePlayerData(50);

        Assert.Equal(2, Profile.xp.GetCurrentLevel());
        Assert.Equal(30, Profile.xp.GetXp());
        Assert.Equal(0.15f, manager.GetPlayerLevelProgress(), 5);
        Assert.Equal(1000, manager.GetPlayerXpData(50).exp);
    }

    [Fact]
    public void LevelUpAcrossLevelsPaysEachLevelAndSaves()
    {
        // Three boxes are pre-filled so the count can show that only the box marked granted was
        // added, giving four.
        Profile.lootBoxesInInventory.lootBoxes.AddRange(new[] { LootBoxType.COMMON, LootBoxType.COMMON, LootBoxType.COMMON });

        // 1010 exp climbs from level 1 to 5 with 10 left over, so the level costs for levels 1 to
        // 4 add up to 1000.
        Singleton<PlayerXpManager>.instance.AddExpAndUpdatePlayerData(1000 + 10);

        RewardsLevelUp rewards = Singleton<Globals>.instance.rewardsLevelUp;
        Assert.Equal(1, rewards.previousLevel);
        Assert.Equal(5, rewards.currentLevel);
        // One amount is paid per level reached, 2 through 5; the profile then holds 500+700 money
        // and 5+3 gems.
        Assert.Equal(100 + 150 + 200 + 250, rewards.totalMoney);
        Assert.Equal(1 + 2, rewards.totalDiamonds);
        Assert.Equal(new[] { true, false }, rewards.lootBoxes.ConvertAll(x => x.granted));
        Assert.Equal(LootBoxType.COMMON, rewards.lootBoxes[0].lootBoxType);
        Assert.Equal(new List<SuperPower> { SuperPower.FireBall, SuperPower.RestoreStamina, SuperPower.FakeBalls, SuperPower.FasterMovement }, rewards.unlockedSuperPowers);
        Assert.Equal(CardRewardType.Legendary, rewards.cardsReward.type);
        Assert.Equal(1, Profile.cardsSkinLegendary);
        Assert.Equal(0, Profile.cardsSkinSpecial);
        Assert.Equal(500 + 700, Profile.money);
        Assert.Equal(5 + 3, Profile.gems);
        Assert.Equal(4, Profile.lootBoxesInInventory.lootBoxes.Count);
        // A multi-level jump records a single analytics event and a single app event, both for the
        // final level.
        Assert.Equal("Level_5", Assert.Single(Analytics.events).Value["Level"]);
        Assert.Equal(5, Assert.Single(FB.appEvents).parameters["Level"]);

        // Ending the scene shows that the level-up path saved on its own, with no explicit `Save`
        // call.
        EngineLoop.EndScene();
        Assert.Equal(5, Profile.xp.GetCurrentLevel());
        Assert.Equal(10, Profile.xp.GetXp());
        Assert.Equal(1200, Profile.money);
    }

    [Fact]
    public void SpecialCardsArePaidAsSpecial()
    {
        // 300 exp is exactly 100+200, so this reaches level 3 with nothing left, and its card
        // reward goes to the special count only.
        Singleton<PlayerXpManager>.instance.AddExpAndUpdatePlayerData(300);

        Assert.Equal(3, Profile.xp.GetCurrentLevel());
        Assert.Equal(2, Profile.cardsSkinSpecial);
        Assert.Equal(0, Profile.cardsSkinLegendary);
    }

    [Fact]
    public void ExpBelowTheNextLevelLeavesRewardsAlone()
    {
        // One exp short of the level 1 cost: the exp is stored, but no rewards object or events
        // are created.
        Singleton<PlayerXpManager>.instance.AddExpAndUpdatePlayerData(99);

        Assert.Equal(1, Profile.xp.GetCurrentLevel());
        Assert.Equal(99, Profile.xp.GetXp());
        Assert.Null(Singleton<Globals>.instance.rewardsLevelUp);
        Assert.Empty(Analytics.events);
        Assert.Empty(FB.appEvents);
    }

    [Fact]
    public void AIModifierStepsStayWithinRange()
    {
        // The steps pin the range to -2..3: a hard decrease from -1 stops at -2, six increments
        // from -2 stop at 3, and a hard decrease from 3 drops by two to 1.
        PlayerAIProgress.DecreaseSoft();
        Assert.Equal(-1, Profile.aiStatisticsModifier);
        PlayerAIProgress.DecreaseHard();
        Assert.Equal(-2, Profile.aiStatisticsModifier);
        for (int i = 0; i < 6; i++)
        {
            PlayerAIProgress.IncrementPlayerLevel();
        }
        Assert.Equal(3, Profile.aiStatisticsModifier);
        PlayerAIProgress.DecreaseHard();
        Assert.Equal(1, Profile.aiStatisticsModifier);
    }

    [Fact]
    public void SkinsAreOwnedOnceAndChestOpeningsCounted()
    {
        PlayerSkins skins = Profile.skins;
        Assert.False(skins.IsOwned(12));
        // The second unlock of the same id must not add a duplicate, as the JSON check below
        // confirms.
        skins.UnlockSkin(12);
        skins.UnlockSkin(12);
        skins.SetSkin(12);
        Assert.True(skins.IsOwned(12));
        Assert.Equal(12, skins.ChoosenSkin);
        Assert.Contains("[0,1,12]", JsonUtility.ToJson(skins));

        HowManyTimesOpenedLootBoxTypes opened = Profile.howManyTimesOpenedLootBoxTypes;
        opened.AddOpenedTimesCounter(LootBoxType.EPIC);
        opened.AddOpenedTimesCounter(LootBoxType.EPIC);
        Assert.Equal(2u, opened.GetHowManyTimesOpened(LootBoxType.EPIC));
        // A type that has never been opened reads as zero.
        Assert.Equal(0u, opened.GetHowManyTimesOpened(LootBoxType.COMMON));
    }
}
