/*
 * Provides a panel whose AskName child controls such as AskBelt read as the group segment of their
 * tag names, plus an auto-sized caption label near its top-left corner.
 */
using System.ComponentModel;
using System.Drawing;
using Floware.LINQ;
using Floware.PLC.Model;

namespace Jaldavia.EXT {
    /// <summary>
    /// A control whose parent is this panel (AskBit, AskWord, AskBelt, ...) puts AskName as a
    /// segment in its tag names.
    /// </summary>
    [ToolboxItem(true),
     DefaultEvent("Click")]
    public class AskGroup : System.Windows.Forms.Panel {
        const string CAT_ASK = "ASK";
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label label1;

        public AskGroup() {
            InitializeComponent();
            // Set after InitializeComponent so a newly created group starts at 200x200.
            Size = new Size(200, 200);
        }

        /// <summary>
        /// AskBit,AskWord의 GroupName_xxx 자동 등록,관리
        /// </summary>
        [Category(CAT_ASK), Description("AskBit,AskWord의 GroupName_xxx 자동 등록,관리")]
        public string AskName { get; set; }

        [Category(CAT_ASK), DefaultValue("")]
        public string AskLabel {
            // No backing field: the caption is the label's own text, and the auto-sized label
            // grows with it.
            get { return label1.Text; }
            set { label1.Text = value; }
        }

        protected override void Dispose(bool disposing) {
            if(disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.label1 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(0, 1);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(0, 13);
            this.label1.TabIndex = 0;
            // 
            // AskGroup
            // 
            this.Controls.Add(this.label1);
            this.Name = "AskGroup";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
