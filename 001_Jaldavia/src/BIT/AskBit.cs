/*
 * A flat button mirrors a PLC bit as a lamp, shown either as a narrow side label or as the whole
 * background. Pressing it raises OnAskWriteBit with a tag name, a value and a fake flag. The owner
 * first calls FullNameLP and FullNameSW to build the full tag names from a prefix and the parent
 * AskGroup name. Bit changes then arrive through AskChgdBit, and tooltips through ToolTipSwitch
 * and ToolTipLamp. Mouse-down and mouse-up act as a pair that shares the pressed flag. For
 * LongClick, a pool thread animates the label while the button is held and writes only when the
 * hold completes. MouseLeave counts as a release.
 */
using Floware.Concurrent;
using Floware.GUI;
using Floware.LINQ;
using Floware.PLC.Model;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Media;
using System.Windows.Forms;

namespace Jaldavia.BIT
{
    [ToolboxItem(true)]
    public class AskBit : Button
    {
        const string CAT_ASK = "ASK";

        public enum BitType
        {
            Normal,
            Toggle,
            LongClick,
            Blink,
        }

        public enum LampType
        {
            None,
            Left, // 현재 Left, Fill만 지원
            Fill,
        }

        public enum SensorType { A, B };

        /// <summary>
        /// The arguments are the full write tag name, the value to write and AskFaked, in that
        /// order at every call site.
        /// </summary>
        public event Action<string, bool, bool> OnAskWriteBit;

        [Category(CAT_ASK)]
        [Description("Fake write bit 발생")]
        [DefaultValue(typeof(bool), "False")]
        public bool AskFaked { get; set; }

        [Category(CAT_ASK)]
        [Description("PLC 표시용 tag name")]
        public string AskNameLP { get; set; }

        [Category(CAT_ASK)]
        [Description("PLC write tag name")]
        [DefaultValue("")]
        public string AskNameSW { get; set; }

        LampType lampType = LampType.Left;
        [Category(CAT_ASK)]
        [DefaultValue(typeof(LampType), "Left")]
        public LampType AskLampType
        {
            get { return lampType; }
            set
            {
                lampType = value;
                // The side bar is shown only in Left mode. With Fill or None, label1 is hidden but
                // still holds the lamp color.
                label1.Visible = value == LampType.Left;
            }
        }

        Color LampColor
        {
            get { return label1.BackColor; }
            set
            {
                // In Fill mode the button background takes the color too. The getter always reads
                // label1.BackColor, so lamp state lives there even when the label is hidden.
                if (AskLampType == LampType.Fill)
                {
                    BackColor = value;
                }
                label1.BackColor = value;
            }
        }

        [Category(CAT_ASK)]
        public Color AskColorBitOn { get; set; }

        [Category(CAT_ASK)]
        public Color AskColorBitOff { get; set; }

        [Category(CAT_ASK)]
        [Description("센서타입 A(normal), B(reverse")]
        [DefaultValue(typeof(SensorType), "A")]
        public SensorType AskSensorType { get; set; }

