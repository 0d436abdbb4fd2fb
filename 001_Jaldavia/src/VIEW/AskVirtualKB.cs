/*
 * Adds a text box to the confirm dialog, docked at the top and focused when the dialog opens;
 * AskValue reads and sets its text.
 */
using System.Windows.Forms;

namespace Jaldavia.VIEW
{
    /// <summary>
    /// Takes a text; OK accepts it.
    /// </summary>
    public class AskVirtualKB : AskConfirm
    {
        readonly TextBox tbValue = new TextBox { Dock = DockStyle.Top };

        public AskVirtualKB()
        {
            Controls.Add(tbValue);
            ActiveControl = tbValue;
            Text = "Input";
        }

        public string AskValue { get { return tbValue.Text; } set { tbValue.Text = value; } }
    }
}
