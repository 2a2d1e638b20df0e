/*
 * Checks the menus and localisation: the Settings and About screens opening over the main screen
 * and going back, phrase lookup with its fallbacks, the localised logo, quote and Russian-only
 * label, the site and mail links, the FPS counter and the levels-database singleton. The language
 * cases clear the scene, set Application.systemLanguage and build a new Example, so the language
 * is in place before the scene starts.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuTests : Scene {
    /// <summary>
    /// Returns the text of the one Text found with that name; Single throws if there is none or
    /// more than one.
    /// </summary>
    static string Text (string name) {
        return Object.FindObjectsOfType<Text> ().Single (t => t.name == name).text;
    }

    /// <summary>
    /// The language is set after clearing and before the new Example, and the extra frame gives the
    /// About screen's scripts their Start before any text is read.
    /// </summary>
    void OpenAbout (SystemLanguage language) {
        UnityPlayer.Clear ();
        Application.systemLanguage = language;
        new Example ().Command ("click About");
        UnityPlayer.Frame ();
    }

    [Fact]
    public void ScreensOpenOverTheMainScreenAndGoBack () {
        foreach (string screen in new[] { "Settings", "About" }) {
            example.Command ("click " + screen);
            Assert.False (SceneController.instance.mainScreen.gameObject.activeSelf);
            example.Command ("click Back");
            Assert.True (SceneController.instance.mainScreen.gameObject.activeSelf);
        }
    }

    [Fact]
    public void PhrasesFallBackFromTheLanguageToTheFirstEntryToTheDefault () {
        LanguageController phrase = ScriptableObject.CreateInstance<LanguageController> ();
        phrase.defaultStr = "ru";
        phrase.lines = new StringValue[] { new StringValue { language = SystemLanguage.English, val = "en" },
            new StringValue { language = SystemLanguage.German, val = "de" } };
        // Russian, with no line of its own, gives defaultStr "ru"; German finds its line "de";
        // French, also without a line, gives the first entry "en".
        string[] values = new[] { SystemLanguage.Russian, SystemLanguage.German, SystemLanguage.French }
            .Select (l => { Application.systemLanguage = l; return phrase.Value; }).ToArray ();
        Assert.Equal (new[] { "ru", "de", "en" }, values);
        // With no lines at all, the default comes back even for French, the last language set.
        phrase.lines = new StringValue[0];
        Assert.Equal ("ru", phrase.Value);
    }

    [Fact]
    public void LogoIsLocalised () {
        // The sprite's name is what tells the languages apart, since the stub sprite is only its
        // name; after rebuilding in Russian the Logo image must carry the other sprite.
        Assert.Equal ("logo en", Object.FindObjectsOfType<Image> ().Single (i => i.name == "Logo").sprite.name);
        UnityPlayer.Clear ();
        Application.systemLanguage = SystemLanguage.Russian;
        new Example ();
        Assert.Equal ("logo ru", Object.FindObjectsOfType<Image> ().Single (i => i.name == "Logo").sprite.name);
    }

    [Fact]
    public void QuoteComesInQuotesWithItsAuthor () {
        OpenAbout (SystemLanguage.English);
        // Either of two quote and author pairs is accepted for each language, and the quote text
        // itself includes the quotation marks.
        Assert.Contains (Text ("Quote") + " " + Text ("Author"), new[] { "\"Only the sky is higher\" Anonymous", "\"Jump\" The ball" });
        OpenAbout (SystemLanguage.Russian);
        Assert.Contains (Text ("Quote") + " " + Text ("Author"), new[] { "\"Выше только небо\" Аноним", "\"Прыгай\" Мяч" });
    }

    [Fact]
    public void RussianOnlyLabelHidesInOtherLanguages () {
        OpenAbout (SystemLanguage.English);
        // In English the label must not be found at all, not merely be empty.
        Assert.DoesNotContain (Object.FindObjectsOfType<Text> (), t => t.name == "RussianOnly");
        OpenAbout (SystemLanguage.Russian);
        Assert.Equal ("Сделано в России", Text ("RussianOnly"));
    }

    [Fact]
    public void LinksOpenTheSiteAndAnEscapedMail () {
        example.Command ("click About");
        // This Printed call drops the earlier output, so the exact comparison below sees only the
        // two links; the mail link escapes spaces as %20, the comma as %2C and the line break as
        // %0A.
        Printed ();
        example.Command ("click Site");
        example.Command ("click Mail");
        Assert.Equal ("OpenURL https://example.org/climber\nOpenURL mailto:climber@example.org?subject=Climber%20feedback&body=Hello%20team%2C%0Athe%20ball%20jumps%20well.\n", Printed ());
    }

    [Fact]
    public void FpsCounterTracksTheLowestOnlyAfterTwoSeconds () {
        example.Command ("click Play");
        UnityPlayer.Run (1);
        // After 60 frames at a steady 60 FPS the minimum still shows its starting 1000 while the
        // maximum already reads 60; after 2.1 s in all the minimum is tracked and reads 60.
        // Labels, trailing spaces and line breaks are compared exactly.
        Assert.Equal ("FPS : 60 \nMIN FPS : 1000 \nMAX FPS : 60 \n", Text ("FPS"));
        UnityPlayer.Run (1.1f);
        Assert.Equal ("FPS : 60 \nMIN FPS : 60 \nMAX FPS : 60 \n", Text ("FPS"));
    }

    [Fact]
    public void SingletonFindsTheLoadedAssetAgainAfterItWasDestroyed () {
        Assert.Same (game.levelsDB, LevelsDatabase.Instance);
        // Destroy only queues the asset; the next frame destroys it, after which Instance must
        // come back with the newly created database and not the destroyed one.
        Object.Destroy (game.levelsDB);
        UnityPlayer.Frame ();
        LevelsDatabase loaded = ScriptableObject.CreateInstance<LevelsDatabase> ();
        Assert.Same (loaded, LevelsDatabase.Instance);
    }
}
