/*
 * Checks that analytics calls reach both the Unity Analytics and Facebook recorders, each with its
 * own event names and parameter formats. AnalyticsController calls both directly.
 * AnalyticsListenersCompact passes each call to its listeners in the order they were added.
 * EngineTest empties both recorder lists first, so indexes count from this test's first event.
 */
using System.Collections.Generic;
using System.Linq;
using CustomAnalytics;
using Facebook.Unity;
using SuperPowers;
using UnityEngine.Analytics;
using Xunit;

public class AnalyticsTests : EngineTest
{
    [Fact]
    public void LevelUpReachesBothServices()
    {
        // Level 7 shows the split: Unity gets the string "Level_7", and Facebook gets the int 7
        // with valueToSum 1.
        AnalyticsController.OnLevelUp(7);

        KeyValuePair<string, IDictionary<string, object>> unity = Assert.Single(Analytics.events);
        Assert.Equal("Level up", unity.Key);
        Assert.Equal("Level_7", unity.Value["Level"]);
        FB.AppEvent facebook = Assert.Single(FB.appEvents);
        Assert.Equal("Level up", facebook.logEvent);
        Assert.Equal(1f, facebook.valueToSum);
        Assert.Equal(7, facebook.parameters["Level"]);
    }

    [Fact]
    public void CompactSendsEveryEventToEachListenerInOrder()
    {
        AnalyticsListenersCompact compact = new AnalyticsListenersCompact();
        compact.AddListener(new UnityAnalyticsListener());
        // A null listener sits between the two real ones; the run must not throw, and both lists
        // must still get all fourteen events.
        compact.AddListener(null);
        compact.AddListener(new FacebookAnalyticsListener());
        LootBoxOpenStatus status = new LootBoxOpenStatus { lootBoxType = LootBoxType.EPIC, item = new PrizeTypeItem(ItemType.CONST_SKIN, 1, true, 0), skinId = 14 };

        string log = Logged(() =>
        {
            compact.OnLevelUp(2);
            compact.OnChestBuy(LootBoxType.COMMON);
            compact.OnChestOpen(LootBoxType.COMMON);
            compact.OnStartGameSinglePlayer(1);
            compact.OnUnlockWorld(2);
            compact.OnUpgradePower(SuperPower.FireBall, 3);
            compact.OnStartTutorial(TutorialType.TutorialServe);
            compact.OnEnterGameRoomSuperPower(GameType.SinglePlayer, SuperPower.RockThrow);
            compact.OnBuySkill(SkillTypes.JumpHeight, 4);
            compact.OnChestGetItem(status);
            compact.OnBuySkin(SkinType.SPECIAL, 8);
            compact.OnEndGameSinglePlayer(GameEndStatus.WIN, 2, 5);
            compact.OnEndGameFirstXSinglePlayerGames(GameEndStatus.LOSE);
            compact.OnTutorialFailed(TutorialType.TutorialJumpAndAttack);
        });

        // Chest names differ only in case ("Open chest" for Unity, "Open Chest" for Facebook).
        // OnChestGetItem also reports as an open-chest event.
        Assert.Equal(new[] { "Level up", "Buy chest", "Open chest", "Start Single Player Game", "Unlock World", "Upgrade Power", "Start Tutorial",
            "Enter Game Room SuperPower", "Buy Skill", "Open chest", "Buy Skin", "End Game Single Player", "End Game First X Single Player Games", "Tutorial Failed" },
            Analytics.events.Select(e => e.Key));
        Assert.Equal(new[] { "Level up", "Buy Chest", "Open Chest", "Start Single Player Game", "Unlock World", "Upgrade Power", "Start Tutorial",
            "Enter Game Room SuperPower", "Buy Skill", "Open Chest", "Buy Skin", "End Game Single Player", "End Game First X Single Player Games", "Tutorial Failed" },
            FB.appEvents.Select(e => e.logEvent));
        // The Unity listener was added first, so its log line must come before Facebook's for the
        // same call.
        Assert.True(log.IndexOf("Analytics event: Tutorial Failed") < log.IndexOf("Facebook app event: Tutorial Failed"));
        // Index 11 is OnEndGameSinglePlayer(WIN, 2, 5): Unity values carry a name prefix, and
        // Facebook's are bare strings.
        Assert.Equal(new object[] { "GameEndStatus_WIN", "WorldId_2", "LevelId_5" }, Analytics.events[11].Value.Values);
        Assert.Equal(new object[] { "WIN", "2", "5" }, FB.appEvents[11].parameters.Values);
        Assert.Equal(new object[] { "Chest_EPIC", "ItemType_CONST_SKIN", "ItemValue_1", "SkinId_14" }, Analytics.events[9].Value.Values);
        Assert.Equal(new object[] { "EPIC", "CONST_SKIN", "1", "14" }, FB.appEvents[9].parameters.Values);
    }

    [Fact]
    public void CompactWithoutListenersSendsNothing()
    {
        // With no listeners, the call must do nothing and not throw.
        new AnalyticsListenersCompact().OnLevelUp(3);

        Assert.Empty(Analytics.events);
        Assert.Empty(FB.appEvents);
    }
}