        [Category(CAT_ASK)]
        [Editor(typeof(System.ComponentModel.Design.MultilineStringEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [DefaultValue("")]
        public string AskText
        {
            get { return Text; }
            set { Text = value; }
        }

        string resImgName = string.Empty;
        [Category(CAT_ASK)]
        [DefaultValue("")]
        public string AskImage
        {
            get { return resImgName; }
            set
            {
                resImgName = value;
                // When the name counts as empty, the current Image is left in place rather than
                // cleared.
                if (!value.empty())
                {
                    Image = LINQ.resourceBitmap(value);
                }
            }
        }

        [Category(CAT_ASK)]
        [DefaultValue(typeof(BitType), "Normal")]
        public BitType AskBitType { get; set; }

        [Category(CAT_ASK)]
        [Description("사용자 확인 옵션")]
        [DefaultValue(typeof(bool), "False")]
        public bool AskUserConfirm { get; set; }

        [Browsable(false)]
        public bool AskBitOn
        {
            // The on state is read back by comparing colors. If AskColorBitOn and AskColorBitOff
            // are equal, this reads true in either state.
            get { return LampColor == AskColorBitOn; }
            set { LampColor = value ? AskColorBitOn : AskColorBitOff; }
        }

        [Browsable(false)]
        [Description("AskPrefix_ + AskGroup_ + AskNameLP, DesignMode 사용불가, Runtime get 사용 가능")]
        public string AskFullNameLP { get; internal set; }

        [Browsable(false)]
        [Description("AskPrefix_ + AskGroup_ + AskNameSW, DesignMode 사용불가, Runtime get 사용 가능")]
        public string AskFullNameSW { get; internal set; }

        Point lblLoc = Point.Empty;

        public AskBit()
        {
            AskColorBitOn = Color.Lime;
            AskColorBitOff = Color.Transparent;
            AskSensorType = SensorType.A;

            InitializeComponent();

            DoubleBuffered = false;
        }

        private void AskBit_Resize(object sender, EventArgs e)
        {
            // A resize sets the label to the full height minus 10 and moves the label base to its
            // new bottom edge.
            label1.Size = new Size(10, Height - 10);
            // lblLoc is the label's bottom-left corner, which LongBtnChgLblHeight keeps fixed.
            // With a height of 50, the label becomes 40 tall at Y 5, so lblLoc.Y is 45.
            lblLoc = new Point(label1.Location.X, label1.Location.Y + label1.Height);
        }

        private bool SensorA { get { return AskSensorType == SensorType.A; } }

        internal void ToolTipClear() { toolTip1.RemoveAll(); }
        internal bool ToolTipActive { get { return toolTip1.Active; } set { toolTip1.Active = value; } }


        internal void ToolTipSwitch(BitBlock block)
        {
            string tip = toolTip1.GetToolTip(this);
            if (!tip.empty()) { tip += Environment.NewLine; }
            // Each call adds one line of display address and name, so several switch blocks stack
            // up in one tooltip until ToolTipClear runs. ToolTipLamp replaces the text instead.
            toolTip1.SetToolTip(this, "{0}{1} {2}".format(tip, block.DspAddr, block.Name));
        }

        internal void ToolTipLamp(BitBlock block)
        {
            toolTip1.SetToolTip(this, "{0} {1}".format(block.DspAddr, block.Name));
        }

        internal void AskChgdBit(BitBlock block)
        {
            // A B sensor inverts the bit, so a bit that is off lights the lamp.
            var isOn = SensorA ? block.IsBitOn : !block.IsBitOn; // 센서 유형 고려

            switch (AskBitType)
            {
                case BitType.Normal:
                case BitType.Toggle:
                case BitType.LongClick:
                    LampColor = isOn ? AskColorBitOn : AskColorBitOff;
                    break;
                // While the bit is on, the 500 ms timer flips the lamp color. Turning the bit off
                // stops the timer and forces the off color, because the last tick may have left
                // the lamp on.
                case BitType.Blink:
                    if (isOn)
                    {
                        timerBlink.Enabled = true;
                    }
                    else
                    {
                        timerBlink.Enabled = false;
                        LampColor = AskColorBitOff;
                    }
                    break;
                default:
                    break;
            }
        }

        internal void FullNameLP(string prefix)
        {
            string group = string.Empty;

            // The group is used only when this button has a lamp name and its parent is an
            // AskGroup with a name. For example, prefix "P", group "G" and name "X" give "P_G_X",
            // and with no prefix and no group the result is "X".
            if (Parent is EXT.AskGroup && !AskNameLP.empty() && !(Parent as EXT.AskGroup).AskName.empty())
            {
                group = (Parent as EXT.AskGroup).AskName;
            }

            // Prefix, Group
            AskFullNameLP = string.Empty;
            if (!prefix.empty())
            {
                AskFullNameLP += prefix + "_";
            }
            if (!group.empty())
            {
                AskFullNameLP += group + "_";
            }

            // add NameLP
            AskFullNameLP += AskNameLP;
        }

        internal void FullNameSW(string prefix)
        {
            string group = string.Empty;

            // Same building rule as FullNameLP, but it checks and appends the switch name.
            if (Parent is EXT.AskGroup && !AskNameSW.empty() && !(Parent as EXT.AskGroup).AskName.empty())
            {
                group = (Parent as EXT.AskGroup).AskName;
            }

            // Prefix, Group
            AskFullNameSW = string.Empty;
            if (!prefix.empty())
            {
                AskFullNameSW += prefix + "_";
            }
            if (!group.empty())
            {
                AskFullNameSW += group + "_";
            }

            // add NameSW
            AskFullNameSW += AskNameSW;
        }

        bool pressed = false;

        private void AskBit_MouseDown(object sender, MouseEventArgs e)
        {
            // Returning here leaves pressed false, so the matching mouse-up writes nothing.
            if (AskNameSW.empty(true) || OnAskWriteBit == null) return;

            if (AskUserConfirm)
            {
                // The button text is the message and the switch name is the caption. Declining
                // returns before pressed is set.
                if (MessageBox.Show(Text, AskNameSW, MessageBoxButtons.YesNo) != DialogResult.Yes) { return; }
            }

            pressed = true;

            switch (AskBitType)
            {
                case BitType.Normal:
                case BitType.Blink:
                    // On press, an A sensor writes true and a B sensor writes false.
                    // AskBit_MouseUp writes the opposite on release, giving a momentary pulse.
                    OnAskWriteBit(AskFullNameSW, SensorA, AskFaked);
                    break;
                case BitType.Toggle:
                    // Writes the opposite of the current lamp state, then inverts it again for a B
                    // sensor. For an A sensor with the lamp off, LampColor != AskColorBitOn is
                    // true, so it writes true.
                    OnAskWriteBit(AskFullNameSW, SensorA ? LampColor != AskColorBitOn : LampColor == AskColorBitOn, AskFaked);
                    break;
                case BitType.LongClick:
                    ThreadExt.pool(true, () =>
                    {
                        int height = label1.Height;
                        Color startColor = LampColor;
                        // The opposite lamp color is shown while the button is held, as a preview
                        // of the coming change.
                        Color holdColor = LampColor == AskColorBitOn ? AskColorBitOff : AskColorBitOn;
                        // A hold needs 20 waits of up to 100 ms each before the write fires.
                        int count = 20;
                        for (int i = 0; i < count; i++)
                        {
                            // A false result from Wait while pressed is still set is read as a
                            // timeout, meaning the button is still held; a release that came while
                            // this thread was not waiting cancels too. Each step grows the label,
                            // e.g. with height 40 step 5 gives 40/20*5 = 10 px.
                            if (!LockUtils.Wait(100, this) && pressed)
                            {
                                // At the last step (i = 19), the full label height and start color
                                // are restored, followed by a beep and the write. Earlier steps
                                // grow the label: with height 40, step 10 gives 20 px.
                                if (i >= count - 1)
                                {
                                    this.invoke(LongBtnBeepWrite, height, startColor);
                                }
                                else
                                {
                                    this.invoke(LongBtnChgLblHeight, (int)((double)height / count * i), holdColor);
                                }
                            }
                            else
                            {
                                // A release restores the label and ends the loop without writing.
                                this.invoke(LongBtnChgLblHeight, height, startColor);
                                break;
                            }
                        }

                        // With no lamp tag there is no feedback signal to repaint the lamp, so it
                        // is set here, through invoke on the control's thread.
                        if (OnlySwitch)
                        {
                            // This also runs after a cancelled hold. It sets the off color for an
                            // A sensor and the on color for a B sensor.
                            this.invoke(LongBtnChgLblHeight, height, SensorA ? AskColorBitOff : AskColorBitOn);
                        }
                    });
                    break;
                default:
                    break;
            }
        }

        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            // Recomputed at creation because designer-set sizes can differ from the default
            // layout.
            lblLoc = new Point(label1.Location.X, label1.Location.Y + label1.Height);
        }

        bool OnlySwitch { get { return AskNameLP.empty(true); } }

        void LongBtnBeepWrite(int h, Color curr)
        {
            LongBtnChgLblHeight(h, curr);
            SystemSounds.Beep.Play();

            Parent.Focus(); // to LostFocus so that write end with CheckBoxOption.NotifyOnLostFocus

            // The value comes from the color at the start of the hold. An A sensor with the lamp
            // off writes true, and a B sensor writes the opposite.
            OnAskWriteBit(AskFullNameSW, SensorA ? curr != AskColorBitOn : curr == AskColorBitOn, AskFaked);
        }

        void LongBtnChgLblHeight(int h, Color color)
        {
            // The bottom stays at lblLoc.Y while the top moves. With lblLoc.Y at 45 and h at 20,
            // the top sits at 25.
            LampColor = color;
            label1.Height = h;
            label1.Location = new Point(lblLoc.X, lblLoc.Y - h);
        }

        private void AskBit_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                if (pressed)
                {
                    if (AskBitType == BitType.LongClick)
                    {
                        // Wakes the LongClick thread waiting on this control so it sees the
                        // release and cancels.
                        LockUtils.NotifyAll(this);
                    }

                    switch (AskBitType)
                    {
                        case BitType.Normal:
                        case BitType.Blink:
                            // Release writes the opposite of the press value and ends the pulse.
                            // Toggle and LongClick write nothing here.
                            OnAskWriteBit(AskFullNameSW, !SensorA, AskFaked);
                            break;
                        default:
                            break;
                    }
                }
            }
            finally
            {
                // Cleared even if a handler throws, so a later leave or mouse-up does not write a
                // second time.
                pressed = false;
            }
        }

