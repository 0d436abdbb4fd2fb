/*
 * Draws a port indicator as a panel framing one flat button. The panel's back colour shows auto or
 * manual access. The button's background image shows the port's direction and whether it feeds in
 * or out, and its own back colour carries a free state colour set through AskState. Each property
 * setter stores its value and redraws the part it affects, so changes show at once in the designer
 * and at run time. Clicks on the inner button are re-raised as the panel's Click, and resizing
 * keeps a margin of one tenth of the size around the button.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Jaldavia.EQP
{
    [Description("STK Port")]
    [ToolboxItem(true)]
    public class AskPort : Panel
    {
        /// <summary>
        /// Both_Ver and Both_Hor are drawn with fixed two-way images, and only DrawUsed handles
        /// them.
        /// </summary>
        public enum Direction { North, South, East, West, Both_Ver, Both_Hor }

        private const string CAT_ASK = "ASK";
        private bool accessMode;
        private Color colorAuto;
        private Color colorManual;
        private bool used;
        private IContainer components;

        /// <summary>
        /// Docked to fill the panel, so the panel's Padding is the coloured frame visible around
        /// it.
        /// </summary>
        private Button btnCenter = new Button();

        private Direction direction;
        private bool inputType;

        public AskPort()
        {
            InitializeComponent();
            direction = Direction.North;
            // A new port starts in use, as an input, in auto mode and facing North, which matches
            // the PortNorth image that LayoutInit sets.
            inputType = used = accessMode = true;
            colorAuto = Color.LightGreen;
            colorManual = Color.LightYellow;

            // InitializeComponent has already set the 60x60 size before LayoutInit attaches the
            // Resize handler, so the padding stays at LayoutInit's fixed 10 until the control is
            // next resized.
            LayoutInit();
            ColorAccessMode();
        }

        private void LayoutInit()
        {
            this.Controls.Add(btnCenter);
            this.Padding = new Padding(10);
            this.BorderStyle = BorderStyle.FixedSingle;

            btnCenter.AutoSize = false;
            btnCenter.Text = string.Empty;
            btnCenter.Dock = DockStyle.Fill;
            btnCenter.FlatStyle = FlatStyle.Flat;
            btnCenter.FlatAppearance.BorderColor = SystemColors.ControlDarkDark;

            btnCenter.BackgroundImage = Jaldavia.Properties.Resources.PortNorth;
            btnCenter.BackgroundImageLayout = ImageLayout.Stretch;
            btnCenter.BackColor = SystemColors.Control;

            this.Resize += new EventHandler(AskPort_Resize);
            // Forwards the button's click as the panel's own Click, so subscribers to the port's
            // Click also see clicks on the button.
            btnCenter.Click += new EventHandler((sender, e) => this.OnClick(e));
        }

        [Category(CAT_ASK), Description("Auto(true), manual(false)")
        , DefaultValue(typeof(bool), "True")]
        public bool AskAccessMode
        {
            get { return accessMode; }
            set
            {
                accessMode = value;
                ColorAccessMode();
            }
        }
        [Category(CAT_ASK), DefaultValue(typeof(Color), "LightGreen")]
        public Color AskColorAuto
        {
            get { return colorAuto; }
            set
            {
                colorAuto = value;
                ColorAccessMode();
            }
        }
        [Category(CAT_ASK), DefaultValue(typeof(Color), "LightYellow")]
        public Color AskColorManual
        {
            get { return colorManual; }
            set
            {
                colorManual = value;
                ColorAccessMode();
            }
        }
        [Category(CAT_ASK), Description("사용 미사용")
    , DefaultValue(typeof(bool), "True")]
        public bool AskUsed
        {
            get { return used; }
            set
            {
                used = value;
                DrawUsed();
            }
        }

        [Category(CAT_ASK), Description("Default 투입 방향")]
        public Direction AskDirection
        {
            get { return direction; }
            set
            {
                direction = value;
                DrawUsed();
            }
        }

        [Category(CAT_ASK), Description("투입(true) / 배출(false) 타입변경")]
        public bool AskInputType
        {
            get { return inputType; }
            set
            {
                inputType = value;
                DrawPortType();
            }
        }
        /// <summary>
        /// Not stored in a field: reads and writes the inner button's back colour directly,
        /// separately from the access-mode colour of the frame.
        /// </summary>
        [Category(CAT_ASK), Description("상태 변경  ")]
        public Color AskState
        {
            get { return btnCenter.BackColor; }
            set { btnCenter.BackColor = value; }
        }

        /// <summary>
        /// An input port shows its own direction and an output port shows the opposite; for
        /// example, North as output shows PortSouth and East as output shows PortWest. Both_Ver and
        /// Both_Hor match no case here, so the image stays as it was. An unused port shows
        /// PortNotUsed.
        /// </summary>
        private void DrawPortType()
        {
            if (AskUsed)
            {
                switch (AskDirection)
                {
                    case Direction.North:
                    case Direction.South:
                        if (AskInputType)
                        {
                            btnCenter.BackgroundImage = (direction == Direction.North) ?
                            Jaldavia.Properties.Resources.PortNorth : Jaldavia.Properties.Resources.PortSouth;
                        }
                        else
                        {
                            btnCenter.BackgroundImage = (direction == Direction.North) ? Jaldavia.Properties.Resources.PortSouth : Jaldavia.Properties.Resources.PortNorth;
                        }
                        break;
                    case Direction.East:
                    case Direction.West:
                        if (AskInputType)
                        {
                            btnCenter.BackgroundImage = (direction == Direction.East) ?
                            Jaldavia.Properties.Resources.PortEast : Jaldavia.Properties.Resources.PortWest;
                        }
                        else
                        {
                            btnCenter.BackgroundImage = (direction == Direction.East) ? Jaldavia.Properties.Resources.PortWest : Jaldavia.Properties.Resources.PortEast;
                        }
                        break;
                }
                ColorAccessMode();
            }
            else
            {
                btnCenter.BackgroundImage = Jaldavia.Properties.Resources.PortNotUsed;
            }
        }

        /// <summary>
        /// Uses the same mapping as DrawPortType, plus the fixed two-way images for Both_Ver and
        /// Both_Hor.
        /// </summary>
        private void DrawUsed()
        {
            if (AskUsed)
            {
                switch (AskDirection)
                {
                    case Direction.North:
                    case Direction.South:
                        if (AskInputType)
                        {
                            btnCenter.BackgroundImage = (direction == Direction.North) ?
                            Jaldavia.Properties.Resources.PortNorth : Jaldavia.Properties.Resources.PortSouth;
                        }
                        else
                        {
                            btnCenter.BackgroundImage = (direction == Direction.North) ? Jaldavia.Properties.Resources.PortSouth : Jaldavia.Properties.Resources.PortNorth;
                        }
                        break;
                    case Direction.East:
                    case Direction.West:
                        if (AskInputType)
                        {
                            btnCenter.BackgroundImage = (direction == Direction.East) ?
                            Jaldavia.Properties.Resources.PortEast : Jaldavia.Properties.Resources.PortWest;
                        }
                        else
                        {
                            btnCenter.BackgroundImage = (direction == Direction.East) ? Jaldavia.Properties.Resources.PortWest : Jaldavia.Properties.Resources.PortEast;
                        }
                        break;
                    case Direction.Both_Ver:
                        btnCenter.BackgroundImage = Jaldavia.Properties.Resources.PortSoNo;
                        break;
                    case Direction.Both_Hor:
                        btnCenter.BackgroundImage = Jaldavia.Properties.Resources.PortWeEs;
                        break;
                }
                ColorAccessMode();
            }
            else
            {
                // The frame colour is not refreshed in this branch and keeps the last access-mode
                // colour.
                btnCenter.BackgroundImage = Jaldavia.Properties.Resources.PortNotUsed;
            }
        }

        private void ColorAccessMode()
        {
            this.BackColor = accessMode ? colorAuto : colorManual;
        }

        private void AskPort_Resize(object sender, EventArgs e)
        {
            // Padding is 10% of each dimension, truncated. A 60x60 port gets 6 pixels on every
            // side. A 125x48 port gets 12 on the left and right and 4 on the top and bottom.
            int pl = (int)(Convert.ToDouble(this.Width) * 0.1);
            int pt = (int)(Convert.ToDouble(this.Height) * 0.1);
            this.Padding = new Padding(pl, pt, pl, pt);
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
            components = new Container();
            this.Size = new Size(60, 60);
        }
    }
}
