/*
 * Drives FormMain through its private handlers with AppTest.Click while Dialogs answers each modal
 * box the handlers open. The tests then check the block list, the list view, the hosts file, the
 * backups, the settings and the pages the browser script records. FormMain's state is read through
 * its private fields blockList and listView. Each test starts from the base class's reset state,
 * and tests that create temporary folders for file dialogs delete them afterwards.
 */
using System;
using System.Drawing;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using AnyUtilsLib;
using AnyWeblock;
using Xunit;

/// <summary>
/// What the main window starts, run through its own handlers.
/// </summary>
public class MainWindowTests : AppTest {
    static FormMain Open() {
        FormMain f = new FormMain();
        // Shown non-modally, so the test thread keeps running. The boxes the handlers open run
        // their own message loops, and Dialogs' timer answers them during those loops.
        f.Show();
        return f;
    }

    /// <summary>
    /// These read private fields by name, so renaming blockList or listView in FormMain breaks
    /// every test here.
    /// </summary>
    static BlockList List(FormMain f) { return Get<BlockList>(f, "blockList"); }
    static ListView View(FormMain f) { return Get<ListView>(f, "listView"); }

    /// <summary>
    /// Builds an answerer for the block dialog that types the website and presses OK.
    /// </summary>
    static Action<Form> Website(string website) {
        return d => {
            d.Controls["textBoxWebsite"].Text = website;
            Ok(d);
        };
    }

    [Fact]
    public void AddOpensTheSampleEntryAndOkAddsItsRow() {
        using (FormMain f = Open())
        using (new Dialogs(d => {
            // Add opens the block dialog already filled with the sample entry.
            Assert.Equal("Example.com", d.Controls["textBoxWebsite"].Text);
            Website("www.example.com")(d);
        })) {
            Click(f, "buttonAdd_Click");
            // The list view is virtual, so rows are built on request through RetrieveVirtualItem;
            // asking for index 0 returns the row just added.
            RetrieveVirtualItemEventArgs row = new RetrieveVirtualItemEventArgs(0);
            Click(f, "listView_RetrieveVirtualItem", row);
            Assert.Equal(1, View(f).VirtualListSize);
            ListViewItem item = row.Item;
            Assert.Equal(new[] { "example.com", StringRes.S_YES, "www", StringRes.S_SAMPLE_REMARK },
                new[] { item.Text, item.SubItems[1].Text, item.SubItems[2].Text, item.SubItems[3].Text });
        }
    }

    [Fact]
    public void ModifyChangesTheSelectedRow() {
        // b.com is at index 1, the row selected below, so the Modify dialog must open showing it.
        SaveList(Site("a.com"), Site("b.com"));
        using (FormMain f = Open())
        using (new Dialogs(d => {
            Assert.Equal("b.com", d.Controls["textBoxWebsite"].Text);
            Website("c.org")(d);
        })) {
            View(f).SelectedIndices.Add(1);
            Click(f, "buttonModify_Click");
            // Modify replaces the entry in place, so c.org stays second.
            Assert.Equal(new[] { "a.com", "c.org" }, Websites(List(f)));
        }
    }

    [Fact]
    public void RemoveAsksAndRemovesExactlyTheSelectedRows() {
        SaveList(Site("a.com"), Site("b.com"), Site("c.com"));
        using (FormMain f = Open())
        using (Dialogs d = new Dialogs(Dialogs.Answer(DialogResult.Yes))) {
            // Rows 0 and 2 are selected and Yes answers the confirmation, so only b.com, the
            // middle entry, must remain.
            View(f).SelectedIndices.Add(0);
            View(f).SelectedIndices.Add(2);
            Click(f, "buttonRemove_Click");
            // Exactly one question box, with nothing else after it.
            Assert.Equal(new[] { StringRes.S_TITLE_QRY }, d.Titles);
            Assert.Equal(new[] { "b.com" }, Websites(List(f)));
            Assert.Equal(1, View(f).VirtualListSize);
        }
    }

