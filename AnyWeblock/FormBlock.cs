/*
 * Modal dialog for editing one Entry. Execute copies the entry's fields into the controls, shows
 * the dialog, and writes the fields back only when it closes with OK. The OK handler closes the
 * dialog only after the host name validates, and it first replaces the text box contents with the
 * normalised name. Added subdomains are normalised and kept free of case-insensitive duplicates,
 * and the Remove button is enabled only while a list item is selected.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using AnyUtilsLib;

namespace AnyWeblock {
    public class FormBlock : Form {
        #region Winform stuff
        private System.ComponentModel.IContainer components;
        private Label labelWebsite;
        private TextBox textBoxWebsite;
        private Label labelSubdomain;
        private ListBox listBoxSubdomains;
        private Button buttonAdd;
        private Button buttonRemove;
        private Button buttonOK;
        private Button buttonCancel;
        private TextBox textBoxSubdomain;
        private Label labelRemark;
        private TextBox textBoxRemark;
        private CheckBox checkBoxNotMain;


        protected override void Dispose( bool disposing ) {
            if( disposing && ( components != null ) ) {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        /// <summary>
        /// Cancel carries DialogResult.Cancel and is the form's CancelButton, so Escape or Cancel
        /// closes the dialog unchanged. OK is the AcceptButton, so Enter runs the same checks as
        /// clicking it.
        /// </summary>
        private void InitializeComponent() {
            this.labelWebsite = new System.Windows.Forms.Label();
            this.textBoxWebsite = new System.Windows.Forms.TextBox();
            this.labelSubdomain = new System.Windows.Forms.Label();
            this.listBoxSubdomains = new System.Windows.Forms.ListBox();
            this.buttonAdd = new System.Windows.Forms.Button();
            this.buttonRemove = new System.Windows.Forms.Button();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.textBoxSubdomain = new System.Windows.Forms.TextBox();
            this.labelRemark = new System.Windows.Forms.Label();
            this.textBoxRemark = new System.Windows.Forms.TextBox();
            this.checkBoxNotMain = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            //
            // labelWebsite
            //
            this.labelWebsite.AutoSize = true;
            this.labelWebsite.Location = new System.Drawing.Point( 22, 19 );
            this.labelWebsite.Name = "labelWebsite";
            this.labelWebsite.Size = new System.Drawing.Size( 95, 13 );
            this.labelWebsite.TabIndex = 0;
            this.labelWebsite.Text = "Block this website:";
            //
            // textBoxWebsite
            //
            this.textBoxWebsite.Location = new System.Drawing.Point( 25, 35 );
            this.textBoxWebsite.Name = "textBoxWebsite";
            this.textBoxWebsite.Size = new System.Drawing.Size( 250, 21 );
            this.textBoxWebsite.TabIndex = 1;
            //
            // labelSubdomain
            //
            this.labelSubdomain.AutoSize = true;
            this.labelSubdomain.Location = new System.Drawing.Point( 22, 97 );
            this.labelSubdomain.Name = "labelSubdomain";
            this.labelSubdomain.Size = new System.Drawing.Size( 160, 13 );
            this.labelSubdomain.TabIndex = 2;
            this.labelSubdomain.Text = "Additional subdomains to block: ";
            //
            // listBoxSubdomains
            //
            this.listBoxSubdomains.FormattingEnabled = true;
            this.listBoxSubdomains.Location = new System.Drawing.Point( 25, 140 );
            this.listBoxSubdomains.Name = "listBoxSubdomains";
            this.listBoxSubdomains.Size = new System.Drawing.Size( 169, 56 );
            this.listBoxSubdomains.TabIndex = 3;
            this.listBoxSubdomains.SelectedIndexChanged += new System.EventHandler( this.listBoxSubdomains_SelectedIndexChanged );
            //
            // buttonAdd
            //
            this.buttonAdd.Location = new System.Drawing.Point( 200, 140 );
            this.buttonAdd.Name = "buttonAdd";
            this.buttonAdd.Size = new System.Drawing.Size( 75, 23 );
            this.buttonAdd.TabIndex = 4;
            this.buttonAdd.Text = "Add";
            this.buttonAdd.UseVisualStyleBackColor = true;
            this.buttonAdd.Click += new System.EventHandler( this.buttonAdd_Click );
            //
            // buttonRemove
            //
            this.buttonRemove.Enabled = false;
            this.buttonRemove.Location = new System.Drawing.Point( 200, 169 );
            this.buttonRemove.Name = "buttonRemove";
            this.buttonRemove.Size = new System.Drawing.Size( 75, 23 );
            this.buttonRemove.TabIndex = 5;
            this.buttonRemove.Text = "Remove";
            this.buttonRemove.UseVisualStyleBackColor = true;
            this.buttonRemove.Click += new System.EventHandler( this.buttonRemove_Click );
            //
            // buttonOK
            //
            this.buttonOK.Location = new System.Drawing.Point( 60, 269 );
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size( 84, 26 );
            this.buttonOK.TabIndex = 6;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler( this.buttonOK_Click );
            //
            // buttonCancel
            //
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point( 150, 269 );
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size( 84, 26 );
            this.buttonCancel.TabIndex = 7;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;   
            this.buttonCancel.Click += new System.EventHandler( this.buttonCancel_Click );
            //
            // textBoxSubdomain
            //
            this.textBoxSubdomain.Location = new System.Drawing.Point( 25, 113 );
            this.textBoxSubdomain.Name = "textBoxSubdomain";
            this.textBoxSubdomain.Size = new System.Drawing.Size( 169, 21 );
            this.textBoxSubdomain.TabIndex = 8;
            //
            // labelRemark
            //
            this.labelRemark.AutoSize = true;
            this.labelRemark.Location = new System.Drawing.Point( 22, 212 );
            this.labelRemark.Name = "labelRemark";
            this.labelRemark.Size = new System.Drawing.Size( 47, 13 );
            this.labelRemark.TabIndex = 9;
            this.labelRemark.Text = "Remark:";
            //
            // textBoxRemark
            //
            this.textBoxRemark.Location = new System.Drawing.Point( 25, 228 );
            this.textBoxRemark.MaxLength = 100;
            this.textBoxRemark.Name = "textBoxRemark";
            this.textBoxRemark.Size = new System.Drawing.Size( 250, 21 );
            this.textBoxRemark.TabIndex = 10;
            //
            // checkBoxNotMain
            //
            this.checkBoxNotMain.AutoSize = true;
            this.checkBoxNotMain.Location = new System.Drawing.Point( 25, 62 );
            this.checkBoxNotMain.Name = "checkBoxNotMain";
            this.checkBoxNotMain.Size = new System.Drawing.Size( 236, 17 );
            this.checkBoxNotMain.TabIndex = 11;
            this.checkBoxNotMain.Text = "Do not block this, but its subdomains below.";
            this.checkBoxNotMain.UseVisualStyleBackColor = true;
            //
            // FormBlock
            //
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size( 294, 307 );
            this.Controls.Add( this.checkBoxNotMain );
            this.Controls.Add( this.textBoxRemark );
            this.Controls.Add( this.labelRemark );
            this.Controls.Add( this.textBoxSubdomain );
            this.Controls.Add( this.buttonCancel );
            this.Controls.Add( this.buttonOK );
            this.Controls.Add( this.buttonRemove );
            this.Controls.Add( this.buttonAdd );
            this.Controls.Add( this.listBoxSubdomains );
            this.Controls.Add( this.labelSubdomain );
            this.Controls.Add( this.textBoxWebsite );
            this.Controls.Add( this.labelWebsite );
            this.Font = new System.Drawing.Font( "Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( ( byte )( 0 ) ) );
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormBlock";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.ResumeLayout( false );
            this.PerformLayout();
        }
        #endregion

        public FormBlock() {
            InitializeComponent();
            // Runs after InitializeComponent so the controls exist. When MultiLang is not
            // initialised, the designer texts stay as they are.
            Translate();
        }

        private void Translate() {
            if( !MultiLang.Initialized )
                return;
            MultiLang.TranslateForm(this, false, new Control[0]);
        }

        /// <summary>
        /// Manipulate the given entry and save the changes to it.
        /// </summary>
        /// <param name="entry">
        /// Entry to modify. Must not be null.
        /// </param>
        /// <returns>Whether changes are made to the entry.</returns>
        public bool Execute( Entry entry ) {
            this.textBoxWebsite.Text = entry.Website;
            this.checkBoxNotMain.Checked = entry.DontBlockMain;
            this.listBoxSubdomains.Items.Clear();
            foreach( string subdomain in entry.Subdomains ) {
                this.listBoxSubdomains.Items.Add( subdomain );
            }
            this.textBoxRemark.Text = entry.Remark;
            // Closing any other way returns false and leaves the entry untouched.
            if( ShowDialog() == DialogResult.OK) {
                entry.Website = this.textBoxWebsite.Text;
                entry.DontBlockMain = this.checkBoxNotMain.Checked;
                // The subdomains are replaced wholesale, in list box order.
                entry.ClearSubdomains();
                for( int i = 0; i < this.listBoxSubdomains.Items.Count; i++ ) {
                    entry.AddSubdomain( ( string )this.listBoxSubdomains.Items[i] );
                }
                entry.Remark = this.textBoxRemark.Text;
                return true;
            }
            return false;
        }

        private void buttonAdd_Click( object sender, EventArgs e ) {
            // Blank input is caught here because IsValidSubdomain accepts an empty string.
            if( this.textBoxSubdomain.Text.Trim() == "" ) {
                Balloon.Error( this.textBoxSubdomain, StringRes.S_BERR_NO_SUBDOMAIN );
                return;
            }
            if( !AppUtils.IsValidSubdomain( this.textBoxSubdomain.Text ) ) {
                Balloon.Error( this.textBoxSubdomain, StringRes.S_BERR_SUBDOMAIN );
                return;
            }
            // Normalises the input, for example " Mail . " becomes "Mail".
            string subdomain = AppUtils.TrimSubdomain( this.textBoxSubdomain.Text );
            this.textBoxSubdomain.Text = "";
            int index = -1;
            for( int i = 0; i < this.listBoxSubdomains.Items.Count; i++ ) {
                string item = ( string )this.listBoxSubdomains.Items[i];
                // The comparison ignores case, so "MAIL" selects an existing "mail" instead of
                // adding a duplicate.
                if( item.ToUpper() == subdomain.ToUpper() ) {
                    index = i;
                    break;
                }
            }
            if( index == -1 ) {
                this.listBoxSubdomains.Items.Add( subdomain );
                this.listBoxSubdomains.SelectedIndex = this.listBoxSubdomains.Items.Count - 1;
            } else {
                this.listBoxSubdomains.SelectedIndex = index;
            }
            // An item is always selected at this point, so Remove can act on it.
            this.buttonRemove.Enabled = true;
        }

        private void buttonRemove_Click( object sender, EventArgs e ) {
            this.listBoxSubdomains.Items.Remove( this.listBoxSubdomains.SelectedItem );
            // Removing the item clears the selection, so the button is disabled until another item
            // is picked.
            this.buttonRemove.Enabled = false;
        }

        private void buttonOK_Click( object sender, EventArgs e ) {
            // The dialog closes only when the checks pass: Mono closes a modal form as soon as its
            // DialogResult is set, so the OK button carries none of its own.
            if( this.textBoxWebsite.Text.Trim() == "" ) {
                Balloon.Error( this.textBoxWebsite, StringRes.S_BERR_NO_WEBSITE );
                return;
            }
            if( !AppUtils.IsValidWebsite( this.textBoxWebsite.Text ) ) {
                Balloon.Error( this.textBoxWebsite, StringRes.S_BERR_WEBSITE );
                return;
            }
            this.textBoxWebsite.Text = AppUtils.TrimWebsite( this.textBoxWebsite.Text );
            DialogResult = DialogResult.OK;
        }

        private void listBoxSubdomains_SelectedIndexChanged( object sender, EventArgs e ) {
            this.buttonRemove.Enabled = this.listBoxSubdomains.SelectedIndex != -1;
        }

        /// <summary>
        /// The dialog still closes, through the DialogResult.Cancel set on the button in
        /// InitializeComponent.
        /// </summary>
        private void buttonCancel_Click( object sender, EventArgs e ) {
            // Do nothing
        }
    }
}
