/*
 * A WinForms panel control that shows a crane's condition as three colored areas: two narrow side
 * labels, a bordered center panel, and a square flat button centered inside that panel. Four
 * boolean properties hold the state and seven color properties hold the palette. Each setter
 * stores its value and at once repaints only the area it affects, through one of three private
 * color methods. The center panel shows use and service state, the button shows full or empty, and
 * both labels show busy or idle. Clicks on the button or the center panel are raised as this
 * control's own Click event, and a resize handler keeps the button square.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Jaldavia.STK
{
    [Description("STK Crane"), ToolboxItem(true), DefaultEvent("Click")]
    public class AskCrane : Panel
    {
        /// <summary>
        /// A table with one row and three columns split 20/60/20 percent; the middle column holds
        /// the panel, which in turn holds the button.
        /// </summary>
        TableLayoutPanel tlp = new TableLayoutPanel();
        Panel panel = new Panel();
        Label lblLeft = new Label();
        Label lblRight = new Label();
        Button btnCenter = new Button();
        /// <summary>
        /// Created in InitializeComponent and disposed in Dispose.
        /// </summary>
        private IContainer components;
        private const string CAT_ASK = "ASK";
        private Color colorBusy;
        private Color colorIdle;
        private Color colorOutOfService;
        private Color colorInService;
        private Color colorNotUsed;
        private Color colorFull;
        private Color colorEmpty;
        /// <summary>
        /// The four state flags are read only by the three color methods; their constructor values
        /// match the DefaultValue attributes on the matching properties.
        /// </summary>
        private bool used;
        private bool inService;
        private bool occupied;
        private bool busy;
        public AskCrane()
        {
            // Creates the components container and sets the initial 80 by 40 size before the child
            // controls are set up.
            InitializeComponent();
            Controls.Add(tlp);
            tlp.Dock = DockStyle.Fill;
            BorderStyle = BorderStyle.FixedSingle;
            // The chained assignment clears padding and margin on both the table and this panel,
            // so the table fills the border with no gaps.
            tlp.Padding = tlp.Margin = Padding = Margin = Padding.Empty;
            tlp.ColumnCount = 3;
            tlp.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 20.0f));
            tlp.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 60.0f));
            tlp.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 20.0f));
            tlp.RowCount = 1;
            tlp.RowStyles.Add(new RowStyle(SizeType.Percent, 100.0f));

            tlp.Controls.Add(lblLeft, 0, 0);
            tlp.Controls.Add(panel, 1, 0);
            tlp.Controls.Add(lblRight, 2, 0);

            panel.Dock = DockStyle.Fill;
            panel.BorderStyle = BorderStyle.FixedSingle;
            panel.Margin = panel.Padding = Padding.Empty;
            // The button is not docked; its size and position are set only by AskCrane_Resize.
            panel.Controls.Add(btnCenter);

            lblLeft.BorderStyle = BorderStyle.FixedSingle;
            lblLeft.Dock = DockStyle.Fill;
            lblLeft.Text = string.Empty;
            lblLeft.Margin = lblLeft.Padding = Padding.Empty;

            lblRight.BorderStyle = BorderStyle.FixedSingle;
            lblRight.Dock = DockStyle.Fill;
            lblRight.Text = string.Empty;
            lblRight.Margin = lblRight.Padding = Padding.Empty;

            btnCenter.FlatStyle = FlatStyle.Flat;
            btnCenter.FlatAppearance.BorderColor = SystemColors.ControlDarkDark;
            btnCenter.Text = string.Empty;

            colorIdle = Color.LightGreen;
            colorBusy = Color.Yellow;
            colorFull = Color.SpringGreen;
            colorEmpty = Color.LightGray;
            colorOutOfService = Color.OrangeRed;
            colorInService = Color.WhiteSmoke;
            colorNotUsed = Color.DarkGray;

            busy = false;
            occupied = false;
            used = true;
            inService = true;
            // These three calls paint every area once, so the control starts out colored before
            // any property is set.
            SetColorState();
            SetColorStatus();
            SetColorBusy();
            Resize += AskCrane_Resize;
            // Forwarding to OnClick raises this control's Click event, its DefaultEvent, so
            // handlers attached to AskCrane also see clicks on these two child controls; the side
            // labels are not wired.
            btnCenter.Click += (sender, e) => OnClick(e);
            panel.Click += (sender, e) => OnClick(e);
            btnCenter.MouseLeave += (sender, e) => OnMouseLeave(e);
        }
        /// <summary>
        /// Sizes the button to 60 percent of the panel's shorter side and centers it. With a 46 by
        /// 38 panel: sideByWidth 27.6 and sideByHeight 22.8, so the side is 22, cx 23, cy 19 and
        /// the location is (12, 7), including the extra one-pixel upward shift of that branch.
        /// Equal sides take the else branch.
        /// </summary>
        private void AskCrane_Resize(object sender, System.EventArgs e)
        {
            double sideByWidth = panel.Width * 0.6;
            double sideByHeight = panel.Height * 0.6;
            int cx = panel.Width / 2;
            int cy = panel.Height / 2;
            if (sideByWidth > sideByHeight)
            {
                btnCenter.Width = btnCenter.Height = (int)sideByHeight;
                btnCenter.Location = new Point(cx - (int)(sideByHeight / 2), cy - (int)(sideByHeight / 2) - 1);
            }
            else
            {
                btnCenter.Width = btnCenter.Height = (int)sideByWidth;
                btnCenter.Location = new Point(cx - (int)(sideByWidth / 2), cy - (int)(sideByWidth / 2));
            }
        }
        /// <summary>
        /// Busy and idle both feed SetColorBusy, so changing either one repaints both side labels
        /// at once.
        /// </summary>
        [Category(CAT_ASK)]
        [DefaultValue(typeof(Color), "Yellow")]
        public Color AskColorBusy
        {
            get { return colorBusy; }
            set { colorBusy = value; SetColorBusy(); }
        }

        [Category(CAT_ASK)]
        [DefaultValue(typeof(Color), "LightGreen")]
        public Color AskColorIdle
        {
            get { return colorIdle; }
            set { colorIdle = value; SetColorBusy(); }
        }

        /// <summary>
        /// These three colors feed SetColorState, which paints the center panel.
        /// </summary>
        [Category(CAT_ASK)]
        [DefaultValue(typeof(Color), "OrangeRed")]
        public Color AskColorOutOfService
        {
            get { return colorOutOfService; }
            set { colorOutOfService = value; SetColorState(); }
        }

        [Category(CAT_ASK)]
        [DefaultValue(typeof(Color), "WhiteSmoke")]
        public Color AskColorInService
        {
            get { return colorInService; }
            set { colorInService = value; SetColorState(); }
        }
        [Category(CAT_ASK)]
        [DefaultValue(typeof(Color), "DarkGray")]
        public Color AskColorNotUsed
        {
            get { return colorNotUsed; }
            set { colorNotUsed = value; SetColorState(); }
        }

        /// <summary>
        /// Full and empty feed SetColorStatus, which paints the button.
        /// </summary>
        [Category(CAT_ASK)]
        [DefaultValue(typeof(Color), "SpringGreen")]
        public Color AskColorFull
        {
            get { return colorFull; }
            set { colorFull = value; SetColorStatus(); }
        }

        [Category(CAT_ASK)]
        [DefaultValue(typeof(Color), "LightGray")]
        public Color AskColorEmpty
        {
            get { return colorEmpty; }
            set { colorEmpty = value; SetColorStatus(); }
        }

        /// <summary>
        /// While false, the panel shows the not-used color whatever AskState holds; inService is
        /// kept and takes effect again once this returns to true.
        /// </summary>
        [Category(CAT_ASK)]
        [Description("사용 미사용")]
        [DefaultValue(typeof(bool), "True")]
        public bool AskUsed
        {
            get { return used; }
            set { used = value; SetColorState(); }
        }

        [Category(CAT_ASK)]
        [Description("InService(true) / OutOfService(false) 상태변경")]
        [DefaultValue(typeof(bool), "True")]
        public bool AskState
        {
            get { return inService; }
            set { inService = value; SetColorState(); }
        }

        [Category(CAT_ASK)]
        [Description("Full(true) / Empty(false) Status 상태변경")]
        [DefaultValue(typeof(bool), "False")]
        public bool AskOccupied
        {
            get { return occupied; }
            set { occupied = value; SetColorStatus(); }
        }

        [Category(CAT_ASK)]
        [Description("Busy(true) / Idle(false) 동작 상태표시")]
        [DefaultValue(typeof(bool), "False")]
        public bool AskBusy
        {
            get { return busy; }
            set { busy = value; SetColorBusy(); }
        }
        /// <summary>
        /// Use outranks service state: used and in service gives colorInService, used and out of
        /// service gives colorOutOfService, and unused always gives colorNotUsed.
        /// </summary>
        private void SetColorState()
        {
            if (used)
                panel.BackColor = inService ? colorInService : colorOutOfService;
            else
                panel.BackColor = colorNotUsed;
        }
        private void SetColorStatus()
        {
            btnCenter.BackColor = occupied ? colorFull : colorEmpty;
        }
        private void SetColorBusy()
        {
            lblLeft.BackColor = lblRight.BackColor = busy ? colorBusy : colorIdle;
        }
        /// <summary>
        /// The components container is disposed only on an explicit Dispose call, not from a
        /// finalizer; the base disposal runs in both cases.
        /// </summary>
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
            this.Size = new System.Drawing.Size(80, 40);
        }
    }
}
