/*
 * Collects a new password, typed twice, plus a secret question and answer in a modal dialog.
 * Execute fills the boxes from the caller's refs, sets the title and shows the window. The OK
 * handler runs its checks in field order and sets DialogResult only when all of them pass, so
 * ShowDialog returns OK only for valid input. After OK, Execute writes the password back as typed
 * and the question and answer trimmed; after a cancel the refs are left as they came in.
 */
using System;
using System.Windows.Forms;
using AnyUtilsLib;

namespace AnyWeblock {
    /// <summary>
    /// Dialog for creating or changing the password with its secret question and answer. The
    /// values are written back only when the dialog closes with OK after its checks pass.
    /// </summary>
    public class FormPassword : Form {
        /// <summary>
        /// Minimum lengths in characters for buttonOK_Click. The question and answer are measured
        /// after trimming, the password as typed; the text boxes cap the password at 15 characters
        /// and the others at 100.
        /// </summary>
        private const int MIN_PASSWORD = 4;
        private const int MIN_QUESTION = 5;
        private const int MIN_ANSWER = 2;

        #region Winform stuff
        private Label labelPassword;
        private TextBox textBoxPassword;
        private Label labelConfirm;
        private TextBox textBoxConfirm;
        private Label labelQuestion;
        private TextBox textBoxQuestion;
        private Label labelAnswer;
        private TextBox textBoxAnswer;
        private Button buttonOK;
        private Button buttonCancel;

