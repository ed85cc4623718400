using System;
using System.Windows.Forms;
using AnyUtilsLib;

namespace AnyWeblock {
    /// <summary>
    /// Asks whether an import appends to the list or replaces it, starting from Settings.Append.
    /// </summary>
    public class FormImport : Form {
        #region Winform stuff
        private Label labelImport;
        private RadioButton radioButtonAppend;
        private RadioButton radioButtonReplace;
        private Button buttonOK;
        private Button buttonCancel;

        private void InitializeComponent() {
            this.labelImport = new System.Windows.Forms.Label();
            this.radioButtonAppend = new System.Windows.Forms.RadioButton();
            this.radioButtonReplace = new System.Windows.Forms.RadioButton();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            //
            // labelImport
            //
            this.labelImport.Location = new System.Drawing.Point( 22, 16 );
            this.labelImport.Name = "labelImport";
            this.labelImport.Size = new System.Drawing.Size( 250, 16 );
            this.labelImport.TabIndex = 0;
            this.labelImport.Text = "How should the imported entries be added?";
            //
            // radioButtonAppend
            //
            this.radioButtonAppend.Location = new System.Drawing.Point( 25, 40 );
            this.radioButtonAppend.Name = "radioButtonAppend";
            this.radioButtonAppend.Size = new System.Drawing.Size( 250, 20 );
            this.radioButtonAppend.TabIndex = 1;
            this.radioButtonAppend.Text = "Append them to the current list";
            //
            // radioButtonReplace
            //
            this.radioButtonReplace.Location = new System.Drawing.Point( 25, 64 );
            this.radioButtonReplace.Name = "radioButtonReplace";
            this.radioButtonReplace.Size = new System.Drawing.Size( 250, 20 );
            this.radioButtonReplace.TabIndex = 2;
            this.radioButtonReplace.Text = "Replace the current list with them";
            //
            // buttonOK
            //
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Location = new System.Drawing.Point( 60, 100 );
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size( 84, 26 );
            this.buttonOK.TabIndex = 3;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            //
            // buttonCancel
            //
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point( 150, 100 );
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size( 84, 26 );
            this.buttonCancel.TabIndex = 4;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            //
            // FormImport
            //
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size( 294, 138 );
            this.Controls.Add( this.labelImport );
            this.Controls.Add( this.radioButtonAppend );
            this.Controls.Add( this.radioButtonReplace );
            this.Controls.Add( this.buttonOK );
            this.Controls.Add( this.buttonCancel );
            this.Font = new System.Drawing.Font( "Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( ( byte )( 0 ) ) );
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormImport";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Import";
            this.ResumeLayout( false );
        }
        #endregion

        public FormImport() {
            InitializeComponent();
            Translate();
        }

        private void Translate() {
            if( !MultiLang.Initialized )
                return;
            MultiLang.TranslateForm( this, true, new Control[0] );
        }

        /// <returns>False on Cancel; on OK the choice is stored in Settings.Append.</returns>
        public bool Execute() {
            // Both buttons are set, so exactly one starts checked to match Settings.Append.
            this.radioButtonAppend.Checked = Settings.Append;
            this.radioButtonReplace.Checked = !Settings.Append;
            if( ShowDialog() != DialogResult.OK )
                return false;
            // Settings.Append is written only on OK, so Cancel leaves it unchanged.
            Settings.Append = this.radioButtonAppend.Checked;
            return true;
        }
    }
}
