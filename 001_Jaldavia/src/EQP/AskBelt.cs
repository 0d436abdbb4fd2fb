/*
 * Displays a bordered strip whose docked label repeats an arrow glyph and carries a status
 * background color. Arrow count and direction set the label text, and direction also turns the
 * strip upright or flat by swapping width and height. The in-service and occupied flags, set
 * through properties or from a BitBlock, choose one of three colors. AskFullNameOccupied and
 * AskFullNameState stay null until FullNameOccupied and FullNameState run; those join a prefix,
 * the parent AskGroup's AskName and the bit name with underscores.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Jaldavia.EXT;
using Floware.LINQ;
using Floware.PLC.Model;

namespace Jaldavia.EQP {
    [ToolboxItem(true),
     DefaultEvent("Click")]
    public class AskBelt : UserControl {
        const string CAT_ASK = "ASK";
        const string EAST = "▶";
        const string WEST = "◀";
        const string NORTH = "▲";
        const string SOUTH = "▼";
        /// <summary>
        /// Together with inService this picks the label color, but it only matters while the belt
        /// is in service.
        /// </summary>
        bool occupied = false;
        private System.ComponentModel.IContainer components = null;
        private Label label1;
        /// <summary>
        /// Number of glyphs drawn; only zero or more is stored, and zero leaves the label text
        /// empty.
        /// </summary>
        int arrowCount = 1;
        bool inService = true;
        Color colorFull = Color.SpringGreen;
        Color colorEmpty = Color.Transparent;
        Color colorOutOfService = Color.OrangeRed;
        Direction direction = Direction.East;

        public AskBelt() {
            InitializeComponent();
            // The label fills the whole control, so clicks land on it; forwarding them raises this
            // control's Click, the default event.
            label1.Click += (sender, e) => { OnClick(e); };
        }

        [Category(CAT_ASK)]
        public int AskArrowCount {
            get { return arrowCount; }
            set {
                // A negative value is dropped without error and the previous count stays.
                if(value >= 0) {
                    arrowCount = value;
                    DspArrowCount();
                }
            }
        }

        /// <summary>
        /// Vertical directions put one arrow per line, horizontal ones a space apart: three arrows
        /// facing East give "▶ ▶ ▶", and facing South give three lines of "▼".
        /// </summary>
        private void DspArrowCount() {
            switch(AskDirection) {
                case Direction.North:
                    label1.Text = Joins(NORTH, Environment.NewLine);
                    break;
                case Direction.South:
                    label1.Text = Joins(SOUTH, Environment.NewLine);
                    break;
                case Direction.East:
                    label1.Text = Joins(EAST, " ");
                    break;
                case Direction.West:
                    label1.Text = Joins(WEST, " ");
                    break;
            }
        }

        string Joins(string dir, string sep = " ") {
            return string.Join(sep, Enumerable.Range(0, AskArrowCount)
                .Select(x => dir).ToArray());
        }

        /// <summary>
        /// tag name
        /// </summary>
        [Category(CAT_ASK), Description("Occupied tag name")]
        public string AskBitNameOccupied { get; set; }

        /// <summary>
        /// tag name
        /// </summary>
        [Category(CAT_ASK), Description("State tag name")]
        public string AskBitNameState { get; set; }

        /// <summary>
        /// InService(true)/OutOfService(false)
        /// 상태변경
        /// </summary>
        [Category(CAT_ASK), Description("InService(true) / OutOfService(false) 상태변경"),
         DefaultValue(typeof(bool), "True")]
        public bool AskState {
            get { return inService; }
            set {
                inService = value;
                // Every color-related setter repaints at once, so the shown color is consistent
                // whatever order the properties are assigned in.
                DspBackColor();
            }
        }

        /// <summary>
        /// Full(true)/Empty(false) Status
        /// 상태변경
        /// </summary>
        [Category(CAT_ASK), Description("Full(true) / Empty(false) Status 상태변경"),
         DefaultValue(typeof(bool), "False")]
        public bool AskOccupied {
            get { return occupied; }
            set {
                occupied = value;
                DspBackColor();
            }
        }

        [Category(CAT_ASK),
         DefaultValue(typeof(Color), "SpringGreen")]
        public Color AskColorFull {
            get { return colorFull; }
            set {
                colorFull = value;
                DspBackColor();
            }
        }

        private void DspBackColor() {
            // Out of service wins over occupancy: a stopped, occupied belt shows
            // AskColorOutOfService, not AskColorFull.
            if(!inService) {
                label1.BackColor = AskColorOutOfService;
                return;
            }
            label1.BackColor = occupied ? AskColorFull : AskColorEmpty;
        }

        [Category(CAT_ASK),
         DefaultValue(typeof(Color), "Transparent")]
        public Color AskColorEmpty {
            get { return colorEmpty; }
            set {
                colorEmpty = value;
                DspBackColor();
            }
        }

        [Category(CAT_ASK),
         DefaultValue(typeof(Color), "OrangeRed")]
        public Color AskColorOutOfService {
            get { return colorOutOfService; }
            set {
                colorOutOfService = value;
                DspBackColor();
            }
        }

        [Category(CAT_ASK),
         DefaultValue(typeof(Direction), "East"),
         Description("Default 투입 방향")]
        public Direction AskDirection {
            get { return direction; }
            set {
                direction = value;
                ChgArrowAndHeight();
            }
        }

        /// <summary>
        /// Redraws the arrows, then swaps the sides only when they disagree with the direction: a
        /// 130x20 East belt set to North becomes 20x130, setting North again leaves it, and a
        /// square control is not swapped.
        /// </summary>
        private void ChgArrowAndHeight() {
            DspArrowCount();
            switch(AskDirection) {
                case Direction.North:
                case Direction.South:
                    if(Width > Height) SwapLength();
                    break;
                case Direction.East:
                case Direction.West:
                    if(Height > Width) SwapLength();
                    break;
            }
        }

        /// <summary>
        /// Both sides are read before either is written, so each assignment uses the pre-swap size.
        /// </summary>
        private void SwapLength() {
            var w = Width;
            var h = Height;
            Height = w;
            Width = h;
        }

        internal void FullNameOccupied(string prefix) {
            var group = string.Empty;
            // The group segment is added only when the parent is an AskGroup and neither the bit
            // name nor the group's AskName counts as empty.
            if(Parent is AskGroup) {
                if(!AskBitNameOccupied.empty() && !(Parent as AskGroup).AskName.empty())
                    group = (Parent as AskGroup).AskName;
            }

            // Reset first so a repeated call rebuilds the name instead of appending; with no empty
            // part, prefix "L1", group "G2" and bit name "OCC" give "L1_G2_OCC".
            AskFullNameOccupied = string.Empty;
            if(!prefix.empty())
                AskFullNameOccupied += prefix + "_";
            if(!group.empty())
                AskFullNameOccupied += group + "_";
            AskFullNameOccupied += AskBitNameOccupied;
        }

        /// <summary>
        /// Same assembly as FullNameOccupied, built from AskBitNameState into AskFullNameState.
        /// </summary>
        internal void FullNameState(string prefix) {
            var group = string.Empty;
            if(Parent is AskGroup) {
                if(!AskBitNameState.empty() && !(Parent as AskGroup).AskName.empty())
                    group = (Parent as AskGroup).AskName;
            }

            AskFullNameState = string.Empty;
            if(!prefix.empty())
                AskFullNameState += prefix + "_";
            if(!group.empty())
                AskFullNameState += group + "_";
            AskFullNameState += AskBitNameState;
        }

        internal string AskFullNameOccupied { get; set; } = null;

        internal string AskFullNameState { get; set; } = null;

        /// <summary>
        /// Goes through the AskOccupied property rather than the field, so the color repaints with
        /// the new bit.
        /// </summary>
        internal void ChgOccupied(BitBlock block) {
            AskOccupied = block.IsBitOn;
        }

        internal void ChgState(BitBlock block) {
            AskState = block.IsBitOn;
        }

        protected override void Dispose(bool disposing) {
            if(disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// The label starts as one "▶" in a 130x20 box, matching the field defaults of one arrow
        /// facing East, because the constructor does not run the property setters.
        /// </summary>
        private void InitializeComponent() {
            this.label1 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label1.Location = new System.Drawing.Point(0, 0);
            this.label1.Margin = new System.Windows.Forms.Padding(0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(130, 20);
            this.label1.TabIndex = 0;
            this.label1.Text = "▶";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // AskBelt
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.label1);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "AskBelt";
            this.Size = new System.Drawing.Size(130, 20);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// North and South lay arrows vertically and want a tall control; East and West lay them
        /// horizontally and want a wide one.
        /// </summary>
        public enum Direction {
            North = 0,
            South = 1,
            East = 2,
            West = 3,
        }
    }
}
