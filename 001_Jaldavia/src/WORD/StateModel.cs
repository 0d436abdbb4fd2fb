/*
 * Holds a value with its display text and colors; a new instance starts at "0", shown as "?", lime
 * on the system window-text color.
 */
using System.Drawing;

namespace Jaldavia.WORD
{

    public class StateModel
    {
        public StateModel()
        {
            this.BackColor = Color.Lime;
            this.ForeColor = SystemColors.WindowText;

            this.ValueDisplay = "?";
            this.Value = "0";
        }

        public string Value { get; set; }
        public string ValueDisplay { get; set; }
        public Color BackColor { get; set; }
        public Color ForeColor { get; set; }
        
    }
}
