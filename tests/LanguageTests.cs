/*
 * Tests MultiLang's loading and lookup against a small language file written for the test, and
 * checks that the shipped English has every StringRes key. It also checks that each window
 * translates its controls when constructed, and what the language chooser returns. The TST
 * language from WriteTestLanguage sets each window text to "T " plus its key, so a control showing
 * that text proves its key was applied.
 */
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Linq;
using AnyUtilsLib;
using AnyWeblock;
using Xunit;

/// <summary>
/// Language files: MultiLang's lookups, the shipped English file, and the dialog for other programs.
/// </summary>
public class LanguageTests : AppTest {
    [Fact]
    public void ResourcesMatchAnyCaseApplyTheMacrosAndAMissingOneThrows() {
        // A random folder name keeps this test's files apart from the real language folder.
        string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        Directory.CreateDirectory(dir);
        File.WriteAllText(Path.Combine(dir, "ABC.xml"), "<LanguageResource><font><FontName>Tahoma</FontName>"
            + "<FontSize>9</FontSize><FontStyle>Bold</FontStyle></font>"
            + "<resources key=\"Greeting\" value=\"Hello {APP}{N}!\" /></LanguageResource>");
        // Lower-case "abc" loads ABC.xml, and "GREETING" below finds the key "Greeting"; the test
        // requires both lookups to ignore case.
        MultiLang.Initialize(dir, "abc");
        Assert.True(MultiLang.Initialized);
        // The macros registered in AppTest's static constructor expand: {APP} becomes VerInfo.Name
        // and {N} becomes a newline.
        Assert.Equal("Hello " + VerInfo.Name + "\n!", MultiLang.GetResource("GREETING"));
        Assert.Throws<ResNotFoundException>(() => MultiLang.GetResource("Farewell"));
        // The folder has no XYZ.xml, so loading fails and Initialized becomes false.
        MultiLang.Initialize(dir, "XYZ");
        Assert.False(MultiLang.Initialized);
    }

    [Fact]
    public void EnglishHasEveryStringAndEachWindowShowsTheLoadedLanguage() {
        // The StringRes field names are the resource keys, so every field must resolve to
        // non-empty English text.
        foreach (FieldInfo field in typeof(StringRes).GetFields())
            Assert.NotEmpty(MultiLang.GetResource(field.Name));
        WriteTestLanguage();
        MultiLang.Initialize(LangDir, "TST");
        XElement[] keys = XDocument.Load(TestLanguage).Root.Elements("resources").ToArray();
        // Each window translates itself when made: every FormName_Control key shows on its control.
        foreach (Form f in new Form[] { new FormMain(), new FormLogin(), new FormBlock(),
            new FormPassword(), new FormImport(), new FormRollBack() }) {
            int shown = 0;
            foreach (XElement r in keys) {
                string key = r.Attribute("key").Value;
                if (!key.StartsWith(f.Name + "_")) continue;
                // The control name is the key after the form name and underscore:
                // "FormPassword_labelAnswer" gives "labelAnswer", which Find looks up through
                // nested controls.
                Assert.Equal("T " + key, f.Controls.Find(key.Substring(f.Name.Length + 1), true)[0].Text);
                shown++;
            }
            // Every window needs at least one key, so the loop cannot pass without checking
            // anything.
            Assert.NotEqual(0, shown);
            f.Dispose();
        }
    }

    [Fact]
    public void LanguagesDialogReturnsTheChosenCodeOrNullWhenCancelled() {
        using (Dialogs d = new Dialogs(l => {
            // The chooser opens with the current language selected, and its accept button shows
            // the caller's text.
            Assert.Equal(MultiLang.CurLanguage, ((FormLang)l).SelectedIndex);
            Assert.Equal("Go", ((Button)l.AcceptButton).Text);
            Ok(l);
        })) {
            // OK with English selected returns its code, and the caller's title becomes the window
            // title.
            Assert.Equal("ENU", MultiLang.ShowLanguagesDialog("Pick one", "Go"));
            Assert.Equal(new[] { "Pick one" }, d.Titles);
        }
        // Cancel returns null, not a code.
        using (new Dialogs(Dialogs.Answer(DialogResult.Cancel)))
            Assert.Null(MultiLang.ShowLanguagesDialog("Pick one", "Go"));
    }
}
