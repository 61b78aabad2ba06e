// Stand-in for the INIParser script (outside code) that the game reads its language files with: it reads INI
// text from a TextAsset, and the parsing is handed on to the ini-parser-netstandard package.
using IniParser.Model;
using IniParser.Parser;
using UnityEngine;

public class INIParser
{
    private IniData data;

    public void Open(TextAsset textAsset)
    {
        data = new IniDataParser().Parse(textAsset.text);
    }

    /// <summary>The key's value, or defaultValue where the section or the key is missing.</summary>
    public string ReadValue(string section, string key, string defaultValue)
    {
        return data[section]?[key] ?? defaultValue;
    }

    public void Close()
    {
        data = null;
    }
}
