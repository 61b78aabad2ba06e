// The start: does the engine's part for the game's first scene and no more. It sets the device language from
// the first argument, creates the scene's objects, opens the consent panel as the first screen does, runs a few
// frames and logs what the scene holds.
using System;
using UnityEngine;

if (args.Length > 0)
{
    Application.systemLanguage = Enum.Parse<SystemLanguage>(args[0]);
}

Globals globals = Singleton<Globals>.instance;
UserPreferences userPreferences = Singleton<UserPreferences>.instance;
LanguageController languageController = Singleton<LanguageController>.instance;
PlayerXpManager playerXpManager = Singleton<PlayerXpManager>.instance;

RODO.TryOpenRODOPanel();
for (int frame = 0; frame < 10; frame++)
{
    EngineLoop.Step();
}

Debug.Log("Language: " + languageController.GetSystemLanguageAsString());
Debug.Log("Application id: " + globals.applicationId);
Debug.Log("Player level: " + userPreferences.playerData.xp.GetCurrentLevel() + ", XP: " + userPreferences.playerData.xp.GetXp());
Debug.Log("Consent panel open: " + (UnityEngine.Object.FindObjectOfType<RODOInfoPanel>() != null));
