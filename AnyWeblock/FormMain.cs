/*
 * Runs the main window of a block-list editor. The list view is virtual: it stores no rows and
 * asks listView_RetrieveVirtualItem to build each one from blockList when needed, so every handler
 * that adds, removes, loads or toggles entries must set VirtualListSize and call Refresh itself.
 * Edits stay in memory and only raise the changed flag. Apply takes a backup, saves the list and
 * writes it into the hosts file, then clears the flag. FormMain_FormClosing uses the flag to offer
 * applying before exit, and rollback restores a backup and reloads the list from disk.
 */
using System;
using System.IO;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using AnyUtilsLib;

namespace AnyWeblock
{
    public partial class FormMain : Form
    {
        #region Fields

        /// <summary>
        /// True when the in-memory list holds edits not yet applied. Each edit handler and import
        /// sets it. A successful Apply or a rollback clears it, and it decides whether closing asks
        /// the user to apply.
        /// </summary>
        private bool            changed;
        /// <summary>
        /// Row i of the virtual list view always shows blockList[i], so every change to the entry
        /// count must be matched by setting VirtualListSize.
        /// </summary>
        private BlockList       blockList;
        /// <summary>
        /// The last row the mouse hovered over, recorded by listView_ItemMouseHover.
        /// listView_MouseClick uses it to know whose check box was hit and resets it to null after
        /// each toggle.
        /// </summary>
        private ListViewItem    hoverItem;

        #endregion

        #region Constructors

        public FormMain()
        {
            InitializeComponent();

            // Both calls write to controls, so they must come after InitializeComponent has
            // created them.
            RunTimeInit();
            Translate();

            this.changed = false;
            this.blockList = new BlockList();
            this.hoverItem = null;

            // A missing file is not an error and leaves the list empty.
            if (File.Exists(AppUtils.BLOCK_LIST_FILE) == true)
            {
                try
                {
                    // The same flag that buttonImport_Click takes from Settings.Append; false is
                    // also passed here and on rollback.
                    this.blockList.Load(AppUtils.BLOCK_LIST_FILE, false);
                }
                catch (Exception e)
                {
                    // The error is reported but not rethrown, so the window still opens with
                    // whatever blockList holds at that point.
                    MsgBox.Error(StringRes.S_ERR_UNEXPECTED, e.GetType(), e.Message);
                }
            }

            // Must follow the load. The view shows exactly VirtualListSize rows and fetches each
            // by index from blockList, so a stale size would ask for entries that do not exist.
            this.listView.VirtualListSize = this.blockList.Count;
        }

        #endregion

        #region Methods

		/// <summary>
		/// Does nothing when MultiLang is not initialized, so the designer's built-in texts stay.
		/// After TranslateForm, it sets by hand the texts of column headers, dialogs and menu items
		/// from fixed resource keys.
		/// </summary>
		private void Translate()
		{
			if (MultiLang.Initialized == false)
				return;
			
			MultiLang.TranslateForm(this, false);

			listView.Columns[0].Text	= MultiLang.GetResource("FORMMAIN_LISTVIEW_0");
			listView.Columns[1].Text	= MultiLang.GetResource("FORMMAIN_LISTVIEW_1");
			listView.Columns[2].Text	= MultiLang.GetResource("FORMMAIN_LISTVIEW_2");
			listView.Columns[3].Text	= MultiLang.GetResource("FORMMAIN_LISTVIEW_3");
			
			saveFileDialog.Title		= MultiLang.GetResource("FORMMAIN_SAVEFILEDIALOG");
			saveFileDialog.Filter		= MultiLang.GetResource("FORMMAIN_SAVEFILEDIALOG_FILTER");
			
			openFileDialog.Title		= MultiLang.GetResource("FORMMAIN_OPENFILEDIALOG");
			openFileDialog.Filter		= MultiLang.GetResource("FORMMAIN_OPENFILEDIALOG_FILTER");
			
			toolStripMenuItemCreatePass.Text	= MultiLang.GetResource("FORMMAIN_TOOLSTRIPMENUITEMCREATEPASS");
			toolStripMenuItemChangePass.Text	= MultiLang.GetResource("FORMMAIN_TOOLSTRIPMENUITEMCHANGEPASS");
			toolStripMenuItemRemovePass.Text	= MultiLang.GetResource("FORMMAIN_TOOLSTRIPMENUITEMREMOVEPASS");

			toolStripMenuItemCheckAll.Text		= MultiLang.GetResource("FORMMAIN_TOOLSTRIPMENUITEMCHECKALL");
			toolStripMenuItemUncheckAll.Text	= MultiLang.GetResource("FORMMAIN_TOOLSTRIPMENUITEMUNCHECKALL");
			toolStripMenuItemCheckSel.Text		= MultiLang.GetResource("FORMMAIN_TOOLSTRIPMENUITEMCHECKSEL");
			toolStripMenuItemUncheckSel.Text	= MultiLang.GetResource("FORMMAIN_TOOLSTRIPMENUITEMUNCHECKSEL");
			toolStripMenuItemSelAll.Text		= MultiLang.GetResource("FORMMAIN_TOOLSTRIPMENUITEMSELALL");
			toolStripMenuItemClearSel.Text		= MultiLang.GetResource("FORMMAIN_TOOLSTRIPMENUITEMCLEARALL");
		}