    [Fact]
    public void StateColumnAndContextMenuSetInUse() {
        SaveList(Site("a.com"), Site("b.com"), Site("c.com"));
        using (FormMain f = Open()) {
            ListView v = View(f);
            Func<bool[]> inUse = () => Array.ConvertAll(List(f).Entries, e => e.InUse);
            // The hover records row 1, and the left click at x 10 flips its InUse, so b.com goes
            // from true to false.
            Click(f, "listView_ItemMouseHover", new ListViewItemMouseHoverEventArgs(v.Items[1]));
            Click(f, "listView_MouseClick", new MouseEventArgs(MouseButtons.Left, 1, 10, 5, 0));
            Assert.Equal(new[] { true, false, true }, inUse());
            // Trace: uncheck all gives false,false,false; check the selected rows 0 and 2 gives
            // true,false,true; check all then uncheck the same selection gives false,true,false.
            Click(f, "toolStripMenuItemUncheckAll_Click");
            Assert.Equal(new[] { false, false, false }, inUse());
            v.SelectedIndices.Add(0);
            v.SelectedIndices.Add(2);
            Click(f, "toolStripMenuItemCheckSel_Click");
            Assert.Equal(new[] { true, false, true }, inUse());
            Click(f, "toolStripMenuItemCheckAll_Click");
            Click(f, "toolStripMenuItemUncheckSel_Click");
            Assert.Equal(new[] { false, true, false }, inUse());
            Click(f, "toolStripMenuItemClearSel_Click");
            Assert.Equal(0, v.SelectedIndices.Count);
            Click(f, "toolStripMenuItemSelAll_Click");
            Assert.Equal(3, v.SelectedIndices.Count);
        }
    }

    [Fact]
    public void ApplyBacksUpSavesAndBlocksTheInUseEntries() {
        // The hosts file has lines of its own, which must stay above the program's block.
        File.WriteAllText(Hosts, "# mine\n::1 localhost\n");
        // a.com is in use with subdomain www; b.com is not in use.
        SaveList(Site("a.com", true, "www"), Site("b.com", false));
        using (FormMain f = Open())
        using (Dialogs d = new Dialogs(Dialogs.Answer(DialogResult.OK))) {
            Click(f, "buttonApply_Click");
            // The success message, and no error box from the DNS flush.
            Assert.Equal(new[] { StringRes.S_TITLE_INFO }, d.Titles);
        }
        Assert.Equal(new[] { "# mine", "::1 localhost", "", BlockList.HOSTS_FILE_START, "",
            "127.0.0.1\t\ta.com", "127.0.0.1\t\twww.a.com", "", BlockList.HOSTS_FILE_END },
            File.ReadAllLines(Hosts));
        // Apply makes exactly one backup before writing.
        Assert.Single(AppUtils.GetBackups());
        BlockList saved = new BlockList();
        saved.Load(AppUtils.BLOCK_LIST_FILE, false);
        Assert.Equal(new[] { "a.com", "b.com" }, Websites(saved));
    }

    /// <summary>
    /// Answers Mono's file dialog as a user does: types the name and presses its accept button, once
    /// the dialog is up and the answerer has returned, so that a box the press opens is answered too.
    /// </summary>
    static Action<Form> FileName(string file) {
        return d => d.BeginInvoke((Action)(() => {
            // The file-name box is the editable (DropDown style) combo box among the dialog's
            // direct controls.
            foreach (Control c in d.Controls)
                if (c.GetType() == typeof(ComboBox) && ((ComboBox)c).DropDownStyle == ComboBoxStyle.DropDown)
                    c.Text = file;
            Ok(d);
        }));
    }

    /// <summary>
    /// Opens the form's file dialog in a new empty folder and gives the path of a file there. Mono's
    /// dialog hangs when its accept button is pressed while it still makes thumbnails of the images
    /// in the folder it shows, such as the one it last showed.
    /// </summary>
    static string InNewFolder(FormMain f, string dialog, string file) {
        // A random new folder for each test, so the file dialog opens on an empty folder.
        string dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;
        Get<FileDialog>(f, dialog).InitialDirectory = dir;
        return Path.Combine(dir, file);
    }

