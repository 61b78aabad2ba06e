/*
 * Level-indexed super power data: min, max and unlock levels, icon and preview sprites, and
 * translated texts. GetParams returns (string, float, float, string) tuples for a current and a
 * next level.
 */
using System.Collections.Generic;
using UnityEngine;

public interface ISuperPowerDataList
{
    BaseSuperPowerData GetLevel(int level);
    int GetMinLevel();
    int GetMaxLevel();
    int GetUnlockLevel();
    Sprite GetIcon();
    Sprite GetPreviewImage();
    string GetTranslatedSuperPowerName();
    string GetTranslatedSuperPowerDescription();
    string GetTranslatedCooldownTimeTag();
    List<System.Tuple<string, float, float, string>> GetParams(int currentLevel, int nextLevel);
}
