/*
 * Drives the start-up pieces that Program.Main joins: settings on first start, the single-instance
 * guard and the login window. The single-instance tests launch the built program under mono and
 * watch the file SingleApp shares, where the first instance holds a byte and later ones append
 * their call. The login tests save a password, show FormLogin, set its text boxes by control name
 * and invoke its handlers by name through Click. They then check dialog titles, the password state
 * and the main window the form opened.
 */
using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using AnyUtilsLib;
using AnyWeblock;
using Xunit;

/// <summary>
/// Start, one instance and login, as Program.Main joins them.
/// </summary>
public class StartTests : AppTest {
    [Fact]
    public void FirstStartPicksTheLanguageAndOffersAPasswordOrAsksToLogIn() {
        File.Delete(SettingsFile);
        // The culture is switched to en-US only for LoadSettings and restored in finally, so later
        // tests see the original one. With no settings file, this culture yields the language code
        // ENU.
        CultureInfo culture = Application.CurrentCulture;
        Application.CurrentCulture = new CultureInfo("en-US");
        try {
            AppUtils.LoadSettings();
        } finally {
            Application.CurrentCulture = culture;
        }
        Assert.True(Settings.FirstRun);
        Assert.Equal("ENU", Settings.LanguageCode);
        Assert.True(MultiLang.Initialized);
        Assert.True(Security.AnonymousLogin());
        // On a first run without a password, showing the main window raises one question dialog,
        // answered No here, and its title is the only one captured.
        using (Dialogs d = new Dialogs(Dialogs.Answer(DialogResult.No)))
        using (FormMain f = new FormMain()) {
            f.Show();
            Assert.True(WaitFor(() => d.Titles.Count == 1));
            Assert.Equal(StringRes.S_TITLE_QRY, d.Titles[0]);
        }
        // Once a password is saved, login is no longer anonymous.
        Security.SaveSecurityInfo("abcd", "Pet?", "Rex");
        Assert.False(Security.AnonymousLogin());
    }

    static Process StartProgram() {
        // Runs the built AnyWeblock.exe under mono from the test output folder.
        return Run("mono", Path.Combine(ExeDir, "AnyWeblock.exe"));
    }

    [Fact]
    public void ASecondStartEndsAndTheFirstTakesItsCall() {
        string file = AppUtils.SINGLE_APP_FILE;
        File.Delete(file);
        Process first = StartProgram();
        try {
            // The first instance holds the file's first byte once it has written it.
            Assert.True(WaitFor(() => File.Exists(file) && new FileInfo(file).Length == 1));
            // A SingleApp with a different name still finds the same file held, so it is not the
            // first instance.
            Assert.False(new SingleApp("AnyWeblock.Tests.1", file).IsFirstInstance);
            Process second = StartProgram();
            // The second program must exit on its own within 20 seconds.
            Assert.True(second.WaitForExit(20000));
            // The second one's call is appended to the file; the first one takes it away.
            Assert.True(WaitFor(() => new FileInfo(file).Length == 1));
            // The first program keeps running after taking the call.
            Assert.False(first.HasExited);
        } finally {
            first.Kill();
            first.WaitForExit();
        }
        // Once the first program is killed, the file is free and a new SingleApp is first again.
        Assert.True(new SingleApp("AnyWeblock.Tests.2", file).IsFirstInstance);
    }

    class WatchedMain : FormMain {
        /// <summary>
        /// Counts the show-first-instance messages before passing each one to FormMain, so the
        /// form's own handling still runs.
        /// </summary>
        public int Calls;
        protected override void WndProc(ref Message m) {
            if (m.Msg == SingleApp.WM_SHOWFIRSTINSTANCE) Calls++;
            base.WndProc(ref m);
        }
    }

