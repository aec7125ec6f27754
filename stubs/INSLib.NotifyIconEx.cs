// Stand-in for INSLib.NotifyIconEx, the tray icon library: it hands on to
// System.Windows.Forms.NotifyIcon. Only the members that frm001_Main calls. It releases that
// NotifyIcon when the process ends, on the thread that ends it (Mono raises ProcessExit there),
// so that no tray work is left to the finalizer thread, where Mono's shutdown would hang.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace INSLib
{
    public class NotifyIconEx
    {
        private readonly NotifyIcon notifyIcon = new NotifyIcon();

        public NotifyIconEx()
        {
            AppDomain.CurrentDomain.ProcessExit += delegate { notifyIcon.Dispose(); };
        }

        public string Text { get { return notifyIcon.Text; } set { notifyIcon.Text = value; } }
        public Icon Icon { get { return notifyIcon.Icon; } set { notifyIcon.Icon = value; } }
        public bool Visible { get { return notifyIcon.Visible; } set { notifyIcon.Visible = value; } }
        public ContextMenu ContextMenu { get { return notifyIcon.ContextMenu; } set { notifyIcon.ContextMenu = value; } }

        public event EventHandler Click { add { notifyIcon.Click += value; } remove { notifyIcon.Click -= value; } }
        public event EventHandler DoubleClick { add { notifyIcon.DoubleClick += value; } remove { notifyIcon.DoubleClick -= value; } }
        public event EventHandler BalloonClick { add { notifyIcon.BalloonTipClicked += value; } remove { notifyIcon.BalloonTipClicked -= value; } }
    }
}
