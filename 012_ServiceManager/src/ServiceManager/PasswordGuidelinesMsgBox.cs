/*
 * A modal dialog that lists, one per line, the guidelines a password breaks, with a single OK
 * button.
 */
using System.Drawing;
using System.Windows.Forms;

namespace ServiceManager
{
    /// <summary>
    /// Tells the user which password guidelines the password of a row breaks. The row's label is
    /// the caption.
    /// </summary>
    public class PasswordGuidelinesMsgBox : Form
    {
        public PasswordGuidelinesMsgBox(PaswordError passwordError, string label)
        {
            Text = label;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            MinimizeBox = false;
            MaximizeBox = false;
            ShowInTaskbar = false;
            AutoSize = true;
            // GrowAndShrink sizes the form to its controls, so a longer list makes it taller.
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            Padding = new Padding(12);

            Label messages = new Label
            {
                AutoSize = true,
                Location = new Point(12, 12),
                Text = string.Join("\r\n", passwordError.Messages())
            };
            Button ok = new Button
            {
                Text = "OK",
                DialogResult = DialogResult.OK,
                Location = new Point(12, messages.PreferredHeight + 24)
            };
            Controls.Add(messages);
            Controls.Add(ok);
            // Enter and Escape both close the dialog with the button's DialogResult of OK.
            AcceptButton = ok;
            CancelButton = ok;
        }
    }
}
