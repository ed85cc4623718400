using System.Windows.Forms;

namespace AnyUtilsLib
{
    /// <summary>
    /// Static helper for the program's message boxes: error, information and question, each with
    /// a title that Translate can replace.
    /// </summary>
    public static class MsgBox
    {
        private static string TITLE_ERROR = "Error";
        private static string TITLE_QUERY = "Question";
        private static string TITLE_INFO = "Information";

        /// <summary>
        /// Only later calls pick up the new titles.
        /// </summary>
        public static void Translate(string titleError, string titleQuery, string titleInfo)
        {
            TITLE_ERROR = titleError;
            TITLE_QUERY = titleQuery;
            TITLE_INFO = titleInfo;
        }

        public static void Error(string text)
        {
            MessageBox.Show(text, TITLE_ERROR, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        public static void Error(string text, params object[] args)
        {
            Error(string.Format(text, args));
        }

        public static void Info(string text)
        {
            MessageBox.Show(text, TITLE_INFO, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        public static void Info(string text, params object[] args)
        {
            Info(string.Format(text, args));
        }

        /// <summary>
        /// Yes/No box; true on Yes.
        /// </summary>
        public static bool Query(string text)
        {
            return MessageBox.Show(text, TITLE_QUERY, MessageBoxButtons.YesNo,
                MessageBoxIcon.Question) == DialogResult.Yes;
        }

        public static bool Query(string text, params object[] args)
        {
            return Query(string.Format(text, args));
        }

        /// <summary>
        /// Yes/No/Cancel box; returns the button pressed.
        /// </summary>
        public static DialogResult QueryAllowCancel(string text)
        {
            return MessageBox.Show(text, TITLE_QUERY, MessageBoxButtons.YesNoCancel,
                MessageBoxIcon.Question);
        }
    }
}