    [Fact]
    public void ExportSavesTheListWhereTheSaveDialogSaysAndTellsTheCount() {
        SaveList(Site("a.com"), Site("b.com", false, "www"));
        string file;
        using (FormMain f = Open()) {
            // Two answers: the save dialog gets the path, then the information box gets OK.
            file = InNewFolder(f, "saveFileDialog", "list.xml");
            using (Dialogs d = new Dialogs(FileName(file), Dialogs.Answer(DialogResult.OK))) {
                Click(f, "buttonExport_Click");
                // The message comes from the field Dialogs reads. The count is 2 because the
                // not-in-use entry is exported too.
                Assert.Equal(new[] { string.Format(StringRes.S_INFO_EXPORTED, 2) }, d.Messages);
            }
        }
        BlockList saved = new BlockList();
        saved.Load(file, false);
        Directory.Delete(Path.GetDirectoryName(file), true);
        Assert.Equal(new[] { "a.com", "b.com" }, Websites(saved));
        // The second entry keeps its subdomain through export and reload.
        Assert.Equal(new[] { "www" }, saved[1].Subdomains);
    }

    [Fact]
    public void ImportAddsTheOpenedTextListAndTellsTheCount() {
        SaveList(Site("keep.org"));
        string file;
        using (FormMain f = Open()) {
            file = InNewFolder(f, "openFileDialog", "list.txt");
            // "notasite" has no dot, so of the three words only foo.com and bar.net are imported.
            File.WriteAllText(file, "foo.com notasite bar.net");
            // Three answers in order: Ok accepts the import dialog with its default Append, then
            // the file name, then OK on the count box. Because of Append, keep.org stays first.
            using (Dialogs d = new Dialogs(Ok, FileName(file), Dialogs.Answer(DialogResult.OK))) {
                Click(f, "buttonImport_Click");
                Assert.Equal(new[] { string.Format(StringRes.S_INFO_IMPORTED, 2) }, d.Messages);
                Assert.Equal(new[] { "keep.org", "foo.com", "bar.net" }, Websites(List(f)));
                Assert.Equal(3, View(f).VirtualListSize);
            }
        }
        Directory.Delete(Path.GetDirectoryName(file), true);
    }

    [Fact]
    public void PasswordMenuCreatesChangesAndRemovesThePassword() {
        // These values meet every minimum: a 4-character password, a 9-character question and a
        // 3-character answer.
        Action<Form> fill = d => {
            d.Controls["textBoxPassword"].Text = d.Controls["textBoxConfirm"].Text = "abcd";
            d.Controls["textBoxQuestion"].Text = "Pet name?";
            d.Controls["textBoxAnswer"].Text = "Rex";
            Ok(d);
        };
        using (FormMain f = Open()) {
            ToolStripItem create = Get<ToolStripItem>(f, "toolStripMenuItemCreatePass");
            ToolStripItem change = Get<ToolStripItem>(f, "toolStripMenuItemChangePass");
            ToolStripItem remove = Get<ToolStripItem>(f, "toolStripMenuItemRemovePass");
            // With no password, only Create is enabled.
            Assert.Equal(new[] { true, false, false }, new[] { create.Enabled, change.Enabled, remove.Enabled });
            using (Dialogs d = new Dialogs(fill, Dialogs.Answer(DialogResult.OK))) {
                Click(f, "toolStripMenuItemCreatePass_Click");
                // The password dialog is titled for creating, then an information box follows.
                Assert.Equal(new[] { StringRes.S_CREATE_PASS, StringRes.S_TITLE_INFO }, d.Titles);
            }
            // "ABCD" authenticates against the stored "abcd", so this test requires the check to
            // ignore case.
            Assert.True(Security.Authenticate("ABCD"));
            Assert.Equal(new[] { false, true, true }, new[] { create.Enabled, change.Enabled, remove.Enabled });
            // Change reopens the dialog with the stored question and answer filled in.
            using (Dialogs d = new Dialogs(c => {
                Assert.Equal("Pet name?", c.Controls["textBoxQuestion"].Text);
                Assert.Equal("Rex", c.Controls["textBoxAnswer"].Text);
                c.Controls["textBoxPassword"].Text = c.Controls["textBoxConfirm"].Text = "wxyz";
                Ok(c);
            }, Dialogs.Answer(DialogResult.OK))) {
                Click(f, "toolStripMenuItemChangePass_Click");
                Assert.Equal(StringRes.S_CHANGE_PASS, d.Titles[0]);
            }
            Assert.True(Security.Authenticate("wxyz"));
            // Answering No to the removal question must leave the password in place.
            using (Dialogs d = new Dialogs(Dialogs.Answer(DialogResult.No))) {
                Click(f, "toolStripMenuItemRemovePass_Click");
                Assert.Equal(new[] { StringRes.S_QRY_REMOVE_PASS }, d.Messages);
            }
            Assert.True(Security.HasPassword);
            // Yes to the removal question, then OK to the box that follows it.
            using (new Dialogs(Dialogs.Answer(DialogResult.Yes), Dialogs.Answer(DialogResult.OK)))
                Click(f, "toolStripMenuItemRemovePass_Click");
            Assert.False(Security.HasPassword);
            Assert.Equal(new[] { true, false, false }, new[] { create.Enabled, change.Enabled, remove.Enabled });
        }
    }

