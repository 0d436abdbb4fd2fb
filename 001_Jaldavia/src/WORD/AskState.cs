/*
 * Shows a word as one of a list of states. On each word change the label takes its text and its
 * back and fore colours from the matching model. FullName derives AskFullName from a prefix and
 * AskName through fullName.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Floware.PLC.Model;

namespace Jaldavia.WORD
{
    /// <summary>
    /// Shows the StateModel, text and colours, whose Value matches the word's value.
    /// </summary>
    [ToolboxItem(true)]
    public class AskState : Label
    {
        const string CAT_ASK = "ASK";

        [Category(CAT_ASK)]
        [Description("PLC tag name")]
        public string AskName { get; set; }

        [Category(CAT_ASK)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public List<StateModel> AskStateModels { get; } = new List<StateModel>();

        [Browsable(false)]
        public string AskFullName { get; internal set; }

        public AskState()
        {
            AutoSize = false;
            BorderStyle = BorderStyle.FixedSingle;
            TextAlign = ContentAlignment.MiddleCenter;
        }

        internal void FullName(string prefix) { AskFullName = this.fullName(prefix, AskName); }

        internal void AskWordChgd(WordBlock block)
        {
            // Matching is exact string equality, so "1" and "1.0" differ. With duplicate Values
            // the first model added wins, and a value that matches none leaves the last look in
            // place.
            StateModel model = AskStateModels.FirstOrDefault(x => x.Value == block.Value);
            if (model == null) return;
            Text = model.ValueDisplay;
            BackColor = model.BackColor;
            ForeColor = model.ForeColor;
        }
    }
}
