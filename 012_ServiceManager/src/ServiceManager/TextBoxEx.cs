/*
 * A text box that discards every WM_SETFOCUS message before the base control can handle it.
 */
using System.Management;
using System.Windows.Forms;
using System.ServiceProcess;

namespace ServiceManager
{
    class TextBoxEx : TextBox
    {
        const int WM_SETFOCUS = 0x0007;
        protected override void WndProc(ref Message m)
        {
            // Filter WM_SETFOCUS messages.
            if (m.Msg != WM_SETFOCUS) base.WndProc(ref m);
        }
    }
}
