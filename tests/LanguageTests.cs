/*
 * Checks LanguageController. It loads the device language's texts when made and turns marks into
 * line breaks or spaces on request. It also logs missing sections and switches only to supported
 * languages. Every supported language must define the consent sections.
 */
using UnityEngine;
using Xunit;

public class LanguageTests : EngineTest
{
    [Theory]
    [InlineData(SystemLanguage.Polish, "Zgadzam się")]
    [InlineData(SystemLanguage.French, "I agree")]
    public void StartLoadsDeviceLanguageFile(SystemLanguage device, string accept)
    {
        // French is not supported, so it falls back to the English text.
        Application.systemLanguage = device;
        LanguageController texts = Make<LanguageController>();

        Assert.Equal(accept, texts.GetString("RODOAcceptButton"));
    }

    [Fact]
    public void MarksInTextsBecomeLineBreaksAndSpaces()
    {
        LanguageController texts = Make<LanguageController>();

        // Together the four asserts show that "#" becomes a newline and "^" a space, each only in
        // its own variant. GetRichString returns the raw text unchanged.
        Assert.StartsWith("^^We value your privacy.#We", texts.GetString("RODOInfo"));
        Assert.StartsWith("^^We value your privacy.\nWe", texts.GetStringWithNewLines("RODOInfo"));
        Assert.StartsWith("  We value your privacy.#We", texts.GetStringWithSpaces("RODOInfo"));
        Assert.StartsWith("  We value your privacy.\nWe", texts.GetStringWithNewLinesAndSpaces("RODOInfo"));
        Assert.Equal(texts.GetString("RODOInfo"), texts.GetRichString("RODOInfo"));
    }

    [Fact]
    public void MissingSectionGivesEmptyTextAndLogsIt()
    {
        LanguageController texts = Make<LanguageController>();
        string text = null;

        // A missing section returns an empty string, not null, and logs its name.
        string log = Logged(() => text = texts.GetString("NoSuchSection"));

        Assert.Equal("", text);
        Assert.Contains("MISSING LANG: sectionName=NoSuchSection", log);
    }

    [Fact]
    public void ForceLanguageSwitchesOnlyToSupportedLanguages()
    {
        LanguageController texts = Make<LanguageController>();

        texts.ForceLanguage(SystemLanguage.Polish);
        Assert.Equal("Nie teraz", texts.GetString("RODOWithholdButton"));
        // French is ignored, so both the texts and the reported language stay Polish.
        texts.ForceLanguage(SystemLanguage.French);

        Assert.Equal("Nie teraz", texts.GetString("RODOWithholdButton"));
        Assert.Equal(SystemLanguage.Polish, texts.GetSystemLanguage());
        Assert.Equal("Polish", texts.GetSystemLanguageAsString());
        Assert.Equal((int)SystemLanguage.Polish, texts.GetSystemLanguageAsInt());
    }

    [Fact]
    public void EveryLanguageFileHasTheSameSections()
    {
        // The loop runs over availableLanguages, so any added language must provide these three
        // sections.
        foreach (SystemLanguage language in GameLanguage.availableLanguages)
        {
            Application.systemLanguage = language;
            LanguageController texts = Make<LanguageController>();
            Assert.Equal(language, texts.GetSystemLanguage());
            foreach (string section in new[] { "RODOInfo", "RODOAcceptButton", "RODOWithholdButton" })
            {
                Assert.NotEqual("", texts.GetString(section));
            }
        }
    }
}
