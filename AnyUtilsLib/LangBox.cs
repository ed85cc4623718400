using System;
using System.Drawing;
using System.Windows.Forms;

namespace AnyUtilsLib
{
    /// <summary>
    /// The languages dialog: MultiLang's languages with the current one selected, the
    /// translators' credits in place of the list on request, and a link to help translate.
    /// </summary>
    public class LangBox : FormLang
    {
        private ListBox listBoxCredits;
        private Button buttonLanguages;
        private Button buttonCredits;
        private LinkLabel linkLabelTranslate;
        private string helpTranslateURL;

        public LangBox()
        {
            InitializeComponent();
            for (int i = 0; i < MultiLang.LanguageCount; i++)
                AddLanguage(MultiLang.GetDisplayName(i));
            SelectedIndex = MultiLang.CurLanguage;
        }

        private void InitializeComponent()
        {
            this.listBoxCredits = new System.Windows.Forms.ListBox();
            this.buttonLanguages = new System.Windows.Forms.Button();
            this.buttonCredits = new System.Windows.Forms.Button();
            this.linkLabelTranslate = new System.Windows.Forms.LinkLabel();
            this.SuspendLayout();
            // 
            // listBoxCredits
            // 
            this.listBoxCredits.IntegralHeight = false;
            this.listBoxCredits.Location = this.listBoxLanguages.Location;
            this.listBoxCredits.Name = "listBoxCredits";
            this.listBoxCredits.SelectionMode = System.Windows.Forms.SelectionMode.None;
            this.listBoxCredits.Size = this.listBoxLanguages.Size;
            this.listBoxCredits.TabIndex = 2;
            this.listBoxCredits.Visible = false;
            // 
            // linkLabelTranslate
            // 
            this.linkLabelTranslate.Location = new System.Drawing.Point(12, 180);
            this.linkLabelTranslate.Name = "linkLabelTranslate";
            this.linkLabelTranslate.Size = new System.Drawing.Size(260, 18);
            this.linkLabelTranslate.TabIndex = 3;
            this.linkLabelTranslate.TabStop = true;
            this.linkLabelTranslate.Text = "How can I help translate?";
            this.linkLabelTranslate.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelTranslate_LinkClicked);
            // 
            // buttonLanguages
            // 
            this.buttonLanguages.Location = new System.Drawing.Point(12, 204);
            this.buttonLanguages.Name = "buttonLanguages";
            this.buttonLanguages.Size = new System.Drawing.Size(75, 26);
            this.buttonLanguages.TabIndex = 4;
            this.buttonLanguages.Text = "Languages";
            this.buttonLanguages.UseVisualStyleBackColor = true;
            this.buttonLanguages.Click += new System.EventHandler(this.buttonLanguages_Click);
            // 
            // buttonCredits
            // 
            this.buttonCredits.Location = new System.Drawing.Point(93, 204);
            this.buttonCredits.Name = "buttonCredits";
            this.buttonCredits.Size = new System.Drawing.Size(75, 26);
            this.buttonCredits.TabIndex = 5;
            this.buttonCredits.Text = "Credits";
            this.buttonCredits.UseVisualStyleBackColor = true;
            this.buttonCredits.Click += new System.EventHandler(this.buttonCredits_Click);
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(197, 204);
            // 
            // LangBox
            // 
            this.ClientSize = new System.Drawing.Size(284, 242);
            this.Controls.Add(this.listBoxCredits);
            this.Controls.Add(this.linkLabelTranslate);
            this.Controls.Add(this.buttonLanguages);
            this.Controls.Add(this.buttonCredits);
            this.Name = "LangBox";
            this.ResumeLayout(false);
        }

        public void Translate(string text, string buttonOK, string buttonLanguages,
            string buttonCredits, string linkLabelTranslate)
        {
            this.Text = text;
            this.ButtonText = buttonOK;
            this.buttonLanguages.Text = buttonLanguages;
            this.buttonCredits.Text = buttonCredits;
            this.linkLabelTranslate.Text = linkLabelTranslate;
        }

        public string HelpTranslateURL
        {
            get { return helpTranslateURL; }
            set { helpTranslateURL = value; }
        }

        public void FillCredits(string[] names)
        {
            listBoxCredits.Items.AddRange(names);
        }

        /// <summary>
        /// Index into MultiLang's languages; -1 when none is chosen.
        /// </summary>
        public int SelectedLanguage
        {
            get { return SelectedIndex; }
        }

        private void buttonLanguages_Click(object sender, EventArgs e)
        {
            listBoxCredits.Visible = false;
            listBoxLanguages.Visible = true;
        }

        private void buttonCredits_Click(object sender, EventArgs e)
        {
            listBoxLanguages.Visible = false;
            listBoxCredits.Visible = true;
        }

        private void linkLabelTranslate_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            CommUtils.OpenWebPage(helpTranslateURL);
        }
    }
}
