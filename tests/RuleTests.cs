/*
 * Checks the rules behind the hosts file, list loading, website and subdomain names, backups, the
 * password, settings and the update check. Each test writes its own input files, calls the public
 * AppUtils, BlockList, Security and UpdateChecker members directly, and asserts on what they
 * return or leave on disk. The tests use the Hosts, DataDir and SettingsFile paths inherited from
 * AppTest and the static Settings and Security state. Values such as MaxBackups set in one step
 * therefore carry into the calls that follow.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using AnyUtilsLib;
using AnyWeblock;
using Xunit;

/// <summary>
/// The rules the program rests on: hosts block, list files, website names, backups, password,
/// settings and the update check.
/// </summary>
public class RuleTests : AppTest {
    [Fact]
    public void HostsBlockReplacesTheOldOneBetweenTheMarkersAndKeepsTheRest() {
        // The old block between the markers holds old.com. The expected result shows it dropped
        // entirely, while the comment lines above and below the markers stay in place.
        File.WriteAllLines(Hosts, new[] { "# top", BlockList.HOSTS_FILE_START, "127.0.0.1\t\told.com",
            BlockList.HOSTS_FILE_END, "# bottom" });
        Entry subsOnly = Site("a.com", true, "www", "mail");
        subsOnly.DontBlockMain = true;
        BlockList list = new BlockList();
        list.Entries = new[] { subsOnly, Site("off.com", false, "www"), Site("b.org") };
        AppUtils.WriteToHostsFile(list.ToHostsFileFormat());
        Assert.Equal(new[] { "# top", BlockList.HOSTS_FILE_START, "", "127.0.0.1\t\twww.a.com",
            "127.0.0.1\t\tmail.a.com", "127.0.0.1\t\tb.org", "", BlockList.HOSTS_FILE_END, "# bottom" },
            File.ReadAllLines(Hosts));
    }

    [Fact]
    public void ListsLoadFromPlainTextAndExportedXmlByAppendOrReplace() {
        string text = Path.GetTempFileName(), xml = Path.GetTempFileName() + ".xml";
        File.WriteAllText(text, "foo.com bar_www.Baz.net,notasite;x.museum\r\nmail.example.org");
        BlockList list = new BlockList();
        list.AddEntry(Site("keep.org"));
        // Appending returns only the count added (3), not the total of 4 that includes keep.org,
        // which stays first.
        Assert.Equal(3, list.Load(text, true));
        Assert.Equal(new[] { "keep.org", "foo.com", "Baz.net", "mail.example.org" }, Websites(list));
        Assert.Equal(new[] { "www" }, list[2].Subdomains);
        Assert.True(list[2].InUse);
        list.Save(xml);
        BlockList other = new BlockList();
        other.AddEntry(Site("gone.net"));
        // Loading the saved XML with append off returns 4 and replaces gone.net, so both lists end
        // up identical, subdomains included.
        Assert.Equal(4, other.Load(xml, false));
        Assert.Equal(Websites(list), Websites(other));
        Assert.Equal(new[] { "www" }, other[1].Subdomains);
        // A file that is not a list fails to load and leaves the list as it was.
        File.WriteAllText(xml, "<BlockList><entry website=");
        // The truncated XML must raise an InvalidOperationException or a subclass of it before
        // anything changes, as the next line confirms.
        Assert.ThrowsAny<InvalidOperationException>(() => other.Load(xml, false));
        Assert.Equal(Websites(list), Websites(other));
    }

    [Fact]
    public void WebsitesNeedTwoLevelsAndALetterSuffixOfTwoToFour() {
        // Hyphens and mixed case inside labels are allowed, and a single trailing dot is accepted.
        // A name is rejected for having no dot, a suffix with a digit or more than four letters, a
        // leading hyphen or an inner space.
        Assert.True(AppUtils.IsValidWebsite("John.Blogs-Site.com"));
        Assert.True(AppUtils.IsValidWebsite("example.com."));
        Assert.False(AppUtils.IsValidWebsite("example"));
        Assert.False(AppUtils.IsValidWebsite("example.c0m"));
        Assert.False(AppUtils.IsValidWebsite("example.museum"));
        Assert.False(AppUtils.IsValidWebsite("-example.com"));
        Assert.False(AppUtils.IsValidWebsite("exa mple.com"));
        Assert.Equal("Example.com", AppUtils.TrimWebsite(" WWW.Example. com"));
        // Subdomains are looser: an empty label between dots passes, yet a trailing hyphen fails.
        // Trimming collapses the spaces and the empty label to a.b.
        Assert.True(AppUtils.IsValidSubdomain("mail..eu"));
        Assert.False(AppUtils.IsValidSubdomain("ads-"));
        Assert.Equal("a.b", AppUtils.TrimSubdomain(" a . .b "));
    }

    [Fact]
    public void BackupsComeNewestFirstAreRestoredAndPrunedAtTheLimit() {
        string backups = DataDir + "Backups\\";
        // The name holds year, month, day, hour and minute, then a five-digit number shown as (2)
        // in the label. junk.cfg does not match this form and is left out of the list.
        File.WriteAllText(backups + "2020_01_02_03_04_00002.cfg", "");
        File.WriteAllText(backups + "junk.cfg", "");
        List<KeyValuePair<string, string>> list = AppUtils.GetBackups();
        DateTime when = new DateTime(2020, 1, 2, 3, 4, 0);
        Assert.Equal(new[] { when.ToShortDateString() + " " + when.ToShortTimeString() + " (2)" },
            list.ConvertAll(b => b.Value));
        // With the limit at 2, the two new backups push out the 2020 one as the oldest, so only
        // the fresh pair remains.
        Settings.MaxBackups = 2;
        File.WriteAllText(Hosts, "one");
        AppUtils.CreateBackup();
        File.WriteAllText(Hosts, "two");
        AppUtils.CreateBackup();
        list = AppUtils.GetBackups();
        Assert.Equal(2, list.Count);
        Assert.False(File.Exists(backups + "2020_01_02_03_04_00002.cfg"));
        // The list is newest first, so index 1 holds the hosts text one and index 0 holds two.
        AppUtils.RestoreBackup(list[1].Key);
        Assert.Equal("one", File.ReadAllText(Hosts));
        AppUtils.RestoreBackup(list[0].Key);
        Assert.Equal("two", File.ReadAllText(Hosts));
        // After the restores, the block list file still loads and holds no entries.
        Assert.Equal(0, new BlockList().Load(AppUtils.BLOCK_LIST_FILE, false));
    }

    [Fact]
    public void PasswordMatchesInAnyCaseAndKeepsItsQuestionAndAnswer() {
        // With no password saved, login is anonymous; saving a password switches that off.
        Assert.True(Security.AnonymousLogin());
        // The question and answer are stored trimmed. Both the password and the answer compare
        // without regard to case, while a mere prefix such as Secre fails.
        Assert.True(Security.SaveSecurityInfo("Secret", " Pet? ", " Rex "));
        Assert.False(Security.AnonymousLogin());
        Assert.True(Security.HasPassword);
        Assert.True(Security.Authenticate("sEcReT"));
        Assert.False(Security.Authenticate("Secre"));
        Assert.Equal("Pet?", Security.GetQuestion());
        Assert.True(Security.IsAnswerCorrect(" rEX"));
        Assert.False(Security.IsAnswerCorrect("Max"));
        // Removing the password brings back anonymous login.
        Assert.True(Security.RemovePassword());
        Assert.False(Security.HasPassword);
        Assert.True(Security.AnonymousLogin());
    }

    [Fact]
    public void SettingsAreSavedAndLoadedAgainAndAMissingFileGivesTheDefaults() {
        // With the settings file gone, loading gives the defaults and overwrites the MaxBackups
        // value of 5, set just before, with 200.
        File.Delete(SettingsFile);
        Settings.MaxBackups = 5;
        AppUtils.LoadSettings();
        Assert.Equal(new object[] { true, true, 200 },
            new object[] { Settings.FirstRun, Settings.Append, Settings.MaxBackups });
        Settings.FirstRun = false;
        Settings.Append = false;
        Settings.LanguageCode = "ENU";
        Settings.ColWidths = new[] { 1, 2 };
        AppUtils.SaveSettings();
        // LoadDefault and the fresh MultiLang set-up clear the in-memory values, so the asserts
        // after LoadSettings pass only by reading the saved file. MultiLang reports itself
        // initialised afterwards.
        Settings.LoadDefault();
        MultiLang.Initialize(LangDir, "none");
        AppUtils.LoadSettings();
        Assert.Equal(new object[] { false, false, "ENU" },
            new object[] { Settings.FirstRun, Settings.Append, Settings.LanguageCode });
        Assert.Equal(new[] { 1, 2 }, Settings.ColWidths);
        Assert.True(MultiLang.Initialized);
    }

    [Fact]
    public void UpdateCheckReturnsOnlyANewerVersionAndFailsOnAnUnreachableServer() {
        string file = Path.GetTempFileName();
        File.WriteAllText(file, "<ProductInfo><version>2.1.0</version><date>2026-12-01</date></ProductInfo>");
        // The product info is read from a local file through its file URI.
        string url = new Uri(file).AbsoluteUri;
        // Only a strictly newer version is returned: 2.0.9 gets 2.1.0 with its parsed date, and
        // the same version gets null. 10.0.0 also gets null, which shows the parts compare as
        // numbers, since as text 10.0.0 would sort before 2.1.0.
        ProductInfo info = UpdateChecker.Check("2.0.9", url);
        Assert.Equal("2.1.0", info.Version);
        Assert.Equal(new DateTime(2026, 12, 1), info.Date);
        Assert.Null(UpdateChecker.Check("2.1.0", url));
        Assert.Null(UpdateChecker.Check("10.0.0", url));
        // Nothing listens on localhost port 1, so the request fails and the WebException reaches
        // the caller instead of becoming null.
        Assert.Throws<WebException>(() => UpdateChecker.Check("1.0.0", "http://localhost:1/anyweblock.xml"));
    }
}
