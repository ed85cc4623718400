/*
 * Shows the backups from AppUtils.GetBackups in a modal list and hands back the one the user
 * picks. Execute adds the rows in the same order as the backup list, so a selected row index is
 * also the index of its entry. OK and Cancel close through their own DialogResult, with no check.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using AnyUtilsLib;

namespace AnyWeblock {
    /// <summary>
    /// Lists the backups, newest first, and returns the one chosen.
    /// </summary>
    public class FormRollBack : Form {
        #region Winform stuff
        private Label labelBackups;
        private ListBox listBoxBackups;
        private Button buttonOK;
        private Button buttonCancel;

        private void InitializeComponent() {
            this.labelBackups = new System.Windows.Forms.Label();
            this.listBoxBackups = new System.Windows.Forms.ListBox();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            //
            // labelBackups
            //
            this.labelBackups.Location = new System.Drawing.Point( 22, 16 );
            this.labelBackups.Name = "labelBackups";
            this.labelBackups.Size = new System.Drawing.Size( 250, 16 );
            this.labelBackups.TabIndex = 0;
            this.labelBackups.Text = "Choose the backup to roll back to:";
            //
            // listBoxBackups
            //
            this.listBoxBackups.IntegralHeight = false;
            this.listBoxBackups.Location = new System.Drawing.Point( 25, 36 );
            this.listBoxBackups.Name = "listBoxBackups";
            this.listBoxBackups.Size = new System.Drawing.Size( 250, 160 );
            this.listBoxBackups.TabIndex = 1;
            //
            // buttonOK
            //
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Location = new System.Drawing.Point( 60, 208 );
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size( 84, 26 );
            this.buttonOK.TabIndex = 2;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            //
            // buttonCancel
            //
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point( 150, 208 );
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size( 84, 26 );
            this.buttonCancel.TabIndex = 3;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            //
            // FormRollBack
            //
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size( 300, 246 );
            this.Controls.Add( this.labelBackups );
            this.Controls.Add( this.listBoxBackups );
            this.Controls.Add( this.buttonOK );
            this.Controls.Add( this.buttonCancel );
            this.Font = new System.Drawing.Font( "Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( ( byte )( 0 ) ) );
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormRollBack";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Roll back";
            this.ResumeLayout( false );
        }
        #endregion

        public FormRollBack() {
            InitializeComponent();
            Translate();
        }

        private void Translate() {
            if( !MultiLang.Initialized )
                return;
            MultiLang.TranslateForm( this, true, new Control[0] );
        }

        /// <returns>
        /// The chosen backup as key and display name; a null Key when cancelled or nothing is
        /// chosen.
        /// </returns>
        public KeyValuePair<string, string> Execute() {
            List<KeyValuePair<string, string>> backups = AppUtils.GetBackups();
            foreach( KeyValuePair<string, string> backup in backups ) {
                // Each row shows only the backup's Value through the S_BACKUP_NAME format; the Key
                // is not shown and is only returned.
                this.listBoxBackups.Items.Add( string.Format( StringRes.S_BACKUP_NAME, backup.Value ) );
            }
            // OK with no row selected gives SelectedIndex -1 and takes the same empty result as
            // Cancel.
            if( ShowDialog() == DialogResult.OK && this.listBoxBackups.SelectedIndex != -1 ) {
                return backups[ this.listBoxBackups.SelectedIndex ];
            }
            return new KeyValuePair<string, string>( null, null );
        }
    }
}
