/*
 * Works out which supported language the game should use for this device.
 * GetSystemLanguageForDevice reads Unity's reported system language into a shared static field,
 * then GetPersonalizedSystemLanguageOrDefault narrows it down. The result is kept when it is in
 * availableLanguages and replaced with English otherwise. When the test flag is set, the fixed
 * test language is used instead.
 */
using UnityEngine;

public static class GameLanguage {
    private static readonly bool _isTestLanguage = false;

    /// <summary>
    /// Supported languages. LanguageController.ForceLanguage also checks requests against this
    /// list, so an entry here is expected to have a matching language file.
    /// </summary>
    public static SystemLanguage[] availableLanguages = new SystemLanguage[] {
        SystemLanguage.English, SystemLanguage.Polish, SystemLanguage.Spanish, SystemLanguage.Portuguese, SystemLanguage.Italian,
        SystemLanguage.German, SystemLanguage.Turkish, SystemLanguage.Russian, SystemLanguage.Romanian
    };

    private static SystemLanguage currentDeviceLanguageSystem;
    private const SystemLanguage _systemLanguageToTests = SystemLanguage.Turkish;

    public static SystemLanguage GetSystemLanguageForDevice() {
        currentDeviceLanguageSystem = Application.systemLanguage;
        GetPersonalizedSystemLanguageOrDefault();
        return currentDeviceLanguageSystem;
    }

    /// <summary>
    /// Updates currentDeviceLanguageSystem in place instead of returning a value, so it must run
    /// after that field has been set from Application.systemLanguage. For example, French is not in
    /// the list and becomes English, while Polish is kept.
    /// </summary>
    private static void GetPersonalizedSystemLanguageOrDefault() {
        if (_isTestLanguage) {
            currentDeviceLanguageSystem = _systemLanguageToTests;
            return;
        }

        for (int i = 0; i < availableLanguages.Length; i++) {
            if (availableLanguages[i] == currentDeviceLanguageSystem) {
                currentDeviceLanguageSystem = availableLanguages[i];
                return;
            }
        }
        currentDeviceLanguageSystem = SystemLanguage.English;
    }
}