        /// <summary>
        /// OK has no DialogResult and is wired to buttonOK_Click. Cancel carries
        /// DialogResult.Cancel and is the form's CancelButton, so Escape closes the dialog without
        /// any check.
        /// </summary>
        private void InitializeComponent() {
            this.labelPassword = new System.Windows.Forms.Label();
            this.textBoxPassword = new System.Windows.Forms.TextBox();
            this.labelConfirm = new System.Windows.Forms.Label();
            this.textBoxConfirm = new System.Windows.Forms.TextBox();
            this.labelQuestion = new System.Windows.Forms.Label();
            this.textBoxQuestion = new System.Windows.Forms.TextBox();
            this.labelAnswer = new System.Windows.Forms.Label();
            this.textBoxAnswer = new System.Windows.Forms.TextBox();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            //
            // labelPassword
            //
            this.labelPassword.Location = new System.Drawing.Point( 22, 16 );
            this.labelPassword.Name = "labelPassword";
            this.labelPassword.Size = new System.Drawing.Size( 250, 16 );
            this.labelPassword.TabIndex = 0;
            this.labelPassword.Text = "Password:";
            //
            // textBoxPassword
            //
            this.textBoxPassword.Location = new System.Drawing.Point( 25, 34 );
            this.textBoxPassword.MaxLength = 15;
            this.textBoxPassword.Name = "textBoxPassword";
            this.textBoxPassword.Size = new System.Drawing.Size( 250, 21 );
            this.textBoxPassword.TabIndex = 1;
            this.textBoxPassword.UseSystemPasswordChar = true;
            //
            // labelConfirm
            //
            this.labelConfirm.Location = new System.Drawing.Point( 22, 64 );
            this.labelConfirm.Name = "labelConfirm";
            this.labelConfirm.Size = new System.Drawing.Size( 250, 16 );
            this.labelConfirm.TabIndex = 2;
            this.labelConfirm.Text = "Confirm the password:";
            //
            // textBoxConfirm
            //
            this.textBoxConfirm.Location = new System.Drawing.Point( 25, 82 );
            this.textBoxConfirm.MaxLength = 15;
            this.textBoxConfirm.Name = "textBoxConfirm";
            this.textBoxConfirm.Size = new System.Drawing.Size( 250, 21 );
            this.textBoxConfirm.TabIndex = 3;
            this.textBoxConfirm.UseSystemPasswordChar = true;
            //
            // labelQuestion
            //
            this.labelQuestion.Location = new System.Drawing.Point( 22, 112 );
            this.labelQuestion.Name = "labelQuestion";
            this.labelQuestion.Size = new System.Drawing.Size( 250, 16 );
            this.labelQuestion.TabIndex = 4;
            this.labelQuestion.Text = "Secret question, asked if you forget the password:";
            //
            // textBoxQuestion
            //
            this.textBoxQuestion.Location = new System.Drawing.Point( 25, 130 );
            this.textBoxQuestion.MaxLength = 100;
            this.textBoxQuestion.Name = "textBoxQuestion";
            this.textBoxQuestion.Size = new System.Drawing.Size( 250, 21 );
            this.textBoxQuestion.TabIndex = 5;
            //
            // labelAnswer
            //
            this.labelAnswer.Location = new System.Drawing.Point( 22, 160 );
            this.labelAnswer.Name = "labelAnswer";
            this.labelAnswer.Size = new System.Drawing.Size( 250, 16 );
            this.labelAnswer.TabIndex = 6;
            this.labelAnswer.Text = "Answer:";
            //
            // textBoxAnswer
            //
            this.textBoxAnswer.Location = new System.Drawing.Point( 25, 178 );
            this.textBoxAnswer.MaxLength = 100;
            this.textBoxAnswer.Name = "textBoxAnswer";
            this.textBoxAnswer.Size = new System.Drawing.Size( 250, 21 );
            this.textBoxAnswer.TabIndex = 7;
            //
            // buttonOK
            //
            this.buttonOK.Location = new System.Drawing.Point( 60, 216 );
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size( 84, 26 );
            this.buttonOK.TabIndex = 8;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler( this.buttonOK_Click );
            //
            // buttonCancel
            //
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point( 150, 216 );
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size( 84, 26 );
            this.buttonCancel.TabIndex = 9;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            //
            // FormPassword
            //
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size( 300, 254 );
            this.Controls.Add( this.labelPassword );
            this.Controls.Add( this.textBoxPassword );
            this.Controls.Add( this.labelConfirm );
            this.Controls.Add( this.textBoxConfirm );
            this.Controls.Add( this.labelQuestion );
            this.Controls.Add( this.textBoxQuestion );
            this.Controls.Add( this.labelAnswer );
            this.Controls.Add( this.textBoxAnswer );
            this.Controls.Add( this.buttonOK );
            this.Controls.Add( this.buttonCancel );
            this.Font = new System.Drawing.Font( "Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( ( byte )( 0 ) ) );
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormPassword";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.ResumeLayout( false );
            this.PerformLayout();
        }
        #endregion

        public FormPassword() {
            InitializeComponent();
            // Runs after InitializeComponent so the loaded language can replace the designer texts
            // on controls that already exist.
            Translate();
        }

        private void Translate() {
            // With no language loaded, the designer's English texts stay.
            if( !MultiLang.Initialized )
                return;
            MultiLang.TranslateForm( this, false, new Control[0] );
        }

        /// <param name="create">Titles the dialog for creating rather than changing.</param>
        /// <returns>Whether OK filled the refs with the new values.</returns>
        public bool Execute( bool create, ref string password, ref string question, ref string answer ) {
            this.Text = create ? StringRes.S_CREATE_PASS : StringRes.S_CHANGE_PASS;
            this.textBoxPassword.Text = password;
            // Confirm gets the same text, so an unchanged existing password already passes the
            // match check.
            this.textBoxConfirm.Text = password;
            this.textBoxQuestion.Text = question;
            this.textBoxAnswer.Text = answer;
            // Cancel, Escape or closing the window returns false and leaves all three refs
            // untouched.
            if( ShowDialog() != DialogResult.OK )
                return false;
            // These are the same values the checks measured: the raw password, and the question
            // and answer trimmed.
            password = this.textBoxPassword.Text;
            question = this.textBoxQuestion.Text.Trim();
            answer = this.textBoxAnswer.Text.Trim();
            return true;
        }

        private void buttonOK_Click( object sender, EventArgs e ) {
            // The dialog closes only when the checks pass: Mono closes a modal form as soon as its
            // DialogResult is set, so the OK button carries none of its own.
            if( this.textBoxPassword.Text.Length < MIN_PASSWORD ) {
                // Each failed check puts a balloon on its box and returns without a DialogResult,
                // so the dialog stays open and only the first problem shows. For example, "abc"
                // fails here because 3 < 4.
                Balloon.Error( this.textBoxPassword, StringRes.S_BERR_PASS_SHORT, MIN_PASSWORD );
                return;
            }
            if( this.textBoxConfirm.Text != this.textBoxPassword.Text ) {
                Balloon.Error( this.textBoxConfirm, StringRes.S_BERR_PASS_INCONSIST );
                return;
            }
            // " Pet " trims to 3 characters and fails against 5, although its raw length is 5.
            if( this.textBoxQuestion.Text.Trim().Length < MIN_QUESTION ) {
                Balloon.Error( this.textBoxQuestion, StringRes.S_BERR_QUESTION_SHORT, MIN_QUESTION );
                return;
            }
            if( this.textBoxAnswer.Text.Trim().Length < MIN_ANSWER ) {
                Balloon.Error( this.textBoxAnswer, StringRes.S_BERR_ANSWER_SHORT, MIN_ANSWER );
                return;
            }
            // This closes the modal form, and ShowDialog in Execute returns OK.
            DialogResult = DialogResult.OK;
        }
    }
}
