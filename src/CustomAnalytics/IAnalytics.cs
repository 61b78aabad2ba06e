/*
 * Declares the event contract the analytics listeners implement, along with the enums passed
 * through it. Implementers log enum member names, so renaming a member changes the logged text.
 */
using UnityEngine;

namespace CustomAnalytics
{
    /// <summary>
    /// Tutorial kinds 1–5, plus TutorialFromOptions set apart at 100; no member is 0.
    /// </summary>
    public enum TutorialType
    {
        TutorialMoveAndPickupBall = 1,
        TutorialJumpAndAttack = 2,
        TutorialServe = 3,
        TutorialEnableSuperPower = 4,
        TutorialUseSuperPower = 5,
        TutorialFromOptions = 100
    }

    public enum GameType
    {
        SinglePlayer = 1
    }

    /// <summary>
    /// Both listeners log these as "LOSE" or "WIN"; there is no 0 member.
    /// </summary>
    public enum GameEndStatus
    {
        LOSE = 1,
        WIN = 2
    }

    public interface IAnalyticsListener
    {
        void OnLevelUp(int characterLevel);

        void OnChestBuy(LootBoxType boxType);

        void OnChestOpen(LootBoxType boxType);

        void OnStartGameSinglePlayer(int worldId);

        void OnUnlockWorld(int worldId);

        void OnBuySkill(SkillTypes skillType, int upgradeToLevel);

        void OnUpgradePower(SuperPowers.SuperPower superPowerType, int upgradeToLevel);

        void OnEnterGameRoomSuperPower(GameType gameType, SuperPowers.SuperPower superPowerType);

        void OnStartTutorial(TutorialType tutorialType);
        void OnChestGetItem(LootBoxOpenStatus lootBoxOpenStatus);
        void OnBuySkin(SkinType skinType, int skinId);
        void OnEndGameSinglePlayer(GameEndStatus gameEndStatus, int worldId, int levelId);
        void OnEndGameFirstXSinglePlayerGames(GameEndStatus gameEndStatus);
        void OnTutorialFailed(TutorialType tutorialType);
    }
}
