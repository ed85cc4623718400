namespace AnyWeblock
{
    partial class FormMain
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMain));
            this.listView = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.contextMenuStripListView = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItemCheckAll = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemUncheckAll = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItemCheckSel = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemUncheckSel = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItemSelAll = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemClearSel = new System.Windows.Forms.ToolStripMenuItem();
            this.imageListState = new System.Windows.Forms.ImageList(this.components);
            this.labelBulb = new System.Windows.Forms.Label();
            this.buttonApply = new System.Windows.Forms.Button();
            this.imageList16 = new System.Windows.Forms.ImageList(this.components);
            this.buttonAdd = new System.Windows.Forms.Button();
            this.imageList24 = new System.Windows.Forms.ImageList(this.components);
            this.buttonRemove = new System.Windows.Forms.Button();
            this.buttonExport = new System.Windows.Forms.Button();
            this.buttonImport = new System.Windows.Forms.Button();
            this.buttonPassword = new System.Windows.Forms.Button();
            this.buttonHelp = new System.Windows.Forms.Button();
            this.buttonWebsite = new System.Windows.Forms.Button();
            this.buttonAbout = new System.Windows.Forms.Button();
            this.buttonUpdate = new System.Windows.Forms.Button();
            this.buttonModify = new System.Windows.Forms.Button();
            this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.buttonRollback = new System.Windows.Forms.Button();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.contextMenuStripPassword = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItemCreatePass = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemRemovePass = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemChangePass = new System.Windows.Forms.ToolStripMenuItem();
            this.pictureBoxBulb = new System.Windows.Forms.PictureBox();
            this.buttonLanguage = new System.Windows.Forms.Button();
            this.pictureBoxDonation = new System.Windows.Forms.PictureBox();
            this.contextMenuStripListView.SuspendLayout();
            this.contextMenuStripPassword.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxBulb)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxDonation)).BeginInit();
            this.SuspendLayout();
            // 
            // listView
            // 
            this.listView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.listView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader4});
            this.listView.ContextMenuStrip = this.contextMenuStripListView;
            this.listView.FullRowSelect = true;
            this.listView.GridLines = true;
            this.listView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.listView.HideSelection = false;
            this.listView.Location = new System.Drawing.Point(12, 82);
            this.listView.Name = "listView";
            this.listView.Size = new System.Drawing.Size(686, 297);
            this.listView.StateImageList = this.imageListState;
            this.listView.TabIndex = 0;
            this.listView.UseCompatibleStateImageBehavior = false;
            this.listView.View = System.Windows.Forms.View.Details;
            this.listView.VirtualMode = true;
            this.listView.MouseClick += new System.Windows.Forms.MouseEventHandler(this.listView_MouseClick);
            this.listView.VirtualItemsSelectionRangeChanged += new System.Windows.Forms.ListViewVirtualItemsSelectionRangeChangedEventHandler(this.listView_VirtualItemsSelectionRangeChanged);
            this.listView.ItemMouseHover += new System.Windows.Forms.ListViewItemMouseHoverEventHandler(this.listView_ItemMouseHover);
            this.listView.SelectedIndexChanged += new System.EventHandler(this.listView_SelectedIndexChanged);
            this.listView.RetrieveVirtualItem += new System.Windows.Forms.RetrieveVirtualItemEventHandler(this.listView_RetrieveVirtualItem);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Website domain";
            this.columnHeader1.Width = 180;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Block main";
            this.columnHeader2.Width = 80;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "Block subdomains";
            this.columnHeader3.Width = 180;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "Remark";
            this.columnHeader4.Width = 220;
            // 
            // contextMenuStripListView
            // 
            this.contextMenuStripListView.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemCheckAll,
            this.toolStripMenuItemUncheckAll,
            this.toolStripSeparator1,
            this.toolStripMenuItemCheckSel,
            this.toolStripMenuItemUncheckSel,
            this.toolStripSeparator2,
            this.toolStripMenuItemSelAll,
            this.toolStripMenuItemClearSel});
            this.contextMenuStripListView.Name = "contextMenuStripListView";
            this.contextMenuStripListView.ShowImageMargin = false;
            this.contextMenuStripListView.Size = new System.Drawing.Size(133, 148);
            // 
            // toolStripMenuItemCheckAll
            // 
            this.toolStripMenuItemCheckAll.Name = "toolStripMenuItemCheckAll";
            this.toolStripMenuItemCheckAll.Size = new System.Drawing.Size(132, 22);
            this.toolStripMenuItemCheckAll.Text = "Check all";
            this.toolStripMenuItemCheckAll.Click += new System.EventHandler(this.toolStripMenuItemCheckAll_Click);
            // 
            // toolStripMenuItemUncheckAll
            // 
            this.toolStripMenuItemUncheckAll.Name = "toolStripMenuItemUncheckAll";
            this.toolStripMenuItemUncheckAll.Size = new System.Drawing.Size(132, 22);
            this.toolStripMenuItemUncheckAll.Text = "Uncheck all";
            this.toolStripMenuItemUncheckAll.Click += new System.EventHandler(this.toolStripMenuItemUncheckAll_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(129, 6);
            // 
            // toolStripMenuItemCheckSel
            // 
            this.toolStripMenuItemCheckSel.Name = "toolStripMenuItemCheckSel";
            this.toolStripMenuItemCheckSel.Size = new System.Drawing.Size(132, 22);
            this.toolStripMenuItemCheckSel.Text = "Check selected";
            this.toolStripMenuItemCheckSel.Click += new System.EventHandler(this.toolStripMenuItemCheckSel_Click);
            // 
            // toolStripMenuItemUncheckSel
            // 
            this.toolStripMenuItemUncheckSel.Name = "toolStripMenuItemUncheckSel";
            this.toolStripMenuItemUncheckSel.Size = new System.Drawing.Size(132, 22);
            this.toolStripMenuItemUncheckSel.Text = "Uncheck selected";
            this.toolStripMenuItemUncheckSel.Click += new System.EventHandler(this.toolStripMenuItemUncheckSel_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(129, 6);
            // 
            // toolStripMenuItemSelAll
            // 
            this.toolStripMenuItemSelAll.Name = "toolStripMenuItemSelAll";
            this.toolStripMenuItemSelAll.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.A)));
            this.toolStripMenuItemSelAll.Size = new System.Drawing.Size(132, 22);
            this.toolStripMenuItemSelAll.Text = "Select all";
            this.toolStripMenuItemSelAll.Click += new System.EventHandler(this.toolStripMenuItemSelAll_Click);
            // 
            // toolStripMenuItemClearSel
            // 
            this.toolStripMenuItemClearSel.Name = "toolStripMenuItemClearSel";
            this.toolStripMenuItemClearSel.Size = new System.Drawing.Size(132, 22);
            this.toolStripMenuItemClearSel.Text = "Clear selection";
            this.toolStripMenuItemClearSel.Click += new System.EventHandler(this.toolStripMenuItemClearSel_Click);
            // 
            // imageListState
            // 
            this.imageListState.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListState.ImageStream")));
            this.imageListState.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListState.Images.SetKeyName(0, "unchecked.bmp");
            this.imageListState.Images.SetKeyName(1, "checked.bmp");
            // 
            // labelBulb
            // 
            this.labelBulb.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelBulb.AutoSize = true;
            this.labelBulb.Location = new System.Drawing.Point(30, 391);
            this.labelBulb.Name = "labelBulb";
            this.labelBulb.Size = new System.Drawing.Size(439, 13);
            this.labelBulb.TabIndex = 1;
            this.labelBulb.Text = "You may need to restart your web browser and clear its cache for changes to take " +
                "effect.";
            // 
            // buttonApply
            // 
            this.buttonApply.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonApply.ImageIndex = 0;
            this.buttonApply.ImageList = this.imageList16;
            this.buttonApply.Location = new System.Drawing.Point(582, 425);
            this.buttonApply.Name = "buttonApply";
            this.buttonApply.Size = new System.Drawing.Size(116, 29);
            this.buttonApply.TabIndex = 2;
            this.buttonApply.Text = "Apply changes";
            this.buttonApply.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.buttonApply.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.buttonApply.UseVisualStyleBackColor = true;
            this.buttonApply.Click += new System.EventHandler(this.buttonApply_Click);
            // 
            // imageList16
            // 
            this.imageList16.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList16.ImageStream")));
            this.imageList16.TransparentColor = System.Drawing.Color.Fuchsia;
            this.imageList16.Images.SetKeyName(0, "apply.bmp");
            this.imageList16.Images.SetKeyName(1, "update.bmp");
            this.imageList16.Images.SetKeyName(2, "rollback.bmp");
            this.imageList16.Images.SetKeyName(3, "remove_pass.bmp");
            this.imageList16.Images.SetKeyName(4, "change_pass.bmp");
            this.imageList16.Images.SetKeyName(5, "create_pass.bmp");
            this.imageList16.Images.SetKeyName(6, "language.bmp");
            // 
            // buttonAdd
            // 
            this.buttonAdd.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buttonAdd.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.buttonAdd.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonAdd.ImageIndex = 0;
            this.buttonAdd.ImageList = this.imageList24;
            this.buttonAdd.Location = new System.Drawing.Point(12, 12);
            this.buttonAdd.Name = "buttonAdd";
            this.buttonAdd.Size = new System.Drawing.Size(75, 60);
            this.buttonAdd.TabIndex = 4;
            this.buttonAdd.TabStop = false;
            this.buttonAdd.Text = "Add";
            this.buttonAdd.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.buttonAdd.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.buttonAdd.UseVisualStyleBackColor = true;
            this.buttonAdd.Click += new System.EventHandler(this.buttonAdd_Click);
            // 
            // imageList24
            // 
            this.imageList24.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList24.ImageStream")));
            this.imageList24.TransparentColor = System.Drawing.Color.Fuchsia;
            this.imageList24.Images.SetKeyName(0, "");
            this.imageList24.Images.SetKeyName(1, "");
            this.imageList24.Images.SetKeyName(2, "");
            this.imageList24.Images.SetKeyName(3, "");
            this.imageList24.Images.SetKeyName(4, "");
            this.imageList24.Images.SetKeyName(5, "");
            this.imageList24.Images.SetKeyName(6, "");
            this.imageList24.Images.SetKeyName(7, "");
            this.imageList24.Images.SetKeyName(8, "");
            // 
            // buttonRemove
            // 
            this.buttonRemove.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buttonRemove.Enabled = false;
            this.buttonRemove.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.buttonRemove.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonRemove.ImageIndex = 1;
            this.buttonRemove.ImageList = this.imageList24;
            this.buttonRemove.Location = new System.Drawing.Point(86, 12);
            this.buttonRemove.Name = "buttonRemove";
            this.buttonRemove.Size = new System.Drawing.Size(75, 60);
            this.buttonRemove.TabIndex = 5;
            this.buttonRemove.TabStop = false;
            this.buttonRemove.Text = "Remove";
            this.buttonRemove.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.buttonRemove.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.buttonRemove.UseVisualStyleBackColor = true;
            this.buttonRemove.Click += new System.EventHandler(this.buttonRemove_Click);
            // 
            // buttonExport
            // 
            this.buttonExport.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buttonExport.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.buttonExport.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonExport.ImageIndex = 7;
            this.buttonExport.ImageList = this.imageList24;
            this.buttonExport.Location = new System.Drawing.Point(234, 12);
            this.buttonExport.Name = "buttonExport";
            this.buttonExport.Size = new System.Drawing.Size(75, 60);
            this.buttonExport.TabIndex = 6;
            this.buttonExport.TabStop = false;
            this.buttonExport.Text = "Export";
            this.buttonExport.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.buttonExport.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.buttonExport.UseVisualStyleBackColor = true;
            this.buttonExport.Click += new System.EventHandler(this.buttonExport_Click);
            // 
            // buttonImport
            // 
            this.buttonImport.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buttonImport.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.buttonImport.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonImport.ImageIndex = 5;
            this.buttonImport.ImageList = this.imageList24;
            this.buttonImport.Location = new System.Drawing.Point(308, 12);
            this.buttonImport.Name = "buttonImport";
            this.buttonImport.Size = new System.Drawing.Size(75, 60);
            this.buttonImport.TabIndex = 7;
            this.buttonImport.TabStop = false;
            this.buttonImport.Text = "Import";
            this.buttonImport.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.buttonImport.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.buttonImport.UseVisualStyleBackColor = true;
            this.buttonImport.Click += new System.EventHandler(this.buttonImport_Click);
            // 
            // buttonPassword
            // 
            this.buttonPassword.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buttonPassword.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.buttonPassword.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonPassword.ImageIndex = 6;
            this.buttonPassword.ImageList = this.imageList24;
            this.buttonPassword.Location = new System.Drawing.Point(382, 12);
            this.buttonPassword.Name = "buttonPassword";
            this.buttonPassword.Size = new System.Drawing.Size(75, 60);
            this.buttonPassword.TabIndex = 8;
            this.buttonPassword.TabStop = false;
            this.buttonPassword.Text = "Password";
            this.buttonPassword.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.buttonPassword.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.buttonPassword.UseVisualStyleBackColor = true;
            this.buttonPassword.Click += new System.EventHandler(this.buttonPassword_Click);
            // 
            // buttonHelp
            // 
            this.buttonHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonHelp.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buttonHelp.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.buttonHelp.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonHelp.ImageIndex = 4;
            this.buttonHelp.ImageList = this.imageList24;
            this.buttonHelp.Location = new System.Drawing.Point(505, 12);
            this.buttonHelp.Name = "buttonHelp";
            this.buttonHelp.Size = new System.Drawing.Size(65, 60);
            this.buttonHelp.TabIndex = 9;
            this.buttonHelp.TabStop = false;
            this.buttonHelp.Text = "Help";
            this.buttonHelp.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.buttonHelp.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.buttonHelp.UseVisualStyleBackColor = true;
            this.buttonHelp.Click += new System.EventHandler(this.buttonHelp_Click);
            // 
            // buttonWebsite
            // 
            this.buttonWebsite.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonWebsite.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buttonWebsite.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.buttonWebsite.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonWebsite.ImageIndex = 2;
            this.buttonWebsite.ImageList = this.imageList24;
            this.buttonWebsite.Location = new System.Drawing.Point(569, 12);
            this.buttonWebsite.Name = "buttonWebsite";
            this.buttonWebsite.Size = new System.Drawing.Size(65, 60);
            this.buttonWebsite.TabIndex = 10;
            this.buttonWebsite.TabStop = false;
            this.buttonWebsite.Text = "Website";
            this.buttonWebsite.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.buttonWebsite.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.buttonWebsite.UseVisualStyleBackColor = true;
            this.buttonWebsite.Click += new System.EventHandler(this.buttonWebsite_Click);
            // 
            // buttonAbout
            // 
            this.buttonAbout.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonAbout.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buttonAbout.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.buttonAbout.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonAbout.ImageIndex = 3;
            this.buttonAbout.ImageList = this.imageList24;
            this.buttonAbout.Location = new System.Drawing.Point(633, 12);
            this.buttonAbout.Name = "buttonAbout";
            this.buttonAbout.Size = new System.Drawing.Size(65, 60);
            this.buttonAbout.TabIndex = 11;
            this.buttonAbout.TabStop = false;
            this.buttonAbout.Text = "About";
            this.buttonAbout.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.buttonAbout.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.buttonAbout.UseVisualStyleBackColor = true;
            this.buttonAbout.Click += new System.EventHandler(this.buttonAbout_Click);
            // 
            // buttonUpdate
            // 
            this.buttonUpdate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonUpdate.ImageIndex = 1;
            this.buttonUpdate.ImageList = this.imageList16;
            this.buttonUpdate.Location = new System.Drawing.Point(14, 425);
            this.buttonUpdate.Name = "buttonUpdate";
            this.buttonUpdate.Size = new System.Drawing.Size(116, 29);
            this.buttonUpdate.TabIndex = 12;
            this.buttonUpdate.Text = "Update check";
            this.buttonUpdate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.buttonUpdate.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.buttonUpdate.UseVisualStyleBackColor = true;
            this.buttonUpdate.Click += new System.EventHandler(this.buttonUpdate_Click);
            // 
            // buttonModify
            // 
            this.buttonModify.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buttonModify.Enabled = false;
            this.buttonModify.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.buttonModify.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonModify.ImageIndex = 8;
            this.buttonModify.ImageList = this.imageList24;
            this.buttonModify.Location = new System.Drawing.Point(160, 12);
            this.buttonModify.Name = "buttonModify";
            this.buttonModify.Size = new System.Drawing.Size(75, 60);
            this.buttonModify.TabIndex = 13;
            this.buttonModify.TabStop = false;
            this.buttonModify.Text = "Modify";
            this.buttonModify.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.buttonModify.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.buttonModify.UseVisualStyleBackColor = true;
            this.buttonModify.Click += new System.EventHandler(this.buttonModify_Click);
            // 
            // saveFileDialog
            // 
            this.saveFileDialog.DefaultExt = "xml";
            this.saveFileDialog.FileName = "mylist.xml";
            this.saveFileDialog.Filter = "Block list files (*.xml)|*.xml";
            this.saveFileDialog.Title = "Export your block list";
            // 
            // buttonRollback
            // 
            this.buttonRollback.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonRollback.ImageIndex = 2;
            this.buttonRollback.ImageList = this.imageList16;
            this.buttonRollback.Location = new System.Drawing.Point(460, 425);
            this.buttonRollback.Name = "buttonRollback";
            this.buttonRollback.Size = new System.Drawing.Size(116, 29);
            this.buttonRollback.TabIndex = 14;
            this.buttonRollback.Text = "Roll back";
            this.buttonRollback.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.buttonRollback.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.buttonRollback.UseVisualStyleBackColor = true;
            this.buttonRollback.Click += new System.EventHandler(this.buttonRollback_Click);
            // 
            // openFileDialog
            // 
            this.openFileDialog.DefaultExt = "xml";
            this.openFileDialog.Filter = "All files|*.*|Block list files (*.xml)|*.xml|Text files (*.txt)|*.txt";
            this.openFileDialog.Title = "Import from an external file";
            // 
            // contextMenuStripPassword
            // 
            this.contextMenuStripPassword.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemCreatePass,
            this.toolStripMenuItemRemovePass,
            this.toolStripMenuItemChangePass});
            this.contextMenuStripPassword.Name = "contextMenuStripPassword";
            this.contextMenuStripPassword.Size = new System.Drawing.Size(114, 70);
            // 
            // toolStripMenuItemCreatePass
            // 
            this.toolStripMenuItemCreatePass.Name = "toolStripMenuItemCreatePass";
            this.toolStripMenuItemCreatePass.Size = new System.Drawing.Size(113, 22);
            this.toolStripMenuItemCreatePass.Text = "Create";
            this.toolStripMenuItemCreatePass.Click += new System.EventHandler(this.toolStripMenuItemCreatePass_Click);
            // 
            // toolStripMenuItemRemovePass
            // 
            this.toolStripMenuItemRemovePass.Name = "toolStripMenuItemRemovePass";
            this.toolStripMenuItemRemovePass.Size = new System.Drawing.Size(113, 22);
            this.toolStripMenuItemRemovePass.Text = "Remove";
            this.toolStripMenuItemRemovePass.Click += new System.EventHandler(this.toolStripMenuItemRemovePass_Click);
            // 
            // toolStripMenuItemChangePass
            // 
            this.toolStripMenuItemChangePass.Name = "toolStripMenuItemChangePass";
            this.toolStripMenuItemChangePass.Size = new System.Drawing.Size(113, 22);
            this.toolStripMenuItemChangePass.Text = "Change";
            this.toolStripMenuItemChangePass.Click += new System.EventHandler(this.toolStripMenuItemChangePass_Click);
            // 
            // pictureBoxBulb
            // 
            this.pictureBoxBulb.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.pictureBoxBulb.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxBulb.Image")));
            this.pictureBoxBulb.Location = new System.Drawing.Point(14, 391);
            this.pictureBoxBulb.Name = "pictureBoxBulb";
            this.pictureBoxBulb.Size = new System.Drawing.Size(12, 14);
            this.pictureBoxBulb.TabIndex = 15;
            this.pictureBoxBulb.TabStop = false;
            // 
            // buttonLanguage
            // 
            this.buttonLanguage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonLanguage.ImageIndex = 6;
            this.buttonLanguage.ImageList = this.imageList16;
            this.buttonLanguage.Location = new System.Drawing.Point(136, 425);
            this.buttonLanguage.Name = "buttonLanguage";
            this.buttonLanguage.Size = new System.Drawing.Size(116, 29);
            this.buttonLanguage.TabIndex = 16;
            this.buttonLanguage.Text = "Languages";
            this.buttonLanguage.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.buttonLanguage.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.buttonLanguage.UseVisualStyleBackColor = true;
            this.buttonLanguage.Click += new System.EventHandler(this.buttonLanguage_Click);
            // 
            // pictureBoxDonation
            // 
            this.pictureBoxDonation.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.pictureBoxDonation.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBoxDonation.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxDonation.Image")));
            this.pictureBoxDonation.Location = new System.Drawing.Point(265, 428);
            this.pictureBoxDonation.Name = "pictureBoxDonation";
            this.pictureBoxDonation.Size = new System.Drawing.Size(110, 23);
            this.pictureBoxDonation.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBoxDonation.TabIndex = 18;
            this.pictureBoxDonation.TabStop = false;
            this.pictureBoxDonation.Click += new System.EventHandler(this.pictureBoxDonation_Click);
            // 
            // FormMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(710, 466);
            this.Controls.Add(this.buttonAdd);
            this.Controls.Add(this.pictureBoxBulb);
            this.Controls.Add(this.pictureBoxDonation);
            this.Controls.Add(this.buttonModify);
            this.Controls.Add(this.buttonAbout);
            this.Controls.Add(this.buttonLanguage);
            this.Controls.Add(this.buttonWebsite);
            this.Controls.Add(this.buttonRollback);
            this.Controls.Add(this.buttonHelp);
            this.Controls.Add(this.buttonPassword);
            this.Controls.Add(this.buttonImport);
            this.Controls.Add(this.buttonExport);
            this.Controls.Add(this.buttonUpdate);
            this.Controls.Add(this.buttonRemove);
            this.Controls.Add(this.listView);
            this.Controls.Add(this.labelBulb);
            this.Controls.Add(this.buttonApply);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(680, 400);
            this.Name = "FormMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormMain_FormClosed);
            this.Shown += new System.EventHandler(this.FormMain_Shown);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormMain_FormClosing);
            this.Load += new System.EventHandler(this.FormMain_Load);
            this.contextMenuStripListView.ResumeLayout(false);
            this.contextMenuStripPassword.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxBulb)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxDonation)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.ListView listView;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.Label labelBulb;
        private System.Windows.Forms.Button buttonApply;
        private System.Windows.Forms.Button buttonAdd;
        private System.Windows.Forms.ImageList imageList24;
        private System.Windows.Forms.Button buttonRemove;
        private System.Windows.Forms.Button buttonExport;
        private System.Windows.Forms.Button buttonImport;
        private System.Windows.Forms.Button buttonPassword;
        private System.Windows.Forms.Button buttonHelp;
        private System.Windows.Forms.Button buttonWebsite;
        private System.Windows.Forms.Button buttonAbout;
        private System.Windows.Forms.Button buttonUpdate;
        private System.Windows.Forms.Button buttonModify;
        private System.Windows.Forms.ImageList imageList16;
        private System.Windows.Forms.SaveFileDialog saveFileDialog;
        private System.Windows.Forms.Button buttonRollback;
        private System.Windows.Forms.OpenFileDialog openFileDialog;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripPassword;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemCreatePass;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemChangePass;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemRemovePass;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripListView;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemCheckAll;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemUncheckAll;
        private System.Windows.Forms.PictureBox pictureBoxBulb;
        private System.Windows.Forms.Button buttonLanguage;
		private System.Windows.Forms.ColumnHeader columnHeader2;
		private System.Windows.Forms.ImageList imageListState;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemCheckSel;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemUncheckSel;
		private System.Windows.Forms.PictureBox pictureBoxDonation;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemSelAll;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemClearSel;
    }
}