    [Fact]
    public void RollBackRestoresTheChosenBackupAndReloadsTheList() {
        // The backup holds the old list and the old hosts file. New ones are written afterwards,
        // so the rollback must bring both back.
        SaveList(Site("old.com"));
        File.WriteAllText(Hosts, "old hosts\n");
        AppUtils.CreateBackup();
        SaveList(Site("new.com"));
        File.WriteAllText(Hosts, "new hosts\n");
        using (FormMain f = Open())
        using (Dialogs d = new Dialogs(r => {
            ListBox backups = (ListBox)r.Controls["listBoxBackups"];
            // The first row is the first backup's Value in the S_BACKUP_NAME format.
            Assert.Equal(string.Format(StringRes.S_BACKUP_NAME, AppUtils.GetBackups()[0].Value), backups.Items[0]);
            backups.SelectedIndex = 0;
            Ok(r);
        }, Dialogs.Answer(DialogResult.OK))) {
            Assert.Equal(new[] { "new.com" }, Websites(List(f)));
            Click(f, "buttonRollback_Click");
            Assert.Equal(new[] { "old.com" }, Websites(List(f)));
            // The first title is the rollback dialog and the second is the information box after
            // restoring.
            Assert.Equal(StringRes.S_TITLE_INFO, d.Titles[1]);
        }
        // The hosts file is restored from the backup as well as the list.
        Assert.Equal("old hosts\n", File.ReadAllText(Hosts));
    }

    [Fact]
    public void UpdateCheckOffersTheNewerVersionAndSaysWhenTheServerIsAway() {
        // Binding to port 0 gets a free port, which is then released so the web server script can
        // take it.
        TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
        probe.Start();
        int port = ((IPEndPoint)probe.LocalEndpoint).Port;
        probe.Stop();
        IWebProxy proxy = WebRequest.DefaultWebProxy;
        // With every request sent through a proxy on that port, the local script answers whatever
        // host the update check asks for.
        WebRequest.DefaultWebProxy = new WebProxy("localhost", port);
        System.Diagnostics.Process server = Run("python3", Stubs + "/webserver.py " + port);
        try {
            // Waits until the script accepts connections before the first check.
            Assert.True(WaitFor(() => { try { new TcpClient("localhost", port).Close(); return true; } catch (SocketException) { return false; } }));
            using (FormMain f = Open()) {
                // Yes to the offered newer version sends the download page to the browser script,
                // which appends the URL and a newline to Opened.
                using (Dialogs d = new Dialogs(Dialogs.Answer(DialogResult.Yes))) {
                    Click(f, "buttonUpdate_Click");
                    Assert.Equal(new[] { StringRes.S_TITLE_QRY }, d.Titles);
                }
                Assert.True(WaitFor(() => File.ReadAllText(Opened) == "http://www.vendor.example/anyweblock.php\n"));
                // With the server gone, the next check fails and shows S_ERR_UPDATE.
                server.Kill();
                server.WaitForExit();
                using (Dialogs d = new Dialogs(Dialogs.Answer(DialogResult.OK))) {
                    Click(f, "buttonUpdate_Click");
                    Assert.Equal(new[] { StringRes.S_ERR_UPDATE }, d.Messages);
                }
            }
        } finally {
            // The proxy is process-wide, so it is put back even when an assert fails.
            WebRequest.DefaultWebProxy = proxy;
            if (!server.HasExited) server.Kill();
        }
    }

    [Fact]
    public void HelpWebsiteAndDonationOpenTheirPages() {
        using (FormMain f = Open()) {
            Click(f, "buttonHelp_Click");
            // Contains, because Opened collects every URL the browser script was given.
            Assert.True(WaitFor(() => File.ReadAllText(Opened).Contains("/emanual/anyweblock/index.htm\n")));
            Click(f, "buttonWebsite_Click");
            Assert.True(WaitFor(() => File.ReadAllText(Opened).Contains("http://www.vendor.example/\n")));
            Click(f, "pictureBoxDonation_Click");
            Assert.True(WaitFor(() => File.ReadAllText(Opened).Contains("/donate.php\n")));
        }
    }

