using System.IO;
using System.Reflection;
using System.Windows.Forms;
using AnyUtilsLib;
using AnyWeblock;
using Xunit;

/// <summary>
/// Language files: MultiLang's lookups, the shipped English file, and the dialog for other programs.
/// </summary>
public class LanguageTests : AppTest {
    [Fact]
    public void ResourcesMatchAnyCaseApplyTheMacrosAndAMissingOneThrows() {
        string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        Directory.CreateDirectory(dir);
        File.WriteAllText(Path.Combine(dir, "ABC.xml"), "<LanguageResource><font><FontName>Tahoma</FontName>"
            + "<FontSize>9</FontSize><FontStyle>Bold</FontStyle></font>"
            + "<resources key=\"Greeting\" value=\"Hello {APP}{N}!\" /></LanguageResource>");
        MultiLang.Initialize(dir, "abc");
        Assert.True(MultiLang.Initialized);
        Assert.Equal("Hello " + VerInfo.Name + "\n!", MultiLang.GetResource("GREETING"));
        Assert.Throws<ResNotFoundException>(() => MultiLang.GetResource("Farewell"));
        MultiLang.Initialize(dir, "XYZ");
        Assert.False(MultiLang.Initialized);
    }

    [Fact]
    public void EnglishHasEveryStringAndTranslatesEveryWindow() {
        foreach (FieldInfo field in typeof(StringRes).GetFields())
            Assert.NotEmpty(MultiLang.GetResource(field.Name));
        // Each window translates itself when made, and stops at the first missing key.
        foreach (Form f in new Form[] { new FormMain(), new FormLogin(), new FormBlock(),
            new FormPassword(), new FormImport(), new FormRollBack() })
            f.Dispose();
    }

    [Fact]
    public void LanguagesDialogReturnsTheChosenCodeOrNullWhenCancelled() {
        using (Dialogs d = new Dialogs(l => {
            Assert.Equal(MultiLang.CurLanguage, ((FormLang)l).SelectedIndex);
            Assert.Equal("Go", ((Button)l.AcceptButton).Text);
            Ok(l);
        })) {
            Assert.Equal("ENU", MultiLang.ShowLanguagesDialog("Pick one", "Go"));
            Assert.Equal(new[] { "Pick one" }, d.Titles);
        }
        using (new Dialogs(Dialogs.Answer(DialogResult.Cancel)))
            Assert.Null(MultiLang.ShowLanguagesDialog("Pick one", "Go"));
    }
}
