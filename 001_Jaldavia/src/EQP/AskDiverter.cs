/*
 * Shows whether a diverter is in or out of service through its back colour, and builds the full
 * tag name it is tracked under. The AskState setter and both colour setters call DspBackColor, so
 * after any of them changes, the colour matches the current values. AskFullNameState is assigned
 * only by FullNameState, so that method must run before the name is read. ChgState maps a bit
 * block's on or off state onto AskState.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Floware.LINQ;
using Jaldavia.EXT;
using Floware;
using Floware.GUI;
using Floware.PLC.Model;
using Floware.PLC;

namespace Jaldavia.EQP
{
    [DefaultEvent("Click")]
    [Designer(typeof(System.Windows.Forms.Design.ParentControlDesigner))]
    [ToolboxItem(true)]
    public class AskDiverter : UserControl
    {
        private const string CAT_ASK = "ASK";
        private IContainer components;

        public AskDiverter()
        {
            InitializeComponent();
        }
        [Category(CAT_ASK), Description("State tag name")]
        public string AskBitNameState { get; set; }

        private bool inService = true;
        [Category(CAT_ASK), Description("InService(true) / OutOfService(false) 상태변경")
       , DefaultValue(typeof(bool), "True")]
        public bool AskState
        {
            get { return inService; }
            set
            {
                inService = value;
                DspBackColor();
            }
        }
        /// <summary>
        /// Uses the in-service colour when inService is true and the out-of-service colour
        /// otherwise.
        /// </summary>
        private void DspBackColor()
        {
            this.BackColor = inService ? this.AskColorInService : this.AskColorOutOfService;
        }
        private Color colorInService = Color.Transparent;
        [Category(CAT_ASK), DefaultValue(typeof(Color), "Transparent")]
        public Color AskColorInService
        {
            get { return colorInService; }
            set
            {
                colorInService = value;
                DspBackColor();
            }
        }
        private Color colorOutOfService = Color.OrangeRed;
        [Category(CAT_ASK), DefaultValue(typeof(Color), "OrangeRed")]
        public Color AskColorOutOfService
        {
            get { return colorOutOfService; }
            set
            {
                colorOutOfService = value;
                DspBackColor();
            }
        }

        /// <summary>
        /// Joins the prefix, the parent AskGroup's AskName and AskBitNameState with underscores,
        /// skipping empty parts. The group part is used only when the parent is an AskGroup and
        /// both names are non-empty. Example: prefix "L1", group "G2" and bit "DIV01" give
        /// "L1_G2_DIV01", and with no prefix the result is "G2_DIV01".
        /// </summary>
        internal void FullNameState(string prefix)
        {
            string grpName = string.Empty;
            if (this.Parent is AskGroup && !AskBitNameState.empty() && !(this.Parent as AskGroup).AskName.empty())
            {
                grpName = (this.Parent as AskGroup).AskName;
            }

            // Reset first so that a repeated call does not append to an earlier result.
            this.AskFullNameState = string.Empty;
            if (!prefix.empty())
            {
                this.AskFullNameState += prefix + "_";
            }
            if (!grpName.empty())
            {
                this.AskFullNameState += grpName + "_";
            }
            this.AskFullNameState += this.AskBitNameState;
        }
        internal string AskFullNameState { get; set; }

        /// <summary>
        /// Bit on means in service, and the setter repaints at once.
        /// </summary>
        internal void ChgState(BitBlock block)
        {
            this.AskState = block.IsBitOn;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleMode = AutoScaleMode.None;
            this.BorderStyle = BorderStyle.FixedSingle;
            this.Name = "AskDiverter";
            this.Size = new Size(40, 40);
            this.ResumeLayout(false);
        }
    }
}
