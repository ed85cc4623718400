using System.Windows.Forms;

namespace AnyUtilsLib
{
    /// <summary>
    /// Static helper: each call creates a new balloon ToolTip for the given control, with the title
    /// and icon set before it is shown, and disposes the one the call before created.
    /// </summary>
    public static class Balloon
    {
        private static string TITLE_ERROR = "Error";
        private static string TITLE_INFO = "Information";
        private static ToolTip lastTip;

        /// <summary>
        /// Only later calls pick up the new titles; balloons already shown keep theirs.
        /// </summary>
        public static void Translate(string titleError, string titleInfo)
        {
            TITLE_ERROR = titleError;
            TITLE_INFO = titleInfo;
        }

        // Корректная отработка баллунов должна создавать новую 
        // примочку и активировать ее через Active=true (!).
        private static ToolTip CreateToolTip()
        {
            if (lastTip != null)
                lastTip.Dispose();
            ToolTip tip = lastTip = new ToolTip();

            tip.IsBalloon = true;

            // Если этого не сделать, тогда баллуны выстреливают
            // только первый раз, и все.
            tip.Active = false;

            return tip;
        }

        public static void Error(Control c, string text)
        {
            ToolTip tip = CreateToolTip();

            tip.ToolTipIcon = ToolTipIcon.Error;
            tip.ToolTipTitle = TITLE_ERROR;

            // Без этой строчки заголовок не отображается.
            tip.Show(text, c);
            // The first Show above runs while the tip is inactive, so the title appears; Active
            // must then be true for this second Show to display the balloon.
            tip.Active = true;
            tip.Show(text, c);
        }

        public static void Error(Control c, string text, params object[] args)
        {
            Error(c, string.Format(text, args));
        }

        public static void Info(Control c, string text)
        {
            ToolTip tip = CreateToolTip();
            
            tip.ToolTipIcon = ToolTipIcon.Info;
            tip.ToolTipTitle = TITLE_INFO;
            // Странно, но именно такой способ правильно позиционирует
            // примочку относительно переданного контрола.
            tip.Show(text, c, c.Width / 2, c.Height / 2, 1000);
            // As in Error, the first Show runs while the tip is inactive; the second, active and
            // again at the control's centre, keeps the balloon up for 5000 ms.
            tip.Active = true;
            tip.Show(text, c, c.Width / 2, c.Height / 2, 5000);
        }

        public static void Info(Control c, string text, params object[] args)
        {
            Info(c, string.Format(text, args));
        }
    }
}
