/*
 * Sends each analytics event to Unity Analytics as a custom event. Every method creates a new
 * parameter dictionary and stores each argument as a string made of a fixed prefix plus its value,
 * then calls Analytics.CustomEvent. For example, characterLevel 7 becomes "Level_7" and
 * LootBoxType.EPIC becomes "Chest_EPIC". Because numbers are sent as prefixed strings, each value
 * arrives as a category string, not a number. No state is kept between calls.
 */
using UnityEngine.Analytics;
using System.Collections.Generic;
using UnityEngine;

namespace CustomAnalytics
{
    public class UnityAnalyticsListener : IAnalyticsListener
    {
        public void OnLevelUp(int characterLevel)
        {
            string eventName = "Level up";
            Dictionary<string, object> eventParameters = new Dictionary<string, object>();
            eventParameters.Add("Level", "Level_" + characterLevel);
            // The AnalyticsResult returned by CustomEvent is discarded, so a rejected event is not
            // noticed here.
            Analytics.CustomEvent(eventName, eventParameters);
        }

        public void OnChestBuy(LootBoxType boxType)
        {
            // "Buy chest" has a lowercase "chest", while FacebookAnalyticsListener logs "Buy
            // Chest"; the two back ends do not share exact event names.
            string eventName = "Buy chest";
            Dictionary<string, object> eventParameters = new Dictionary<string, object>();
            eventParameters.Add("ChestType", "Chest_" + boxType.ToString());
            Analytics.CustomEvent(eventName, eventParameters);
        }

        public void OnChestOpen(LootBoxType boxType)
        {
            string eventName = "Open chest";
            Dictionary<string, object> eventParameters = new Dictionary<string, object>();
            eventParameters.Add("ChestType", "Chest_" + boxType.ToString());
            Analytics.CustomEvent(eventName, eventParameters);
        }

        public void OnStartGameSinglePlayer(int worldId)
        {
            string eventName = "Start Single Player Game";
            Dictionary<string, object> eventParameters = new Dictionary<string, object>();
            // worldId 2 becomes "WorldId_2"; OnUnlockWorld and OnEndGameSinglePlayer use the same
            // prefix.
            eventParameters.Add("WorldId", "WorldId_" + worldId.ToString());
            Analytics.CustomEvent(eventName, eventParameters);
        }

        public void OnUnlockWorld(int worldId)
        {
            string eventName = "Unlock World";
            Dictionary<string, object> eventParameters = new Dictionary<string, object>();
            eventParameters.Add("WorldId", "WorldId_" + worldId.ToString());
            Analytics.CustomEvent(eventName, eventParameters);
        }

        public void OnUpgradePower(SuperPowers.SuperPower superPowerType, int upgradeToLevel)
        {
            string eventName = "Upgrade Power";
            Dictionary<string, object> eventParameters = new Dictionary<string, object>();
            // Two parameters; for example, FireBall upgraded to 3 gives "SuperPowerType_FireBall"
            // and "UpgradeLevel_3".
            eventParameters.Add("SuperPowerType", "SuperPowerType_" + superPowerType.ToString());
            eventParameters.Add("UpgradeLevel", "UpgradeLevel_" + upgradeToLevel.ToString());
            Analytics.CustomEvent(eventName, eventParameters);
        }

        public void OnStartTutorial(TutorialType tutorialType)
        {
            string eventName = "Start Tutorial";
            Dictionary<string, object> eventParameters = new Dictionary<string, object>();
            eventParameters.Add("TutorialType", "TutorialType_" + tutorialType.ToString());
            Analytics.CustomEvent(eventName, eventParameters);
        }

        public void OnEnterGameRoomSuperPower(GameType gameType, SuperPowers.SuperPower superPowerType)
        {
            string eventName = "Enter Game Room SuperPower";
            Dictionary<string, object> eventParameters = new Dictionary<string, object>();
            // "GameType_SinglePlayer" is the only named value; the super power uses the same
            // SuperPowerType_ prefix as OnUpgradePower.
            eventParameters.Add("GameType", "GameType_" + gameType.ToString());
            eventParameters.Add("SuperPowerType", "SuperPowerType_" + superPowerType.ToString());
            Analytics.CustomEvent(eventName, eventParameters);
        }