    [Fact]
    public void TheCallRestoresTheMinimisedFirstWindow() {
        string file = Path.GetTempFileName();
        // Both SingleApp objects share this file: the first stores the window handle in it, and
        // the second sends its message through it.
        SingleApp app = new SingleApp("AnyWeblock.Tests.3", file);
        // A window is minimised only under a window manager; where one runs already, this one ends.
        Process wm = Run("openbox", "");
        try {
            using (WatchedMain f = new WatchedMain()) {
                f.Show();
                app.StoreCallbackHandle(f.Handle);
                // Minimising is retried until it sticks, since it takes effect only once the
                // window manager has taken the window.
                Assert.True(WaitFor(() => {
                    f.WindowState = FormWindowState.Minimized;
                    return f.WindowState == FormWindowState.Minimized;
                }));
                new SingleApp("AnyWeblock.Tests.4", file).InformFirstInstance();
                // The message must arrive exactly once and bring the window back to Normal.
                Assert.True(WaitFor(() => f.Calls == 1 && f.WindowState == FormWindowState.Normal));
            }
        } finally {
            // openbox is killed only if it is still running, since it may already have ended.
            if (!wm.HasExited) wm.Kill();
        }
    }

    static FormLogin Login() {
        // Every login test starts from this saved password, question and answer, with the login
        // form already shown.
        Security.SaveSecurityInfo("Secret", "Pet?", "Rex");
        FormLogin l = new FormLogin();
        l.Show();
        return l;
    }

    [Fact]
    public void RightPasswordInAnyCaseOpensTheMainWindow() {
        using (FormLogin l = Login()) {
            // The password differs only in case from the saved one, so the login handler opens the
            // main window held in the form's frmMain field.
            l.Controls.Find("textBoxPassword", true)[0].Text = "sECRET";
            Click(l, "buttonLogin_Click");
            FormMain m = Get<FormMain>(l, "frmMain");
            Assert.True(m.Visible);
            m.Close();
        }
    }

    [Fact]
    public void WrongPasswordSaysSoAndEnds() {
        using (FormLogin l = Login())
        using (Dialogs d = new Dialogs(Dialogs.Answer(DialogResult.OK))) {
            l.Controls.Find("textBoxPassword", true)[0].Text = "Secre";
            Click(l, "buttonLogin_Click");
            // A wrong password gives a single error dialog, and the login form is disposed rather
            // than offering another try.
            Assert.Equal(new[] { StringRes.S_TITLE_ERR }, d.Titles);
            Assert.True(l.IsDisposed);
        }
    }

    [Fact]
    public void ForgottenPasswordShowsTheQuestionAndTheRightAnswerRemovesIt() {
        using (FormLogin l = Login())
        using (Dialogs d = new Dialogs(Dialogs.Answer(DialogResult.OK))) {
            // The link handler shows the saved question. The answer given has a leading space and
            // a different case and is still accepted.
            Click(l, "linkLabelForgot_LinkClicked", new LinkLabelLinkClickedEventArgs(null));
            Assert.Equal("Pet?", l.Controls.Find("labelQuestion", true)[0].Text);
            l.Controls.Find("textBoxAnswer", true)[0].Text = " rex";
            Click(l, "buttonOK_Click");
            // A right answer gives one info dialog, removes the password and opens the main
            // window.
            Assert.Equal(new[] { StringRes.S_TITLE_INFO }, d.Titles);
            Assert.False(Security.HasPassword);
            FormMain m = Get<FormMain>(l, "frmMain");
            Assert.True(m.Visible);
            m.Close();
        }
    }

    [Fact]
    public void WrongAnswerSaysSoAndEnds() {
        using (FormLogin l = Login())
        using (Dialogs d = new Dialogs(Dialogs.Answer(DialogResult.OK))) {
            Click(l, "linkLabelForgot_LinkClicked", new LinkLabelLinkClickedEventArgs(null));
            l.Controls.Find("textBoxAnswer", true)[0].Text = "Max";
            Click(l, "buttonOK_Click");
            // A wrong answer gives one error dialog, keeps the password and disposes the login
            // form.
            Assert.Equal(new[] { StringRes.S_TITLE_ERR }, d.Titles);
            Assert.True(Security.HasPassword);
            Assert.True(l.IsDisposed);
        }
    }
}
