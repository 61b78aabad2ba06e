/*
 * Loads the localized string table for the current language from an INI text asset in Resources
 * and answers lookups from it. On Awake it gets the language from GameLanguage, closes any
 * previously open parser, and opens Resources/Languages/Strings_<LanguageName>. ForceLanguage
 * repeats that reload for another supported language. Every lookup reads the "text" key of the
 * named section. Lookup failures are logged and return an empty string instead of throwing.
 */
using UnityEngine;

public class LanguageController : Singleton<LanguageController> {
	private SystemLanguage gameLanguage;
	private string gameLanguageString;

	private INIParser languageFile;

	private const string LANGUAGE_FILE_PREFIX = "Strings_";
	/// <summary>
	/// Every section in the language file stores its string under this single key. The section name
	/// works as the string id.
	/// </summary>
	private const string LANGUAGE_KEY = "text";
	private const string LANGUAGE_DIRECTIORY = "Languages/";

	/// <summary>
	/// '#' in the stored text stands for a line break. For example, "Play#Now" becomes "Play", a
	/// newline, then "Now".
	/// </summary>
	public string GetStringWithNewLines(string sectionName) {
		try {
			return GetString(sectionName).Replace('#', '\n');
		}
		catch {
			Debug.Log("Error occurred while geting localized string with new line characters");
			return "";
		}
	}

	/// <summary>
	/// '^' stands for a space, so a stored value can keep spaces that the INI format might
	/// otherwise trim.
	/// </summary>
	public string GetStringWithSpaces(string sectionName) {
		try {
			return GetString(sectionName).Replace('^', ' ');
		}
		catch {
			Debug.Log("Error occurred while geting localized string with space characters");
			return "";
		}
	}

	public string GetStringWithNewLinesAndSpaces(string sectionName) {
		try {
			return GetString(sectionName).Replace('#', '\n').Replace('^', ' ');
		}
		catch {
			Debug.Log("Error occurred while geting localized string with new line and space characters");
			return "";
		}
	}

	/// <summary>
	/// Returns "" both for missing keys (the ReadValue default) and on exceptions, such as a lookup
	/// made before the file is loaded. An empty or single-space result is also logged as missing.
	/// </summary>
	public string GetString(string sectionName) {
		try {
			string value = languageFile.ReadValue(sectionName, LANGUAGE_KEY, "");
			TestValueForEmptyString(value, sectionName);
			return value;
		}
		catch {
			Debug.Log("Error occurred while geting localized string");
			return "";
		}
	}

	/// <summary>
	/// Unlike the other helpers, this one has no try/catch. It relies on GetString never throwing
	/// and always returning a string.
	/// </summary>
	public string GetRichString(string sectionName) {
		return GetString(sectionName).Replace("<br>", "\n");
	}

	protected void TestValueForEmptyString(string valueToTest, string sectionName) {
		if(valueToTest == "" || valueToTest == " ") {
			Debug.Log("MISSING LANG: sectionName=" + sectionName + " -> " + valueToTest);
		}
	}

	private void Awake() {
		Initialize();
	}

	void Initialize() {
		InitializeGameLanguage();
		InitializeGameLanguageData();
	}

	void InitializeGameLanguage() {
		gameLanguage = GameLanguage.GetSystemLanguageForDevice();
		gameLanguageString = gameLanguage.ToString();
		Debug.Log("Język w którym wyświetlamy teksty: " + gameLanguageString);
	}

	void InitializeGameLanguageData() {
		// Closing first releases the old parser before ForceLanguage opens a new one.
		CloseCurrentLanguageFile();
		LoadCurrentLanguageIniParser();
	}

	void CloseCurrentLanguageFile() {
		if (languageFile != null) {
			languageFile.Close();
			languageFile = null;
		}
	}

	void LoadCurrentLanguageIniParser() {
		TextAsset languageTextAsset = GetCurrentLanguageTextAsset();
		languageFile = new INIParser();
		languageFile.Open(languageTextAsset);
	}

	TextAsset GetCurrentLanguageTextAsset() {
		string fileName = GetCurrentLanguageFileName();
		// For example, German resolves to the resource path "Languages/Strings_German".
		return Resources.Load<TextAsset>(LANGUAGE_DIRECTIORY + fileName);
	}

	string GetCurrentLanguageFileName() {
		return LANGUAGE_FILE_PREFIX + gameLanguageString;
	}

	public SystemLanguage GetSystemLanguage() {
		return gameLanguage;
	}

	public string GetSystemLanguageAsString() {
		return gameLanguageString;
	}

	/// <summary>
	/// Returns Unity's numeric SystemLanguage enum value, not an index into availableLanguages.
	/// </summary>
	public int GetSystemLanguageAsInt() {
		return (int)gameLanguage;
	}

	/// <summary>
	/// Accepts only languages in GameLanguage.availableLanguages. Any other value is logged and
	/// leaves both the current language and the loaded file unchanged.
	/// </summary>
	public void ForceLanguage(SystemLanguage lang) {
		bool languageSupported = false;
		for (int i = 0; i < GameLanguage.availableLanguages.Length; ++i) {
			if (GameLanguage.availableLanguages[i] == lang) {
				languageSupported = true;
				break;
			}
		}

		if (languageSupported) {
			gameLanguage = lang;
			gameLanguageString = gameLanguage.ToString();
			Debug.Log("Język w którym wyświetlamy teksty: " + gameLanguageString);
			InitializeGameLanguageData();
		}
		else {
			Debug.Log("GRA NIE WSPIERA TEGO JEZYKA");
		}
	}
}
