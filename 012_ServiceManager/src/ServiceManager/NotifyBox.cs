/*
 * Shows a message for one second just above the taskbar, in the bottom-right corner of the primary
 * screen. ShowBox builds a borderless form that holds a single label sized by measuring the
 * message text. It places the form using WindowHelper.GetTaskbarHeight, shows it, pumps messages
 * so it paints, blocks the calling thread and then closes it.
 */
using System;
using System.Windows.Forms;

namespace ServiceManager
{
    class NotifyBox
    {
        Form notifyBox;
        public void ShowBox(object message)
        {
            notifyBox = new Form();
            notifyBox.FormBorderStyle = FormBorderStyle.None;
            notifyBox.AllowTransparency = true;
            notifyBox.BackColor = System.Drawing.SystemColors.Control;
            notifyBox.ShowInTaskbar = false;
            Label label = new Label();
            // The cast throws if message is not a string.
            label.Text = (string)message;
            label.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericMonospace, 10.2F, System.Drawing.FontStyle.Bold);
            System.Drawing.Graphics graph = notifyBox.CreateGraphics();
            label.Size = graph.MeasureString((string)message, label.Font).ToSize();
            label.Location = new System.Drawing.Point(0, 0);
            notifyBox.Controls.Add(label);
            notifyBox.Size = label.Size;
            notifyBox.StartPosition = FormStartPosition.Manual;
            notifyBox.DesktopLocation =
                new System.Drawing.Point(Screen.PrimaryScreen.Bounds.Width - notifyBox.Size.Width,
                    Screen.PrimaryScreen.Bounds.Height - WindowHelper.GetTaskbarHeight() - notifyBox.Size.Height);
            notifyBox.Show();
            // DoEvents lets the new form paint before Sleep blocks this thread; otherwise the box
            // could stay blank for the whole second.
            Application.DoEvents();
            System.Threading.Thread.Sleep(1000);
            notifyBox.Close();
        }
    }
    class WindowHelper
    {
        [System.Runtime.InteropServices.DllImport("user32.dll")]
        private static extern IntPtr FindWindowEx(IntPtr hwndParent, IntPtr hwndChildAfter, string lpszClass, string lpszWindow);
        [System.Runtime.InteropServices.DllImport("user32.dll")]
        private static extern bool GetWindowRect(IntPtr hWnd, out System.Drawing.Rectangle lpRect);

        public static int GetTaskbarHeight()
        {
            // the Shell_TrayWnd is the taskbar
            IntPtr hWnd = FindWindowEx(IntPtr.Zero, IntPtr.Zero, "Shell_TrayWnd", "");

            // With no taskbar window found, the height is 0 and the box sits on the screen's
            // bottom edge.
            if (hWnd == IntPtr.Zero)
                return 0;
            System.Drawing.Rectangle r;
            GetWindowRect(hWnd, out r);
            // GetWindowRect fills left, top, right and bottom into Rectangle's X, Y, Width and
            // Height fields, so Height holds the bottom edge and Height - Y is the real height; a
            // top of 1040 and a bottom of 1080 give 40.
            return r.Height - r.Y;
        }
    }
}