        /// <summary>
        /// Restores the saved geometry on Load, before the window is first shown.
        /// </summary>
        private void FormMain_Load(object sender, EventArgs e)
        {
            InitSettings();
        }

        private void InitSettings()
        {
            CommUtils.SetWindowBounds(this, Settings.WindowBounds);
            CommUtils.SetListViewColumnWidths(this.listView, Settings.ColWidths);
        }

        /// <summary>
        /// Called from FormMain_FormClosing in every branch that lets the form close. The window
        /// leaves the maximized state first, so the bounds it stores are those of the normal window
        /// and not the maximized size.
        /// </summary>
        private void UpdateSettings()
        {
            if (this.WindowState == FormWindowState.Maximized)
                this.WindowState = FormWindowState.Normal;

            Settings.WindowBounds = CommUtils.GetWindowBounds(this);
            Settings.ColWidths = CommUtils.GetListViewColumnWidths(this.listView);
        }

        /// <summary>
        /// Create is usable only without a password; Remove and Change only with one.
        /// </summary>
        private void UpdatePasswordMenus()
        {
            this.toolStripMenuItemCreatePass.Enabled = !Security.HasPassword;
            this.toolStripMenuItemRemovePass.Enabled = Security.HasPassword;
            this.toolStripMenuItemChangePass.Enabled = Security.HasPassword;
        }

        /// <summary>
        /// Modify and Remove need at least one selected row; buttonModify_Click relies on this when
        /// it reads SelectedIndices[0].
        /// </summary>
        private void UpdateButtons()
        {
            this.buttonModify.Enabled = (this.listView.SelectedIndices.Count > 0);
            this.buttonRemove.Enabled = (this.listView.SelectedIndices.Count > 0);
        }

        private void RunTimeInit()
        {
            // set app name
            this.Text = VerInfo.Name;

            // add image to menu
            this.contextMenuStripPassword.ImageList = this.imageList16;
            // 5, 3 and 4 are the create_pass, remove_pass and change_pass images keyed in
            // imageList16.
            this.toolStripMenuItemCreatePass.ImageIndex = 5;
            this.toolStripMenuItemRemovePass.ImageIndex = 3;
            this.toolStripMenuItemChangePass.ImageIndex = 4;
            UpdatePasswordMenus();
        }

        /// <summary>
        /// Opens FormBlock pre-filled with a sample entry. The entry is added only when the dialog
        /// returns true, so cancelling leaves the list and the flag untouched.
        /// </summary>
        private void buttonAdd_Click(object sender, EventArgs e)
        {
            // create a sample entry
            Entry entry = new Entry();
            entry.Website = "Example.com";
            entry.DontBlockMain = false;
            entry.AddSubdomain("www");
            entry.Remark = StringRes.S_SAMPLE_REMARK;
            entry.InUse = true;

            FormBlock formBlock = new FormBlock();
            formBlock.Text = StringRes.S_ADD_WEBSITE;

            if (formBlock.Execute(entry) == true)
            {
                this.blockList.AddEntry(entry);
                // Grows by one to match the single AddEntry call, which makes the new row visible
                // after Refresh.
                this.listView.VirtualListSize += 1;
                this.listView.Refresh();
                this.changed = true;
            }
        }

