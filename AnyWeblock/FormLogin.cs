/*
 * Password prompt with a second panel for recovering access through the stored security question.
 * Both panels share one position and only one is visible at a time. Each switch also swaps
 * AcceptButton and CancelButton, so Enter and Escape act on the visible panel. A correct password,
 * or a correct answer followed by clearing the password, hides this form and opens FormMain, kept
 * in frmMain. A wrong entry shows an error and closes the form, so the user must restart to try
 * again.
 */
using System;
using System.Windows.Forms;

using AnyUtilsLib;


namespace AnyWeblock {
    public partial class FormLogin : Form {

        /// <summary>
        /// Null until a login succeeds; WndProc uses it to pick which window to restore.
        /// </summary>
        private FormMain frmMain;


        public FormLogin () {
            InitializeComponent();

            RunTimeInit();
            Translate();
        }

        private void Translate () {
            if (!MultiLang.Initialized)
                return;

            MultiLang.TranslateForm(this, false, new Control[] { labelQuestion });
        }

        private void RunTimeInit () {
            this.Text = StringRes.S_LOGIN;
        }

        private void linkLabelForgot_LinkClicked (object sender, LinkLabelLinkClickedEventArgs e) {
            panelLogin.Visible = false;
            panelQuestion.Visible = true;

            // Null comes back when the store file cannot be read or decoded, and the label then
            // shows nothing.
            string question = Security.GetQuestion();
            if (question == null)
                question = "";

            labelQuestion.Text = question;

            this.AcceptButton = this.buttonOK;
            this.CancelButton = this.buttonBack;
        }

        private void buttonBack_Click (object sender, EventArgs e) {
            panelLogin.Visible = true;
            panelQuestion.Visible = false;

            this.AcceptButton = this.buttonLogin;
            this.CancelButton = this.buttonCancel;
        }

        private void buttonCancel_Click (object sender, EventArgs e) {
            this.Close();
        }

        private void buttonLogin_Click (object sender, EventArgs e) {
            // Hiding instead of closing keeps this form alive while FormMain is open. Program
            // passes this form to Application.Run, so closing it would end the message loop.
            this.Hide();

            if (Security.Authenticate(textBoxPassword.Text)) {
                this.frmMain = new FormMain();
                this.frmMain.Show();
            }
            else {
                MsgBox.Error(StringRes.S_ERR_PASSWORD);
                this.Close();
            }
        }

        private void buttonOK_Click (object sender, EventArgs e) {
            this.Hide();

            if (!Security.IsAnswerCorrect(textBoxAnswer.Text)) {
                MsgBox.Error(StringRes.S_ERR_ANSWER);
                this.Close();
                return;
            }

            // A correct answer only unlocks clearing the password. The store is rewritten with
            // empty values, so the next start also skips login.
            if (Security.RemovePassword()) {
                MsgBox.Info(StringRes.S_INFO_PASS_FORGOT);
                this.frmMain = new FormMain();
                this.frmMain.Show();
            }
            else {
                MsgBox.Error(StringRes.S_ERR_SECURITY);
                this.Close();
            }
        }

        protected override void WndProc (ref Message m) {
            // A later instance signals this message. Once logged in, the main window is restored;
            // otherwise this prompt is.
            if (m.Msg == SingleApp.WM_SHOWFIRSTINSTANCE) {
                if (frmMain != null)
                    AppUtils.RestoreForm(frmMain);
                else
                    AppUtils.RestoreForm(this);
            }
            base.WndProc(ref m);
        }
    }
}
