using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Linq;
using AnyUtilsLib;
using AnyWeblock;
using Xunit;

// The program keeps its state in static classes and in one data folder: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Base of the tests: English loaded as the program loads it, default settings, no list, no
/// backups, no password, and the system folder's hosts and password files put back afterwards.
/// The data folder is the one XDG_DATA_HOME names for the run.
/// </summary>
public abstract class AppTest : IDisposable {
    public static readonly string ExeDir = AppDomain.CurrentDomain.BaseDirectory;
    public static readonly string LangDir = Path.Combine(ExeDir, "Languages");
    public static readonly string Stubs = Path.GetFullPath(Path.Combine(ExeDir, "../../../../stubs"));
    public static readonly string DataDir = AppUtils.BLOCK_LIST_FILE.Substring(0, AppUtils.BLOCK_LIST_FILE.Length - "list.xml".Length);
    public static readonly string SettingsFile = DataDir + "settings.xml";
    public static readonly string Hosts = AppUtils.HOSTS_FILE;
    public static readonly string Opened = Path.GetTempFileName();
    public static readonly string TestLanguage = Path.Combine(LangDir, "TST.xml");
    private static readonly bool madeSystemDir = !Directory.Exists(Hosts.Substring(0, Hosts.IndexOf("etc")));
    private readonly Dictionary<string, byte[]> saved = new Dictionary<string, byte[]>();

    static AppTest() {
        // The test host is not the program's exe: its language folder is the one built beside the tests.
        typeof(AppUtils).GetField("LANG_DIR", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, LangDir);
        VerInfo.Initialize(Path.Combine(ExeDir, "AnyWeblock.exe"));
        MultiLang.AddMacro("{APP}", VerInfo.Name);
        MultiLang.AddMacro("{N}", "\n");
        // The stand-in ipconfig, and a browser that writes down the pages it is asked to open.
        Environment.SetEnvironmentVariable("PATH", Stubs + "/bin:" + Environment.GetEnvironmentVariable("PATH"));
        string browser = Path.GetTempFileName();
        File.WriteAllText(browser, "#!/bin/sh\necho \"$1\" >> " + Opened + "\n");
        Run("chmod", "+x " + browser).WaitForExit();
        Environment.SetEnvironmentVariable("BROWSER", browser);
    }

    protected AppTest() {
        foreach (string f in new[] { Hosts, AppUtils.PASS_FILE })
            saved[f] = File.Exists(f) ? File.ReadAllBytes(f) : null;
        Directory.CreateDirectory(Hosts.Substring(0, Hosts.Length - "hosts".Length));
        File.WriteAllText(Hosts, "127.0.0.1 localhost\n");
        File.Delete(AppUtils.BLOCK_LIST_FILE);
        foreach (string f in Directory.GetFiles(DataDir + "Backups"))
            File.Delete(f);
        Settings.LoadDefault();
        Settings.FirstRun = false;
        MultiLang.Initialize(LangDir, "ENU");
        Security.StoreFile = AppUtils.PASS_FILE;
        Security.RemovePassword();
        File.WriteAllText(Opened, "");
    }

    public void Dispose() {
        File.Delete(TestLanguage);
        foreach (KeyValuePair<string, byte[]> f in saved)
            if (f.Value == null) File.Delete(f.Key); else File.WriteAllBytes(f.Key, f.Value);
        if (madeSystemDir && saved[Hosts] == null)
            Directory.Delete(Hosts.Substring(0, Hosts.IndexOf("etc")), true);
    }

    /// <summary>
    /// Writes a second language, TST, beside English: the same strings, and each window's
    /// FormName_Control texts marked "T " and their key.
    /// </summary>
    public static void WriteTestLanguage() {
        XDocument doc = XDocument.Load(Path.Combine(LangDir, "ENU.xml"));
        foreach (XElement r in doc.Root.Elements("resources"))
            if (r.Attribute("key").Value.StartsWith("Form"))
                r.SetAttributeValue("value", "T " + r.Attribute("key").Value);
        doc.Save(TestLanguage);
    }

    public static Entry Site(string website, bool inUse = true, params string[] subdomains) {
        Entry e = new Entry();
        e.Website = website;
        e.InUse = inUse;
        e.Subdomains = subdomains;
        return e;
    }

    public static void SaveList(params Entry[] entries) {
        BlockList list = new BlockList();
        list.Entries = entries;
        list.Save(AppUtils.BLOCK_LIST_FILE);
    }

    public static string[] Websites(BlockList list) {
        return Array.ConvertAll(list.Entries, e => e.Website);
    }

    public static System.Diagnostics.Process Run(string file, string args) {
        System.Diagnostics.ProcessStartInfo info = new System.Diagnostics.ProcessStartInfo(file, args);
        info.UseShellExecute = false;
        return System.Diagnostics.Process.Start(info);
    }

    /// <summary>Pumps the message loop until the condition holds; false after 20 seconds.</summary>
    public static bool WaitFor(Func<bool> condition) {
        for (DateTime end = DateTime.Now.AddSeconds(20); DateTime.Now < end; Thread.Sleep(50)) {
            Application.DoEvents();
            if (condition()) return true;
        }
        return false;
    }

    public static T Get<T>(object o, string field) {
        return (T)o.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(o);
    }

    /// <summary>Runs a private event handler of the form, as the control's event does.</summary>
    public static void Click(object form, string handler, EventArgs e = null) {
        try {
            form.GetType().GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(form, new object[] { null, e ?? EventArgs.Empty });
        } catch (TargetInvocationException ex) {
            throw ex.InnerException;
        }
    }

    /// <summary>Presses the dialog's OK (accept) button.</summary>
    public static void Ok(Form dialog) {
        ((Button)dialog.AcceptButton).PerformClick();
    }

    public static void Press(Form dialog, string button) {
        ((Button)dialog.Controls.Find(button, true)[0]).PerformClick();
    }
}

/// <summary>
/// Answers, in order, the modal dialogs that the code under test opens, and records their titles.
/// A dialog with no answer left, or still open after its answer, is cancelled.
/// </summary>
public sealed class Dialogs : IDisposable {
    public readonly List<string> Titles = new List<string>();
    /// <summary>The texts of the message boxes, from the field where Mono keeps them.</summary>
    public readonly List<string> Messages = new List<string>();
    private readonly Queue<Action<Form>> answers;
    private readonly Dictionary<Form, int> seen = new Dictionary<Form, int>();
    private readonly System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
    private int ticks;

    public Dialogs(params Action<Form>[] answers) {
        this.answers = new Queue<Action<Form>>(answers);
        timer.Interval = 50;
        timer.Tick += delegate {
            ticks++;
            List<Form> open = new List<Form>();
            foreach (Form f in Application.OpenForms) open.Add(f);
            foreach (Form f in open) {
                if (!f.Modal || !f.Visible) continue;
                if (!seen.ContainsKey(f)) {
                    seen[f] = ticks;
                    Titles.Add(f.Text);
                    FieldInfo text = f.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                    if (text != null) Messages.Add((string)text.GetValue(f));
                    (this.answers.Count > 0 ? this.answers.Dequeue() : Answer(DialogResult.Cancel))(f);
                } else if (ticks - seen[f] == 20) {
                    Titles.Add("still open: " + f.Text);
                    f.DialogResult = DialogResult.Cancel;
                }
            }
        };
        timer.Start();
    }

    public static Action<Form> Answer(DialogResult result) {
        return f => f.DialogResult = result;
    }

    public void Dispose() {
        timer.Dispose();
    }
}