        private void buttonModify_Click(object sender, EventArgs e)
        {
            // Only the first selected row is edited. The stored entry object itself is passed to
            // the dialog, so nothing is re-added; Refresh redraws the row from it.
            Entry entry = this.blockList[this.listView.SelectedIndices[0]];

            FormBlock formBlock = new FormBlock();
            formBlock.Text = StringRes.S_MODIFY_WEBSITE;

            if (formBlock.Execute(entry) == true)
            {
                this.listView.Refresh();
                this.changed = true;
            }
        }

        private void buttonRemove_Click(object sender, EventArgs e)
        {
            // Shows the number of selected rows in the question; declining changes nothing.
            if (MsgBox.Query(StringRes.S_QRY_REMOVE_LIST,
                                        this.listView.SelectedIndices.Count) == false)
            {
                return;
            }

            // Walks from the last index down so that removing entry i never shifts an entry still
            // to be checked. With rows 1 and 3 selected out of 5, entry 3 goes first and index 1
            // still means the entry the user picked.
            for (int i = this.blockList.Count - 1; i >= 0; --i)
            {
                if (this.listView.SelectedIndices.Contains(i) == true)
                    this.blockList.RemoveEntry(i);
            }

            this.listView.VirtualListSize = this.blockList.Count;
            // The entries after each removed one have moved up, so the old selection indices no
            // longer mean the entries the user selected.
            this.listView.SelectedIndices.Clear();
            this.listView.Refresh();
            UpdateButtons();
            this.changed = true;
        }

        /// <summary>
        /// The backup is taken before anything is written, so a rollback point exists even if a
        /// later step fails. The changed flag is cleared only when saving and writing both succeed.
        /// silent hides only the success box and is used on exit. The finally block restores the
        /// cursor and flushes DNS whether or not the write worked.
        /// </summary>
        private void Apply(bool silent)
        {
            this.Cursor = Cursors.WaitCursor;

            try
            {
                // create backup
                AppUtils.CreateBackup();

                // this will save the main list (all entries)
                this.blockList.Save(AppUtils.BLOCK_LIST_FILE);

                // convert and write to 'hosts' file
                List<string> lines = this.blockList.ToHostsFileFormat();
                AppUtils.WriteToHostsFile(lines);

                this.changed = false;

                if (silent == false)
                    MsgBox.Info(StringRes.S_INFO_APPLIED);
            }
            catch (UnauthorizedAccessException)
            {
                // Lack of permission to write gets its own message instead of the generic error.
                MsgBox.Error(StringRes.S_ERR_NO_PERMISSION);
            }
            catch (Exception e)
            {
                MsgBox.Error(StringRes.S_ERR_UNEXPECTED, e.GetType(), e.Message);
            }
            finally
            {
                this.Cursor = Cursors.Default;
                AppUtils.FlushDNS();
            }
        }

        private void buttonApply_Click(object sender, EventArgs e)
        {
            Apply(false);
        }

        /// <summary>
        /// Saves the whole list to the chosen path and reports how many entries it wrote. It does
        /// not touch the changed flag, because exporting does not apply anything.
        /// </summary>
        private void buttonExport_Click(object sender, EventArgs e)
        {
            if (this.saveFileDialog.ShowDialog() != DialogResult.OK)
                return;

            try
            {
                this.blockList.Save(this.saveFileDialog.FileName);
                MsgBox.Info(StringRes.S_INFO_EXPORTED, this.blockList.Count);
            }
            catch (Exception e1)
            {
                MsgBox.Error(StringRes.S_ERR_UNEXPECTED, e1.GetType(), e1.Message);
            }
        }

        private void buttonImport_Click(object sender, EventArgs e)
        {
            // FormImport is asked first; if it returns false, no file dialog is shown.
            FormImport formImport = new FormImport();

            if (formImport.Execute() == false)
                return;

            // Cleared so the dialog does not offer the previously picked file name.
            this.openFileDialog.FileName = "";

            if (this.openFileDialog.ShowDialog() != DialogResult.OK)
                return;

            try
            {
                // load file
                int count = this.blockList.Load(this.openFileDialog.FileName, Settings.Append);

                // refresh list
                this.listView.VirtualListSize = this.blockList.Count;
                // When the list was replaced rather than appended to, the old selection indices
                // point at different entries, so they are dropped.
                if (Settings.Append == false)
                    this.listView.SelectedIndices.Clear();
                this.listView.Refresh();
                this.changed = true;
                UpdateButtons();

                // inform user
                MsgBox.Info(StringRes.S_INFO_IMPORTED, count);
            }
            catch (Exception e1)
            {
                MsgBox.Error(StringRes.S_ERR_UNEXPECTED, e1.GetType(), e1.Message);
            }
        }