    [Fact]
    public void AboutShowsNameVersionDateCopyrightLinksAndWarning() {
        string texts = "";
        using (FormMain f = Open())
        using (new Dialogs(a => {
            foreach (Control c in a.Controls) texts += c.Text + "\n";
            Assert.NotNull(((PictureBox)a.Controls[0]).Image);
            Ok(a);
        }))
            Click(f, "buttonAbout_Click");
        // Control texts are joined with newlines, so the address followed by "\n" matches only a
        // control whose text ends with it, not the donation link.
        foreach (string s in new[] { VerInfo.Name, VerInfo.Version, VerInfo.Date, VerInfo.Copyright,
            "http://www.vendor.example/\n", "http://www.vendor.example/donate.php", StringRes.S_ABOUT_WARNING })
            Assert.Contains(s, texts);
    }

    [Fact]
    public void LanguagesStoresTheChosenLanguageForTheNextStart() {
        // Writes TST and loads English again, so the chooser lists both languages.
        WriteTestLanguage();
        MultiLang.Initialize(LangDir, "ENU");
        using (FormMain f = Open())
        using (Dialogs d = new Dialogs(l => {
            Control languages = l.Controls["listBoxLanguages"], credits = l.Controls["listBoxCredits"];
            Assert.Equal(MultiLang.GetDisplayName(0), ((ListBox)languages).Items[0]);
            // The two buttons switch which list is visible, and only one is visible at a time.
            Press(l, "buttonCredits");
            Assert.True(credits.Visible && !languages.Visible);
            Assert.Equal("Jane Doe (Romanian)", ((ListBox)credits).Items[0]);
            Press(l, "buttonLanguages");
            Assert.True(languages.Visible && !credits.Visible);
            ((FormLang)l).SelectedIndex = ((ListBox)languages).Items.IndexOf("TST");
            Ok(l);
        }, Dialogs.Answer(DialogResult.OK))) {
            Click(f, "buttonLanguage_Click");
            Assert.Equal(StringRes.S_INFO_LANGUAGE_CHANGED, d.Messages[0]);
        }
        // The choice is stored in Settings, and after the settings are saved and loaded, a newly
        // made window shows the TST texts.
        Assert.Equal("TST", Settings.LanguageCode);
        AppUtils.SaveSettings();
        AppUtils.LoadSettings();
        using (FormBlock b = new FormBlock())
            Assert.Equal("T FormBlock_buttonOK", ((Button)b.AcceptButton).Text);
    }

    [Fact]
    public void ClosingAsksAboutUnappliedChangesAndKeepsTheLayout() {
        SaveList(Site("a.com"));
        FormMain f = Open();
        // Unchecking all makes a change that has not been applied. Cancel to the close question
        // keeps the window open.
        Click(f, "toolStripMenuItemUncheckAll_Click");
        using (new Dialogs(Dialogs.Answer(DialogResult.Cancel)))
            f.Close();
        Assert.True(f.Visible);
        Click(f, "toolStripMenuItemCheckAll_Click");
        // Bounds and column width that the close must save.
        f.SetBounds(40, 30, 720, 480);
        View(f).Columns[0].Width = 123;
        // Yes applies the list before closing, so a.com ends up in the hosts file.
        using (Dialogs d = new Dialogs(Dialogs.Answer(DialogResult.Yes))) {
            f.Close();
            Assert.Equal(new[] { StringRes.S_TITLE_QRY }, d.Titles);
        }
        Assert.Contains("127.0.0.1\t\ta.com", File.ReadAllLines(Hosts));
        AppUtils.SaveSettings();
        // Defaults first, so the values checked below can only come from the saved file.
        Settings.LoadDefault();
        AppUtils.LoadSettings();
        using (FormMain g = Open()) {
            // The new window opens with the saved bounds and column width.
            Assert.Equal(new Rectangle(40, 30, 720, 480), g.Bounds);
            Assert.Equal(123, View(g).Columns[0].Width);
        }
    }
}
