/*
 * Entry point. A second launch only notifies the first instance and exits. Otherwise it loads
 * version info, macros and settings, then starts FormMain directly when the stored password is
 * empty, or FormLogin when one is set. After the loop ends, FirstRun is cleared and settings are
 * saved.
 */
using System;
using System.Windows.Forms;

using AnyUtilsLib;


namespace AnyWeblock {
    internal static class Program {

        [STAThread]
        static void Main () {
            SingleApp app = new SingleApp(AppUtils.MUTEX_NAME, AppUtils.SINGLE_APP_FILE);
            if (!app.IsFirstInstance) {
                app.InformFirstInstance();
                return;
            }

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            VerInfo.Initialize(AppUtils.EXE_FILE);
            MultiLang.AddMacro("{APP}", VerInfo.Name);
            MultiLang.AddMacro("{N}", "\n");
            AppUtils.LoadSettings();

            // If StringRes was not read earlier, this read runs its static constructor, which uses
            // VerInfo.Name, so VerInfo.Initialize must come before it.
            MsgBox.Translate(
                StringRes.S_TITLE_ERR,
                StringRes.S_TITLE_QRY,
                StringRes.S_TITLE_INFO
                );
            Balloon.Translate(
                StringRes.S_TITLE_ERR,
                StringRes.S_TITLE_INFO
                );

            // Setting StoreFile creates an empty-password store when none exists, so a fresh
            // install passes AnonymousLogin.
            Security.StoreFile = AppUtils.PASS_FILE;
            Form frmFirst;
            if (Security.AnonymousLogin())
                frmFirst = new FormMain();
            else
                frmFirst = new FormLogin();

            app.StoreCallbackHandle(frmFirst.Handle);
            Application.Run(frmFirst);

            Settings.FirstRun = false;
            AppUtils.SaveSettings();
            // Keeps app reachable until Main ends, so it is not collected while the message loop
            // runs.
            GC.KeepAlive(app);
        }
    }

}
