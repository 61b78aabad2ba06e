/*
 * Decides whether the consent panel is shown at startup. The panel prefab is instantiated only
 * when the player has not accepted yet and the device language is not in the excluded list. In
 * every other case, Globals.OnRodoAccepted runs right away and starts analytics and ads without
 * asking.
 */
using System.Collections.Generic;
using UnityEngine;

public static class RODO {
    private static List<SystemLanguage> disallowedLanguages;

    static RODO() {
        disallowedLanguages = new List<SystemLanguage>() { SystemLanguage.Turkish, SystemLanguage.Portuguese, SystemLanguage.Japanese, SystemLanguage.Russian };
    }

    public static void TryOpenRODOPanel() {
        if (!Singleton<UserPreferences>.instance.playerData.RODOAccepted && IsRODOLanguage()) {
            Object.Instantiate(Resources.Load("RODO_Info"));
            return;
        }
        Singleton<Globals>.instance.OnRodoAccepted();
    }

    /// <summary>
    /// Returns true for any language not in disallowedLanguages. It uses the language after
    /// GameLanguage's fallback, so unsupported languages are checked as English.
    /// </summary>
    public static bool IsRODOLanguage() {
        return !disallowedLanguages.Contains(GameLanguage.GetSystemLanguageForDevice());
    }
}