        private void buttonPassword_Click(object sender, EventArgs e)
        {
            // Opens the password menu just below the button's bottom-left corner.
            this.contextMenuStripPassword.Show(this.buttonPassword, 
                                                new Point(0, this.buttonPassword.Height));
        }

        /// <summary>
        /// Shared by the Create menu item and the first-run prompt in FormMain_Shown. It starts
        /// with empty password, question and answer, and re-syncs the menus only if Security saved
        /// them.
        /// </summary>
        private void CreatePassword()
        {
            string password = "";
            string question = "";
            string answer = "";

            FormPassword formPassword = new FormPassword();

            if (formPassword.Execute(true, ref password, ref question, ref answer) == false)
                return;

            if (Security.SaveSecurityInfo(password, question, answer) == true)
            {
                MsgBox.Info(StringRes.S_INFO_PASS_CREATED);
                UpdatePasswordMenus();
            }
            else
            {
                MsgBox.Error(StringRes.S_ERR_SECURITY);
            }
        }

        private void toolStripMenuItemCreatePass_Click(object sender, EventArgs e)
        {
            CreatePassword();
        }

        private void toolStripMenuItemChangePass_Click(object sender, EventArgs e)
        {
            string password = "";
            // Pre-fills the dialog with the stored question and answer, turning null into empty
            // strings before they are passed by ref. The menus are not re-synced because a
            // password still exists afterwards.
            string question = Security.GetQuestion();
            string answer = Security.GetAnswer();
            
            if (question == null)
                question = "";
            if (answer == null)
                answer = "";

            FormPassword formPassword = new FormPassword();

            if (formPassword.Execute(false, ref password, ref question, ref answer) == false)
                return;

            if (Security.SaveSecurityInfo(password, question, answer) == true)
            {
                MsgBox.Info(StringRes.S_INFO_PASS_CHANGED);
            }
            else
            {
                MsgBox.Error(StringRes.S_ERR_SECURITY);
            }
        }

        private void toolStripMenuItemRemovePass_Click(object sender, EventArgs e)
        {
            if (MsgBox.Query(StringRes.S_QRY_REMOVE_PASS) == false)
                return;

            // Menus change only when removal succeeded; otherwise they keep showing a password as
            // present.
            if (Security.RemovePassword() == true)
            {
                MsgBox.Info(StringRes.S_INFO_PASS_REMOVED);
                UpdatePasswordMenus();
            }
            else
            {
                MsgBox.Error(StringRes.S_ERR_SECURITY);
            }
        }

        private void FormMain_FormClosed(object sender, FormClosedEventArgs e)
        {
            // make sure login form is also closed
            FormLogin formLogin = null;
            
            // Stops at the first FormLogin found and closes it only after the loop, so
            // Application.OpenForms is not changed while it is being enumerated.
            foreach (Form form in Application.OpenForms)
            {
                if (form is FormLogin)
                {
                    formLogin = (FormLogin)form;
                    break;
                }
            }
            
            if (formLogin != null)
                formLogin.Close();
        }

        private void toolStripMenuItemCheckAll_Click(object sender, EventArgs e)
        {
            // Marks every entry in use and sets the changed flag even if all were already checked;
            // 997 does the same in reverse.
            for (int i = 0; i < this.blockList.Count; ++i)
                this.blockList[i].InUse = true;

            this.listView.Refresh();
            this.changed = true;
        }

        private void toolStripMenuItemUncheckAll_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < this.blockList.Count; ++i)
                this.blockList[i].InUse = false;

