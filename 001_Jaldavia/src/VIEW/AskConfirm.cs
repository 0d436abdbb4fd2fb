/*
 * A fixed-size dialog, centred on its parent, that shows a centred message above two buttons. Each
 * button closes the dialog with its own DialogResult: Enter presses OK and Esc presses Cancel.
 * Subclasses add their own controls to it.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Jaldavia.VIEW
{
    /// <summary>
    /// Asks a question; OK or Cancel answers it.
    /// </summary>
    public class AskConfirm : Form
    {
        readonly Label lblText = new Label { Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter };

        public AskConfirm()
        {
            var ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Right, Width = 100 };
            var cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Dock = DockStyle.Right, Width = 100 };
            var buttons = new Panel { Dock = DockStyle.Bottom, Height = 40, Padding = new Padding(5) };
            buttons.Controls.Add(ok);
            // Added last, Cancel docks first and takes the right edge, with OK to its left.
            buttons.Controls.Add(cancel);
            // The label is added first so that, docking last, it fills only the space the bottom
            // panel leaves.
            Controls.Add(lblText);
            Controls.Add(buttons);
            AcceptButton = ok;
            CancelButton = cancel;
            ClientSize = new Size(420, 160);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Confirm";
        }

        public string AskText { get { return lblText.Text; } set { lblText.Text = value; } }
    }
}
