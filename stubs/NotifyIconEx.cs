// Stand-in for JCMLib.NotifyIconEx (a tray icon with balloon tips): hands on to
// System.Windows.Forms.NotifyIcon.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace JCMLib
{
    public class NotifyIconEx
    {
        public enum NotifyInfoFlags
        {
            NIIF_INFO = 1
        }

        private readonly NotifyIcon icon = new NotifyIcon();

        public NotifyIconEx()
        {
            GC.SuppressFinalize(icon);  // the icon goes with the process: Mono's finalizer would hide it through a windowing system already shut down
        }

        public string Text
        {
            get { return icon.Text; }
            set { icon.Text = value; }
        }

        public Icon Icon
        {
            get { return icon.Icon; }
            set { icon.Icon = value; }
        }

        public bool Visible
        {
            get { return icon.Visible; }
            set { icon.Visible = value; }
        }

        public ContextMenu ContextMenu
        {
            get { return icon.ContextMenu; }
            set { icon.ContextMenu = value; }
        }

        public event EventHandler DoubleClick
        {
            add { icon.DoubleClick += value; }
            remove { icon.DoubleClick -= value; }
        }

        /// <summary>Shows a balloon tip for the given number of seconds.</summary>
        public void ShowBalloon(string title, string text, NotifyInfoFlags flags, int timeout)
        {
            icon.ShowBalloonTip(timeout * 1000, title, text, (ToolTipIcon)flags);
        }
    }
}