        private void AskBit_MouseLeave(object sender, EventArgs e)
        {
            // Leaving the control counts as a release. After a normal release pressed is already
            // false, so this writes nothing.
            AskBit_MouseUp(null, null);
        }

        private void timerBlink_Tick(object sender, EventArgs e)
        {
            // Each tick flips between the two colors. Any color other than AskColorBitOn turns
            // into the on color.
            LampColor = LampColor == AskColorBitOn ? AskColorBitOff : AskColorBitOn;
        }

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Timer timerBlink;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.label1 = new System.Windows.Forms.Label();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.timerBlink = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.White;
            this.label1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label1.Location = new System.Drawing.Point(5, 5);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(10, 40);
            this.label1.TabIndex = 1;
            // 
            // toolTip1
            // 
            this.toolTip1.AutoPopDelay = 5000;
            this.toolTip1.InitialDelay = 500;
            this.toolTip1.IsBalloon = true;
            this.toolTip1.ReshowDelay = 100;
            this.toolTip1.UseAnimation = false;
            this.toolTip1.UseFading = false;
            // 
            // timerBlink
            // 
            this.timerBlink.Interval = 500;
            this.timerBlink.Tick += new System.EventHandler(this.timerBlink_Tick);
            // 
            // AskBit
            // 
            this.Controls.Add(this.label1);
            this.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Size = new System.Drawing.Size(100, 50);
            this.UseVisualStyleBackColor = false;
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.AskBit_MouseDown);
            this.MouseLeave += new System.EventHandler(this.AskBit_MouseLeave);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.AskBit_MouseUp);
            this.Resize += new System.EventHandler(this.AskBit_Resize);
            this.ResumeLayout(false);
        }
    }

}