            this.listView.Refresh();
            this.changed = true;
        }

        /// <summary>
        /// With no edits, the form saves its settings and closes without asking.
        /// </summary>
        private void FormMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (this.changed == false)
            {
                UpdateSettings();
                return;
            }

            switch (MsgBox.QueryAllowCancel(StringRes.S_QRY_APPLY_ON_EXIT))
            {
                case DialogResult.Yes:
                    // Applies without the success box. If Apply fails, its error is shown but
                    // closing still goes ahead.
                    Apply(true);
                    UpdateSettings();
                    break;
                case DialogResult.No:
                    UpdateSettings();
                    break;
                case DialogResult.Cancel:
                    // Keeps the window open and skips UpdateSettings, so no geometry is saved.
                    e.Cancel = true;
                    break;
            }
        }

        private void buttonUpdate_Click(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;

            try
            {
                ProductInfo productInfo;
                productInfo = UpdateChecker.Check(VerInfo.Version, AppUtils.UPDATE_URL);

                // A null result from the check means no newer version is available.
                if (productInfo == null)
                {
                    MsgBox.Info(StringRes.S_INFO_NO_NEW_VERSION);
                }
                else
                {
                    if (MsgBox.Query(StringRes.S_INFO_NEW_VERSION, 
                                            productInfo.Version, productInfo.Date) == true)
                    {
                        CommUtils.OpenWebPage(AppUtils.PRODUCT_URL);
                    }
                }
            }
            catch (System.Net.WebException)
            {
                MsgBox.Error(StringRes.S_ERR_UPDATE);
            }
            catch (Exception e1)
            {
                MsgBox.Error(StringRes.S_ERR_UNEXPECTED, e1.GetType(), e1.Message);
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        private void buttonRollback_Click(object sender, EventArgs e)
        {
            FormRollBack formRollBack = new FormRollBack();
            KeyValuePair<string, string> back = formRollBack.Execute();

            // A null key means the rollback dialog returned no backup to restore.
            if (back.Key == null)
                return;

            try
            {
                // Restores the chosen backup, then reloads the list from the restored file and
                // resizes the view. The changed flag is cleared because memory now matches disk.
                AppUtils.RestoreBackup(back.Key);

                // refresh
                this.blockList.Load(AppUtils.BLOCK_LIST_FILE, false);
                this.listView.VirtualListSize = this.blockList.Count;
                this.listView.SelectedIndices.Clear();
                this.listView.Refresh();
                UpdateButtons();

                this.changed = false;

                MsgBox.Info(StringRes.S_INFO_ROLLED_BACK, back.Value);
            }
            catch (Exception e1)
            {
                MsgBox.Error(StringRes.S_ERR_UNEXPECTED, e1.GetType(), e1.Message);
            }
            finally
            {
                // DNS is flushed even when the restore fails, as in Apply.
                AppUtils.FlushDNS();
            }
        }

        private void buttonHelp_Click(object sender, EventArgs e)
        {
            CommUtils.OpenWebPage(AppUtils.MANUAL_URL);
        }

        private void buttonWebsite_Click(object sender, EventArgs e)
        {
            CommUtils.OpenWebPage(AppUtils.HOME_URL);
        }

        private void buttonAbout_Click(object sender, EventArgs e)
        {
            AboutBox aboutBox = new AboutBox();
            aboutBox.Translate(StringRes.S_ABOUT_TEXT, 
                                        StringRes.S_ABOUT_VERSION, 
                                        StringRes.S_ABOUT_DATE, 
                                        StringRes.S_ABOUT_COPYRIGHT, 
                                        StringRes.S_ABOUT_WEBSITE, 
                                        StringRes.S_ABOUT_WARNING, 
                                        StringRes.S_ABOUT_BUTTON_OK);
            aboutBox.Version = VerInfo.Version;
            aboutBox.Date = VerInfo.Date;
            aboutBox.Copyright = VerInfo.Copyright;
            aboutBox.WebsiteText = AppUtils.HOME_URL;
            aboutBox.WebsiteURL = AppUtils.HOME_URL;
            aboutBox.DonationURL = AppUtils.DONATION_URL;
            aboutBox.Logo = Properties.Resources.BMP_LOGO;
            aboutBox.ShowDialog();
        }

        protected override void WndProc(ref Message m)
        {
            // When SingleApp's message arrives, this window is brought back. The message is still
            // passed to base.WndProc like any other.
            if (m.Msg == SingleApp.WM_SHOWFIRSTINSTANCE)
                AppUtils.RestoreForm(this);

            base.WndProc(ref m);
        }

        private void FormMain_Shown(object sender, EventArgs e)
        {
            // The && chain stops early, so the question appears only on a first run when no
            // password exists yet.
            if ((Settings.FirstRun == true) && (Security.HasPassword == false) && 
                                    MsgBox.Query(StringRes.S_QRY_CREATE_PASS) == true)
            {
                CreatePassword();
            }
        }

        private void buttonLanguage_Click(object sender, EventArgs e)
        {
            LangBox langBox = new LangBox();
            langBox.Translate(StringRes.S_LANG_TEXT, 
                                        StringRes.S_LANG_BUTTON_OK, 
                                        StringRes.S_LANG_BUTTON_LANG, 
                                        StringRes.S_LANG_BUTTON_CREDITS, 
                                        StringRes.S_LANG_LINKLABEL_TRANSLATE);
            langBox.HelpTranslateURL = AppUtils.TRANSLATE_URL;
            langBox.FillCredits(new string[] { 
            "Jane Doe (Romanian)" });

            if (langBox.ShowDialog() == DialogResult.OK)
            {
                // Only stores the new language code; Translate runs only in the constructor, so
                // the open window keeps its current texts.
                Settings.LanguageCode = MultiLang.GetLanguageCode(langBox.SelectedLanguage);
                MsgBox.Info(StringRes.S_INFO_LANGUAGE_CHANGED);
            }
        }

        /// <summary>
        /// Builds a new item each time the view asks for a row. The Block main column shows No when
        /// DontBlockMain is true. StateImageIndex 1 and 0 pick the checked and unchecked images of
        /// imageListState.
        /// </summary>
        private void listView_RetrieveVirtualItem(object sender, RetrieveVirtualItemEventArgs e)
        {
            Entry entry = this.blockList[e.ItemIndex];
            e.Item = new ListViewItem();

            e.Item.Text = entry.Website;

            if (entry.DontBlockMain)
                e.Item.SubItems.Add(StringRes.S_NO);
            else
                e.Item.SubItems.Add(StringRes.S_YES);

            e.Item.SubItems.Add(entry.SubdomainsToString());
            e.Item.SubItems.Add(entry.Remark);

            if (entry.InUse)
                e.Item.StateImageIndex = 1;
            else
                e.Item.StateImageIndex = 0;
        }

        private void listView_MouseClick(object sender, MouseEventArgs e)
        {
            // Clicks with X strictly between 6 and 20 count as hitting the check box at the row's
            // left edge. For example, hovering row 2 and then clicking at X = 10 flips
            // blockList[2].InUse; a click at X = 25 changes nothing.
            if (e.X > 6 && e.X < 20 && this.hoverItem != null)
            {
                this.blockList[this.hoverItem.Index].InUse = !this.blockList[this.hoverItem.Index].InUse;
                listView.Refresh();
                this.changed = true;
                this.hoverItem = null;
            }
        }

        private void listView_ItemMouseHover(object sender, ListViewItemMouseHoverEventArgs e)
        {
            this.hoverItem = e.Item;
        }

        private void pictureBoxDonation_Click(object sender, EventArgs e)
        {
            CommUtils.OpenWebPage(AppUtils.DONATION_URL);
        }

        private void toolStripMenuItemCheckSel_Click(object sender, EventArgs e)
        {
            // Tests each entry index against the selection and checks only the selected ones; 1218
            // does the same to uncheck.
            for (int i = 0; i < this.blockList.Count; ++i)
            {
                if (this.listView.SelectedIndices.Contains(i))
                    this.blockList[i].InUse = true;
            }

            this.listView.Refresh();
            this.changed = true;
        }

        private void toolStripMenuItemUncheckSel_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < this.blockList.Count; ++i)
            {
                if (this.listView.SelectedIndices.Contains(i))
                    this.blockList[i].InUse = false;
            }

            this.listView.Refresh();
            this.changed = true;
        }

        private void toolStripMenuItemSelAll_Click(object sender, EventArgs e)
        {
            // Adds each index not yet selected; the menu item is also reached through its Ctrl+A
            // shortcut.
            for (int i = 0; i < this.blockList.Count; ++i)
            {
                if (!this.listView.SelectedIndices.Contains(i))
                    this.listView.SelectedIndices.Add(i);
            }
        }

        private void toolStripMenuItemClearSel_Click(object sender, EventArgs e)
        {
            this.listView.SelectedIndices.Clear();
        }

        private void listView_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdateButtons();
        }

        /// <summary>
        /// A virtual list view can report range selections through this event, so it refreshes the
        /// buttons just as SelectedIndexChanged does.
        /// </summary>
        private void listView_VirtualItemsSelectionRangeChanged(object sender, ListViewVirtualItemsSelectionRangeChangedEventArgs e)
        {
            UpdateButtons();
        }

        #endregion
    }
}
