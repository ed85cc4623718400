using System;
using System.Drawing;
using System.Windows.Forms;

namespace AnyUtilsLib
{
    /// <summary>
    /// Lists languages by name; OK closes the dialog once one is chosen. LangBox builds on it.
    /// </summary>
    public class FormLang : Form
    {
        protected ListBox listBoxLanguages;
        protected Button buttonOK;

        public FormLang()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.listBoxLanguages = new System.Windows.Forms.ListBox();
            this.buttonOK = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // listBoxLanguages
            // 
            this.listBoxLanguages.IntegralHeight = false;
            this.listBoxLanguages.Location = new System.Drawing.Point(12, 12);
            this.listBoxLanguages.Name = "listBoxLanguages";
            this.listBoxLanguages.Size = new System.Drawing.Size(260, 160);
            this.listBoxLanguages.TabIndex = 0;
            this.listBoxLanguages.SelectedIndexChanged += new System.EventHandler(this.listBoxLanguages_SelectedIndexChanged);
            // 
            // buttonOK
            // 
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Enabled = false;
            this.buttonOK.Location = new System.Drawing.Point(197, 180);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 26);
            this.buttonOK.TabIndex = 1;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            // 
            // FormLang
            // 
            this.AcceptButton = this.buttonOK;
            this.ClientSize = new System.Drawing.Size(284, 218);
            this.Controls.Add(this.listBoxLanguages);
            this.Controls.Add(this.buttonOK);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormLang";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.ResumeLayout(false);
        }

        public string ButtonText
        {
            get { return buttonOK.Text; }
            set { buttonOK.Text = value; }
        }

        public void AddLanguage(string name)
        {
            listBoxLanguages.Items.Add(name);
        }

        /// <summary>
        /// Index into the added languages; -1 when none is chosen.
        /// </summary>
        public int SelectedIndex
        {
            get { return listBoxLanguages.SelectedIndex; }
            set { listBoxLanguages.SelectedIndex = value; }
        }

        private void listBoxLanguages_SelectedIndexChanged(object sender, EventArgs e)
        {
            buttonOK.Enabled = listBoxLanguages.SelectedIndex != -1;
        }
    }
}
