// Stand-in for the video management host's SDK (VideoOS.Platform.Client): the page a plug-in adds
// to the client's options dialog.
using System.Windows.Forms;

namespace VideoOS.Platform.Client
{
    public class OptionsDialogUserControl : UserControl
    {
        public virtual void Init()
        {
        }

        public virtual void Close()
        {
        }
    }
}
