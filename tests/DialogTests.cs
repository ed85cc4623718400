/*
 * Checks that each dialog's validation rejects bad input without closing, and that valid input
 * comes back through Execute. Each test gives Dialogs an answerer that runs against the open modal
 * form while Execute is still blocked in ShowDialog. The answerer tries the bad values, asserts
 * that DialogResult stays None, then enters good values and presses OK. After that the test checks
 * Execute's return value and its outputs.
 */
using System.Windows.Forms;
using AnyWeblock;
using Xunit;

/// <summary>
/// The dialogs' own checks: a failed one keeps the dialog open and changes nothing.
/// </summary>
public class DialogTests : AppTest {
    [Fact]
    public void BlockDialogRefusesEmptyOrInvalidNames() {
        Entry entry = Site("a.com");
        bool done;
        using (new Dialogs(d => {
            ListBox subdomains = (ListBox)d.Controls["listBoxSubdomains"];
            // A blank name, an underscore and a doubled dot are refused. "MAIL.EU" is kept and
            // shows in lower case, so exactly one row results.
            foreach (string sub in new[] { " ", "bad_sub", "mail..eu", "MAIL.EU" }) {
                d.Controls["textBoxSubdomain"].Text = sub;
                Press(d, "buttonAdd");
            }
            Assert.Equal(new object[] { "mail.eu" }, new object[] { subdomains.Items[0] });
            Assert.Equal(1, subdomains.Items.Count);
            // A blank website and a website with no dot each leave the dialog open.
            foreach (string site in new[] { " ", "nodot" }) {
                d.Controls["textBoxWebsite"].Text = site;
                Ok(d);
                Assert.Equal(DialogResult.None, d.DialogResult);
            }
            d.Controls["textBoxWebsite"].Text = "www.Example.com";
            Ok(d);
        }))
            done = new FormBlock().Execute(entry);
        Assert.True(done);
        Assert.Equal("Example.com", entry.Website);
        Assert.Equal(new[] { "mail.eu" }, entry.Subdomains);
    }

    [Fact]
    public void PasswordDialogChecksLengthsAndConfirmation() {
        // The password starts empty; the question comes in through its ref and must show prefilled
        // in the dialog.
        string password = "", question = "Old question", answer = "Old";
        bool done;
        using (new Dialogs(d => {
            Assert.Equal("Old question", d.Controls["textBoxQuestion"].Text);
            // Each row breaks one rule, in check order: a 3-character password, a confirmation
            // that doesn't match, a question that trims to 3 characters, and an answer that trims
            // to 1.
            foreach (string[] tried in new[] {
                new[] { "abc", "abc", "Pet name?", "Rex" },
                new[] { "abcd", "abce", "Pet name?", "Rex" },
                new[] { "abcd", "abcd", " Pet ", "Rex" },
                new[] { "abcd", "abcd", "Pet name?", " R " } }) {
                d.Controls["textBoxPassword"].Text = tried[0];
                d.Controls["textBoxConfirm"].Text = tried[1];
                d.Controls["textBoxQuestion"].Text = tried[2];
                d.Controls["textBoxAnswer"].Text = tried[3];
                Ok(d);
                Assert.Equal(DialogResult.None, d.DialogResult);
            }
            // Only the answer needs fixing, because the fourth row's other fields are already
            // valid.
            d.Controls["textBoxAnswer"].Text = "Rex";
            Ok(d);
        }))
            done = new FormPassword().Execute(true, ref password, ref question, ref answer);
        Assert.True(done);
        Assert.Equal(new[] { "abcd", "Pet name?", "Rex" }, new[] { password, question, answer });
    }

    [Fact]
    public void ImportChoiceIsRememberedOnOkOnly() {
        // There are two dialogs and two answerers. The first sees Append as the default, picks
        // Replace and presses OK. The second sees Replace remembered, switches back to Append but
        // cancels, so Settings.Append stays false.
        using (new Dialogs(d => {
            Assert.True(((RadioButton)d.Controls["radioButtonAppend"]).Checked);
            ((RadioButton)d.Controls["radioButtonReplace"]).Checked = true;
            Ok(d);
        }, d => {
            Assert.True(((RadioButton)d.Controls["radioButtonReplace"]).Checked);
            ((RadioButton)d.Controls["radioButtonAppend"]).Checked = true;
            d.DialogResult = DialogResult.Cancel;
        })) {
            Assert.True(new FormImport().Execute());
            Assert.False(Settings.Append);
            Assert.False(new FormImport().Execute());
            Assert.False(Settings.Append);
        }
    }
}
