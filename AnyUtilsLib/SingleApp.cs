using System;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace AnyUtilsLib
{
    /// <summary>
    /// Keeps one instance of a program running. The first instance holds the named mutex and a
    /// lock on the first byte of the given file; a later instance appends a byte to that file,
    /// and the first instance, which watches it, hands message WM_SHOWFIRSTINSTANCE to the window
    /// stored with StoreCallbackHandle.
    /// </summary>
    public class SingleApp
    {
        public const int WM_SHOWFIRSTINSTANCE = 37269;

        private Mutex mutex;
        private FileStream file;
        private bool firstInstance;
        private IntPtr handle;
        private System.Windows.Forms.Timer timer;

        public SingleApp(string mutexName, string fileName)
        {
            bool createdNew;
            mutex = new Mutex(true, mutexName, out createdNew);
            file = new FileStream(fileName, FileMode.OpenOrCreate, FileAccess.ReadWrite,
                FileShare.ReadWrite);
            try
            {
                file.Lock(0, 1);
                firstInstance = createdNew;
            }
            catch (IOException)
            {
                firstInstance = false;
            }
            if (firstInstance)
            {
                // One byte that only this instance may write; later instances append after it.
                file.SetLength(0);
                file.WriteByte(0);
                file.Flush();
            }
        }

        public bool IsFirstInstance
        {
            get { return firstInstance; }
        }

        /// <summary>
        /// Called by the first instance on the UI thread, before its message loop starts.
        /// </summary>
        public void StoreCallbackHandle(IntPtr handle)
        {
            this.handle = handle;
            timer = new System.Windows.Forms.Timer();
            timer.Interval = 250;
            timer.Tick += new EventHandler(timer_Tick);
            timer.Start();
        }

        /// <summary>
        /// Called by a later instance: asks the first one to show its window.
        /// </summary>
        public void InformFirstInstance()
        {
            file.Seek(0, SeekOrigin.End);
            file.WriteByte(1);
            file.Flush();
        }

        private void timer_Tick(object sender, EventArgs e)
        {
            if (file.Length <= 1) return;
            file.SetLength(1);
            Control c = Control.FromHandle(handle);
            if (c == null) return;
            // WndProc is protected: invoking it delivers the message to the window's own
            // override, the same way on every platform.
            Message m = Message.Create(handle, WM_SHOWFIRSTINSTANCE, IntPtr.Zero, IntPtr.Zero);
            typeof(Control).GetMethod("WndProc", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(c, new object[] { m });
        }
    }
}