        public void OnBuySkill(SkillTypes skillType, int upgradeToLevel)
        {
            string eventName = "Buy Skill";
            Dictionary<string, object> eventParameters = new Dictionary<string, object>();
            // For example, JumpHeight raised to level 4 yields "SkillType_JumpHeight" and
            // "UpgradeLevel_4".
            eventParameters.Add("SkillType", "SkillType_" + skillType.ToString());
            eventParameters.Add("UpgradeLevel", "UpgradeLevel_" + upgradeToLevel.ToString());
            Analytics.CustomEvent(eventName, eventParameters);
        }

        /// <summary>
        /// Logs under "Open chest", the same name OnChestOpen uses, so both methods feed one event
        /// and differ only in their parameter sets.
        /// </summary>
        public void OnChestGetItem(LootBoxOpenStatus lootBoxOpenStatus)
        {
            string eventName = "Open chest";
            Dictionary<string, object> eventParameters = new Dictionary<string, object>();
            eventParameters.Add("ChestType", "Chest_" + lootBoxOpenStatus.lootBoxType.ToString());
            eventParameters.Add("ItemType", "ItemType_" + lootBoxOpenStatus.item.itemType.ToString());
            eventParameters.Add("ItemValue", "ItemValue_" + lootBoxOpenStatus.item.value.ToString());
            // skinId is concatenated without ToString; string concatenation converts it, so 12
            // becomes "SkinId_12".
            eventParameters.Add("SkinId", "SkinId_" + lootBoxOpenStatus.skinId);
            Analytics.CustomEvent(eventName, eventParameters);
        }

        public void OnBuySkin(SkinType skinType, int skinId)
        {
            string eventName = "Buy Skin";
            Dictionary<string, object> eventParameters = new Dictionary<string, object>();
            // For example, SkinType.LEGENDARY with id 5 gives "SkinType_LEGENDARY" and "SkinId_5".
            eventParameters.Add("SkinType", "SkinType_" + skinType.ToString());
            eventParameters.Add("SkinId", "SkinId_" + skinId.ToString());
            Analytics.CustomEvent(eventName, eventParameters);
        }

        public void OnEndGameSinglePlayer(GameEndStatus gameEndStatus, int worldId, int levelId)
        {
            string eventName = "End Game Single Player";
            Dictionary<string, object> eventParameters = new Dictionary<string, object>();
            // For example, a WIN in world 1, level 4 gives "GameEndStatus_WIN", "WorldId_1" and
            // "LevelId_4".
            eventParameters.Add("GameEndStatus", "GameEndStatus_" + gameEndStatus.ToString());
            eventParameters.Add("WorldId", "WorldId_" + worldId.ToString());
            eventParameters.Add("LevelId", "LevelId_" + levelId.ToString());
            Analytics.CustomEvent(eventName, eventParameters);
        }

        public void OnEndGameFirstXSinglePlayerGames(GameEndStatus gameEndStatus)
        {
            string eventName = "End Game First X Single Player Games";
            Dictionary<string, object> eventParameters = new Dictionary<string, object>();
            eventParameters.Add("GameEndStatus", "GameEndStatus_" + gameEndStatus.ToString());
            Analytics.CustomEvent(eventName, eventParameters);
        }

        public void OnTutorialFailed(TutorialType tutorialType)
        {
            string eventName = "Tutorial Failed";
            Dictionary<string, object> eventParameters = new Dictionary<string, object>();
            // Same parameter as OnStartTutorial, such as "TutorialType_TutorialServe", under a
            // different event name.
            eventParameters.Add("TutorialType", "TutorialType_" + tutorialType.ToString());
            Analytics.CustomEvent(eventName, eventParameters);
        }
    }
}
