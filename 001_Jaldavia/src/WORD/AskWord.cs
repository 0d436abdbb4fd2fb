/*
 * A caption above a bordered value that shows a PLC word as text or, for Hex, as a hex number.
 * Clicking a writeable word that has a listener opens AskNumpad with the shown value. An accepted
 * number within AskNumpadMin to AskNumpadMax, or any number when no range is set, goes to
 * OnAskWriteWord together with AskFullName.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Floware.LINQ;
using Floware.PLC.Model;
using Jaldavia.VIEW;

namespace Jaldavia.WORD
{
    /// <summary>
    /// A PLC word shown under its caption. A writeable word, clicked, takes a number through
    /// AskNumpad and writes it.
    /// </summary>
    [ToolboxItem(true)]
    [DefaultEvent("Click")]
    public class AskWord : UserControl
    {
        const string CAT_ASK = "ASK";

        public enum AskType { Normal, Hex }

        /// <summary>
        /// The third argument is false from OnClick, the only place here that raises the event.
        /// </summary>
        public event Action<string, string, bool> OnAskWriteWord;

        [Category(CAT_ASK)]
        public string AskLabel { get { return lblCaption.Text; } set { lblCaption.Text = value; } }

        [Category(CAT_ASK)]
        [Description("PLC tag name")]
        public string AskName { get; set; }

        [Category(CAT_ASK)]
        public string AskValue { get { return lblValue.Text; } set { lblValue.Text = value; } }

        [Category(CAT_ASK)]
        [DefaultValue(typeof(bool), "False")]
        public bool AskWriteable { get; set; }

        [Category(CAT_ASK)]
        public double AskNumpadMin { get; set; }

        [Category(CAT_ASK)]
        public double AskNumpadMax { get; set; }

        [Category(CAT_ASK)]
        public string AskNumpadTitle { get; set; }

        [Category(CAT_ASK)]
        [DefaultValue(typeof(AskType), "Normal")]
        public AskType AskWordType { get; set; }

        [Browsable(false)]
        public string AskFullName { get; internal set; }

        public AskWord()
        {
            InitializeComponent();
            // The labels cover the whole control, so their clicks count as its own.
            lblCaption.Click += (sender, e) => OnClick(e);
            lblValue.Click += (sender, e) => OnClick(e);
        }

        internal void FullName(string prefix) { AskFullName = this.fullName(prefix, AskName); }

        /// <summary>
        /// X4 pads to at least four digits; a value above 0xFFFF or a negative one shows more, for
        /// example -1 as 0xFFFFFFFF.
        /// </summary>
        internal void AskWordChgd(WordBlock block)
        {
            // A hex word shows its number in hexadecimal, e.g. 4660 as 0x1234.
            AskValue = AskWordType == AskType.Hex ? "0x{0:X4}".format(block.Value.intOf()) : block.Value;
        }

        internal bool ToolTipActive { get { return toolTip1.Active; } set { toolTip1.Active = value; } }

        /// <summary>
        /// Both labels carry the tip, because together they cover the whole control.
        /// </summary>
        internal void ToolTipText(WordBlock block)
        {
            string tip = "{0} {1}".format(block.DspAddr, block.Name);
            toolTip1.SetToolTip(lblCaption, tip);
            toolTip1.SetToolTip(lblValue, tip);
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            // The base call comes first, so Click handlers still run on a read-only word or one
            // with no listener.
            if (!AskWriteable || OnAskWriteWord == null) return;

            // Without its own title, the numpad uses the caption.
            var numpad = new AskNumpad { AskOrgV = AskValue, AskTitle = AskNumpadTitle.empty() ? AskLabel : AskNumpadTitle };
            if (numpad.ShowDialog() != DialogResult.OK) return;
            // A minimum above the maximum also skips the check, so min 10 and max 5 let any value
            // through. With 0 and 100, a typed 150 is dropped without any message.
            double value = numpad.AskNewV.doubleOf();
            // Equal limits, as the designer leaves them, set no range.
            if (AskNumpadMin < AskNumpadMax && (value < AskNumpadMin || value > AskNumpadMax)) return;
            // The typed text, not the parsed number, is passed on.
            OnAskWriteWord(AskFullName, numpad.AskNewV, false);
        }

        private System.ComponentModel.IContainer components = null;
        private Label lblCaption;
        private Label lblValue;
        private ToolTip toolTip1;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// lblValue is added before lblCaption, so the Fill label docks after the Top one and takes
        /// the space below the 14-pixel caption.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lblCaption = new Label();
            this.lblValue = new Label();
            this.toolTip1 = new ToolTip(this.components);
            this.SuspendLayout();
            this.lblCaption.Dock = DockStyle.Top;
            this.lblCaption.Height = 14;
            this.lblCaption.Font = new System.Drawing.Font("Tahoma", 7F);
            this.lblValue.Dock = DockStyle.Fill;
            this.lblValue.BorderStyle = BorderStyle.FixedSingle;
            this.lblValue.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.Controls.Add(this.lblValue);
            this.Controls.Add(this.lblCaption);
            this.Name = "AskWord";
            this.Size = new System.Drawing.Size(87, 37);
            this.ResumeLayout(false);
        }
    }
}
