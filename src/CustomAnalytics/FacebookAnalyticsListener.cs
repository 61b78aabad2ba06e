/*
 * Turns each analytics event into a Facebook SDK app event. Every method builds a fresh parameter
 * Dictionary from its arguments and calls FB.LogAppEvent with a fixed event name and a value of 1.
 * Enum arguments are logged by member name through ToString, so LootBoxType.EPIC becomes "EPIC".
 * The class holds no state, so calls are independent and may arrive in any order.
 */
using Facebook.Unity;
using System.Collections.Generic;
using UnityEngine;

namespace CustomAnalytics
{
    public class FacebookAnalyticsListener : IAnalyticsListener
    {
        public void OnBuySkill(SkillTypes skillType, int upgradeToLevel)
        {
            // UpgradeLevel stays an int in the dictionary while SkillType becomes a string, so the
            // two parameters arrive with different value types.
            Dictionary<string, object> parameters = new Dictionary<string, object>
            {
                {"SkillType", skillType.ToString()},
                {"UpgradeLevel", upgradeToLevel},
            };
            // The second argument, 1, is the value summed for the event, so each call adds one to
            // the event's total.
            FB.LogAppEvent("Buy Skill", 1, parameters);
        }

        public void OnBuySkin(SkinType skinType, int skinId)
        {
            Dictionary<string, object> parameters = new Dictionary<string, object>
            {
                {"SkinType", skinType.ToString()},
                {"SkinId", skinId},
            };
            FB.LogAppEvent("Buy Skin", 1, parameters);
        }

        public void OnChestBuy(LootBoxType boxType)
        {
            Dictionary<string, object> parameters = new Dictionary<string, object>
            {
                {"ChestType", boxType.ToString()}
            };
            FB.LogAppEvent("Buy Chest", 1, parameters);
        }

        /// <summary>
        /// Logs under "Open Chest", the same event name OnChestOpen uses. Only the parameters tell
        /// the two apart: this method adds ItemType, ItemValue and SkinId.
        /// </summary>
        public void OnChestGetItem(LootBoxOpenStatus lootBoxOpenStatus)
        {
            // Every value here is converted to a string, SkinId included, whereas OnBuySkin passes
            // SkinId as an int.
            Dictionary<string, object> parameters = new Dictionary<string, object>
            {
                {"ChestType", lootBoxOpenStatus.lootBoxType.ToString()},
                {"ItemType", lootBoxOpenStatus.item.itemType.ToString()},
                {"ItemValue", lootBoxOpenStatus.item.value.ToString()},
                {"SkinId", lootBoxOpenStatus.skinId.ToString()},
            };
            FB.LogAppEvent("Open Chest", 1, parameters);
        }

        public void OnChestOpen(LootBoxType boxType)
        {
            Dictionary<string, object> parameters = new Dictionary<string, object>
            {
                {"ChestType", boxType.ToString()}
            };
            FB.LogAppEvent("Open Chest", 1, parameters);
        }

        public void OnEndGameFirstXSinglePlayerGames(GameEndStatus gameEndStatus)
        {
            Dictionary<string, object> parameters = new Dictionary<string, object>
            {
                {"GameEndStatus", gameEndStatus.ToString()},
            };
            FB.LogAppEvent("End Game First X Single Player Games", 1, parameters);
        }

        /// <summary>
        /// WorldId is stringified here, so worldId 3 becomes "3", while OnStartGameSinglePlayer and
        /// OnUnlockWorld pass it as an int.
        /// </summary>
        public void OnEndGameSinglePlayer(GameEndStatus gameEndStatus, int worldId, int levelId)
        {
            Dictionary<string, object> parameters = new Dictionary<string, object>
            {
                {"GameEndStatus", gameEndStatus.ToString()},
                {"WorldId", worldId.ToString()},
                {"LevelId", levelId.ToString()},
            };
            FB.LogAppEvent("End Game Single Player", 1, parameters);
        }

        /// <summary>
        /// GameType's only named member is SinglePlayer, which is the text logged for it.
        /// </summary>
        public void OnEnterGameRoomSuperPower(GameType gameType, SuperPowers.SuperPower superPowerType)
        {
            Dictionary<string, object> parameters = new Dictionary<string, object>
            {
                {"GameType", gameType.ToString()},
                {"SuperPowerType", superPowerType.ToString()},
            };
            FB.LogAppEvent("Enter Game Room SuperPower", 1, parameters);
        }

        public void OnLevelUp(int characterLevel)
        {
            // Level is passed as a raw int, such as 7, not as a prefixed string like
            // UnityAnalyticsListener's "Level_7".
            Dictionary<string, object> parameters = new Dictionary<string, object>
            {
                {"Level", characterLevel},
            };
            FB.LogAppEvent("Level up", 1, parameters);
        }

        public void OnStartGameSinglePlayer(int worldId)
        {
            Dictionary<string, object> parameters = new Dictionary<string, object>
            {
                {"WorldId", worldId},
            };
            FB.LogAppEvent("Start Single Player Game", 1, parameters);
        }

        public void OnStartTutorial(TutorialType tutorialType)
        {
            Dictionary<string, object> parameters = new Dictionary<string, object>
            {
                {"TutorialType", tutorialType.ToString()},
            };
            FB.LogAppEvent("Start Tutorial", 1, parameters);
        }

        /// <summary>
        /// Sends the same TutorialType parameter as OnStartTutorial, such as "TutorialServe", under
        /// a different event name.
        /// </summary>
        public void OnTutorialFailed(TutorialType tutorialType)
        {
            Dictionary<string, object> parameters = new Dictionary<string, object>
            {
                {"TutorialType", tutorialType.ToString()},
            };
            FB.LogAppEvent("Tutorial Failed", 1, parameters);
        }

        public void OnUnlockWorld(int worldId)
        {
            Dictionary<string, object> parameters = new Dictionary<string, object>
            {
                {"WorldId", worldId},
            };
            FB.LogAppEvent("Unlock World", 1, parameters);
        }

        public void OnUpgradePower(SuperPowers.SuperPower superPowerType, int upgradeToLevel)
        {
            // SuperPowerType is logged by name, such as "FireBall", and UpgradeLevel as an int.
            Dictionary<string, object> parameters = new Dictionary<string, object>
            {
                {"SuperPowerType", superPowerType.ToString()},
                {"UpgradeLevel", upgradeToLevel},
            };
            FB.LogAppEvent("Upgrade Power", 1, parameters);
        }
    }
}
