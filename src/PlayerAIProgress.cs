/*
 * Keeps a difficulty modifier in the saved player data and moves it up or down by whole steps. The
 * result is always clamped to the range -2 to 3. The changes go to UserPreferences.playerData but
 * are not saved here.
 */
using UnityEngine;

public class PlayerAIProgress
{
    private const int MIN_AI_LEVEL = -2;
    private const int MAX_AI_LEVEL = 3;

    public static void IncrementPlayerLevel()
    {
        Singleton<UserPreferences>.instance.playerData.aiStatisticsModifier = Mathf.Clamp(Singleton<UserPreferences>.instance.playerData.aiStatisticsModifier + 1, MIN_AI_LEVEL, MAX_AI_LEVEL);
    }

    public static void DecreaseSoft()
    {
        Singleton<UserPreferences>.instance.playerData.aiStatisticsModifier = Mathf.Clamp(Singleton<UserPreferences>.instance.playerData.aiStatisticsModifier - 1, MIN_AI_LEVEL, MAX_AI_LEVEL);
    }

    public static void DecreaseHard()
    {
        // Moves the value two steps down. For example, -1 minus 2 is -3, which clamps to -2.
        // Starting from 3 gives 1.
        Singleton<UserPreferences>.instance.playerData.aiStatisticsModifier = Mathf.Clamp(Singleton<UserPreferences>.instance.playerData.aiStatisticsModifier - 2, MIN_AI_LEVEL, MAX_AI_LEVEL);
    }
}
