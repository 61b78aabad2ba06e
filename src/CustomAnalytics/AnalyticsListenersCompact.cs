/*
 * Forwards each analytics event to a list of IAnalyticsListener objects, so a caller holding this
 * one listener reaches several implementations, such as the Facebook and Unity listeners.
 * Listeners join through AddListener, and each interface method passes its arguments unchanged to
 * every entry in insertion order. With the list empty, each event call does nothing. The list is
 * the only state, and nothing here removes entries.
 */
using System.Collections.Generic;
using UnityEngine;
namespace CustomAnalytics
{
    public class AnalyticsListenersCompact : IAnalyticsListener
    {
        public AnalyticsListenersCompact()
        {
        }

        /// <summary>
        /// Registered listeners in insertion order. The same listener may appear more than once,
        /// and it then receives each event once per entry.
        /// </summary>
        private List<IAnalyticsListener> analyticsListeners = new List<IAnalyticsListener>();
        /// <summary>
        /// Null is skipped so the forwarding loops never dereference a null entry; a non-null
        /// listener is appended with no duplicate check.
        /// </summary>
        public void AddListener(IAnalyticsListener listener)
        {
            if (listener != null)
                analyticsListeners.Add(listener);
        }
        /// <summary>
        /// Every forwarding method is a foreach over the list. If a listener throws, the exception
        /// leaves the loop and the listeners after it miss that event. A listener that calls
        /// AddListener from inside its callback makes the enumerator throw
        /// InvalidOperationException.
        /// </summary>
        public void OnLevelUp(int characterLevel)
        {
            foreach (IAnalyticsListener analytics in analyticsListeners)
                analytics.OnLevelUp(characterLevel);
        }
        public void OnChestBuy(LootBoxType boxType)
        {
            foreach (IAnalyticsListener analytics in analyticsListeners)
                analytics.OnChestBuy(boxType);
        }
        public void OnChestOpen(LootBoxType boxType)
        {
            foreach (IAnalyticsListener analytics in analyticsListeners)
                analytics.OnChestOpen(boxType);
        }
        public void OnStartGameSinglePlayer(int worldId)
        {
            foreach (IAnalyticsListener analytics in analyticsListeners)
                analytics.OnStartGameSinglePlayer(worldId);
        }
        public void OnUnlockWorld(int worldId)
        {
            foreach (IAnalyticsListener analytics in analyticsListeners)
                analytics.OnUnlockWorld(worldId);
        }
        public void OnUpgradePower(SuperPowers.SuperPower superPowerType, int upgradeToLevel)
        {
            foreach (IAnalyticsListener analytics in analyticsListeners)
                analytics.OnUpgradePower(superPowerType, upgradeToLevel);
        }
        public void OnStartTutorial(TutorialType onStartTutorialType)
        {
            foreach (IAnalyticsListener analytics in analyticsListeners)
                analytics.OnStartTutorial(onStartTutorialType);
        }
        public void OnEnterGameRoomSuperPower(GameType gameType, SuperPowers.SuperPower superPowerType)
        {
            foreach (IAnalyticsListener analytics in analyticsListeners)
                analytics.OnEnterGameRoomSuperPower(gameType, superPowerType);
        }
        public void OnBuySkill(SkillTypes skillType, int upgradeToLevel)
        {
            foreach (IAnalyticsListener analytics in analyticsListeners)
                analytics.OnBuySkill(skillType, upgradeToLevel);
        }
        public void OnChestGetItem(LootBoxOpenStatus lootBoxOpenStatus)
        {
            foreach (IAnalyticsListener analytics in analyticsListeners)
                analytics.OnChestGetItem(lootBoxOpenStatus);
        }
        public void OnBuySkin(SkinType skinType, int skinId)
        {
            foreach (IAnalyticsListener analytics in analyticsListeners)
                analytics.OnBuySkin(skinType, skinId);
        }
        /// <summary>
        /// Arguments pass through unchanged; each listener decides how GameEndStatus, worldId and
        /// levelId are encoded, and both shown listeners encode them as strings.
        /// </summary>
        public void OnEndGameSinglePlayer(GameEndStatus gameEndStatus, int worldId, int levelId)
        {
            foreach (IAnalyticsListener analytics in analyticsListeners)
                analytics.OnEndGameSinglePlayer(gameEndStatus, worldId, levelId);
        }
        public void OnEndGameFirstXSinglePlayerGames(GameEndStatus gameEndStatus)
        {
            foreach (IAnalyticsListener analytics in analyticsListeners)
                analytics.OnEndGameFirstXSinglePlayerGames(gameEndStatus);
        }
        public void OnTutorialFailed(TutorialType tutorialType)
        {
            foreach (IAnalyticsListener analytics in analyticsListeners)
                analytics.OnTutorialFailed(tutorialType);
        }
    }
}
