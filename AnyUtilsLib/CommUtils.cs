using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;

namespace AnyUtilsLib
{
    /// <summary>
    /// Small helpers for paths, text, window layout and web pages.
    /// </summary>
    public static class CommUtils
    {
        /// <summary>
        /// Adds a trailing backslash when the path has none: "" becomes "\".
        /// </summary>
        public static string ForceBackSlash(string path)
        {
            if (path.EndsWith("\\")) return path;
            return path + "\\";
        }

        public static void CreateDirIfNotExists(string dir)
        {
            if (!Directory.Exists(dir))
                Directory.CreateDirectory(dir);
        }

        public static string[] SplitIgnoresEmpty(string text, params char[] separators)
        {
            return text.Split(separators, StringSplitOptions.RemoveEmptyEntries);
        }

        /// <summary>
        /// Left, top, width and height.
        /// </summary>
        public static int[] GetWindowBounds(Form frm)
        {
            return new int[] { frm.Left, frm.Top, frm.Width, frm.Height };
        }

        /// <summary>
        /// Null, as on a first run, keeps the designer's position and size.
        /// </summary>
        public static void SetWindowBounds(Form frm, int[] bounds)
        {
            if (bounds == null) return;
            frm.StartPosition = FormStartPosition.Manual;
            frm.SetBounds(bounds[0], bounds[1], bounds[2], bounds[3]);
        }

        public static int[] GetListViewColumnWidths(ListView listView)
        {
            int[] widths = new int[listView.Columns.Count];
            for (int i = 0; i < widths.Length; i++)
                widths[i] = listView.Columns[i].Width;
            return widths;
        }

        /// <summary>
        /// Null, as on a first run, keeps the designer's widths.
        /// </summary>
        public static void SetListViewColumnWidths(ListView listView, int[] widths)
        {
            if (widths == null) return;
            for (int i = 0; i < widths.Length && i < listView.Columns.Count; i++)
                listView.Columns[i].Width = widths[i];
        }

        /// <summary>
        /// Opens the page in the default browser; on Unix through xdg-open, which cannot be
        /// reached by starting the address itself.
        /// </summary>
        public static void OpenWebPage(string url)
        {
            if (Environment.OSVersion.Platform == PlatformID.Unix)
                Process.Start("xdg-open", url);
            else
                Process.Start(url);
        }
    }
}
