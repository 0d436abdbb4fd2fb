/*
 * A WinForms shell form built on AskForm, with a top strip of five AskState indicators and a
 * clock, a body panel filling the middle, and a bottom row of navigation buttons plus Login and
 * Exit. The constructor builds the controls and routes Exit through a confirmation dialog. OnLoad
 * matches the separator labels to button visibility, passes the bottom and body panels to the base
 * class, and marks the first button as selected. A one-second timer refreshes the clock at run
 * time. In the designer, setting one property fills default state lists into empty indicators.
 */
using System;
using System.ComponentModel.Design;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Threading;
using Floware;
using Floware.LINQ;
using Jaldavia.WORD;


namespace Jaldavia.FORM
{
    public class AskFormBoot : AskForm
    {
        #region ========== property ==========

        /// <summary>
        /// The getter always returns false and the setter ignores the value. Any assignment just
        /// calls FillDefState, which does work only in design mode.
        /// </summary>
        [System.ComponentModel.Category(CAT_ASK)]
        public bool AskMakeDefaultStates
        {
            get { return false; }
            set
            {
                FillDefState();
            }
        }

        #endregion


        public AskFormBoot()
        {
            InitializeComponent();
            // Exit is wired here rather than in InitializeComponent, so every click asks for
            // confirmation before closing.
            AskBottomBExit.Click += (sender, e) => CloseConfirm();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // Goes through i = 2..8. Each lblLeftN separator takes the visibility of AskBottomBN.
            // AskBottomB7 is designed hidden, so lblLeft7 is hidden too. The lookup is by control
            // name, so renaming a button or label here breaks this loop.
            for (int i = 2; i < 9; i++)
            {
                panelBottom.Controls["lblLeft" + i].Visible = panelBottom.Controls["AskBottomB" + i].Visible;
            }

            base.AskAddChild(panelBottom, pnlBody);

            // The button labelled "Main" starts with the selected background before the base class
            // links button colours.
            AskBottomB1.BackColor = AskSeltdBtnBackColor;
            base.EventLinkSeltdBtnBgColorAndShow(panelBottom);
        }

        /// <summary>
        /// In the designer, each of the five indicators gets a name and a fixed value/label/colour
        /// list, but only if its AskStateModels is empty. Indicators that already have models stay
        /// as they are, so running it again adds no duplicates.
        /// </summary>
        private void FillDefState()
        {
            if (!this.DesignMode)
                return;

            Ztring msg = 100;

            if(askTopHsms.AskStateModels.empty())
            {
                askTopHsms.AskName = "HSMS";
                askTopHsms.AskStateModels.Add(new StateModel() { ValueDisplay = "COMM", BackColor = Color.Lime, Value = "1" });
                askTopHsms.AskStateModels.Add(new StateModel() { ValueDisplay = "NOT_COMM", BackColor = Color.LightGray, Value = "0" });
                msg.Add("HSMS,");
            }

            if(askTopPlc.AskStateModels.empty())
            {
                askTopPlc.AskName = "PLC";
                askTopPlc.AskStateModels.Add(new StateModel() { ValueDisplay = "COMM", BackColor = Color.Lime, Value = "1" });
                askTopPlc.AskStateModels.Add(new StateModel() { ValueDisplay = "NOT_COMM", BackColor = Color.LightGray, Value = "0" });
                msg.Add("PLC,");
            }
            if(askTopEqst.AskStateModels.empty())
            {
                askTopEqst.AskName = "EQST";
                askTopEqst.AskStateModels.Add(new StateModel() { ValueDisplay = "NORMAL", BackColor = Color.Lime, Value = "1" });
                askTopEqst.AskStateModels.Add(new StateModel() { ValueDisplay = "FAULT", BackColor = Color.Red, Value = "2" });
                askTopEqst.AskStateModels.Add(new StateModel() { ValueDisplay = "PM", BackColor = Color.LightGray, Value = "3" });
                msg.Add("EQST,");
            }
            if (askTopProc.AskStateModels.empty())
            {
                askTopProc.AskName = "PROC";
                askTopProc.AskStateModels.Add(new StateModel() { ValueDisplay = "INIT", BackColor = Color.White, Value = "1" });
                askTopProc.AskStateModels.Add(new StateModel() { ValueDisplay = "IDLE", BackColor = Color.Yellow, Value = "2" });
                askTopProc.AskStateModels.Add(new StateModel() { ValueDisplay = "SETUP", BackColor = Color.White, Value = "3" });
                askTopProc.AskStateModels.Add(new StateModel() { ValueDisplay = "READY", BackColor = Color.White, Value = "4" });
                askTopProc.AskStateModels.Add(new StateModel() { ValueDisplay = "EXECUTE", BackColor = Color.Lime, Value = "5" });
                askTopProc.AskStateModels.Add(new StateModel() { ValueDisplay = "PAUSE", BackColor = Color.White, Value = "6" });
                askTopProc.AskStateModels.Add(new StateModel() { ValueDisplay = "DOWN", BackColor = Color.Red, Value = "7" });
                msg.Add("PROC,");
            }
            if (askTopCtrl.AskStateModels.empty())
            {
                askTopCtrl.AskName = "CONTROL";
                // The CONTROL values run 5, 4, 3, 1. No model uses "2", so each entry is tied to
                // its explicit Value, not to its position.
                askTopCtrl.AskStateModels.Add(new StateModel() { ValueDisplay = "REMOTE", BackColor = Color.Lime, Value = "5" });
                askTopCtrl.AskStateModels.Add(new StateModel() { ValueDisplay = "LOCAL", BackColor = Color.Yellow, Value = "4" });
                askTopCtrl.AskStateModels.Add(new StateModel() { ValueDisplay = "OFFLINE", BackColor = Color.LightGray, Value = "3" });
                askTopCtrl.AskStateModels.Add(new StateModel() { ValueDisplay = "EQ OFFLINE", BackColor = Color.LightGray, Value = "1" });
                msg.Add("CONTROL");
            }

            // The message box appears only if msg has a positive Length after the appends for the
            // filled indicators.
            if(msg.Length > 0)
            {
                msg.Add(" made");
                MessageBox.Show((string)msg); 
            }    
        }

        /// <summary>
        /// Runs every 1000 ms because InitializeComponent enables tmrDt. The text shows two-digit
        /// month and day and 24-hour time, with no year. In the designer the label keeps "??".
        /// </summary>
        private void tmrDt_Tick(object sender, EventArgs e)
        {
            if (!this.DesignMode)
            {
                lblTime.Text = DateTime.Now.ToString("MM-dd HH:mm:ss");
            }
        }

        /// <summary>
        /// The form closes only when OK is chosen. Cancel, or dismissing the dialog, leaves it
        /// open.
        /// </summary>
        protected void CloseConfirm()
        {
            if(MessageBox.Show("Exit?", "Close", MessageBoxButtons.OKCancel) == DialogResult.OK)
            {
                this.Close();
            }
        }

        #region ========== Designer ==========

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The components container owns tmrDt, so disposing it also disposes the timer.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Docking follows the order of Controls.Add: the control added last docks first. pnlTop
        /// (75) docks at the top, then lblTopSplit (1), then panelBottom (75) and lblBottomSplit
        /// (1) at the bottom. pnlBody fills the rest: 576 − 75 − 1 − 75 − 1 = 424. The same rule
        /// puts the bottom buttons in order B1..B8 from the left, and Login and Exit on the right.
        /// Reordering the Add calls changes the layout.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tmrDt = new System.Windows.Forms.Timer(this.components);
            this.pnlBody = new System.Windows.Forms.Panel();
            this.lblBottomSplit = new System.Windows.Forms.Label();
            this.panelBottom = new System.Windows.Forms.Panel();
            this.AskBottomB8 = new Jaldavia.EXT.AskShowButton();
            this.lblLeft8 = new System.Windows.Forms.Label();
            this.AskBottomB7 = new Jaldavia.EXT.AskShowButton();
            this.lblLeft7 = new System.Windows.Forms.Label();
            this.AskBottomB6 = new Jaldavia.EXT.AskShowButton();
            this.lblLeft6 = new System.Windows.Forms.Label();
            this.AskBottomB5 = new Jaldavia.EXT.AskShowButton();
            this.lblLeft5 = new System.Windows.Forms.Label();
            this.AskBottomB4 = new Jaldavia.EXT.AskShowButton();
            this.lblLeft4 = new System.Windows.Forms.Label();
            this.AskBottomB3 = new Jaldavia.EXT.AskShowButton();
            this.lblLeft3 = new System.Windows.Forms.Label();
            this.AskBottomB2 = new Jaldavia.EXT.AskShowButton();
            this.lblLeft2 = new System.Windows.Forms.Label();
            this.AskBottomBLogin = new System.Windows.Forms.Button();
            this.label16 = new System.Windows.Forms.Label();
            this.AskBottomBExit = new System.Windows.Forms.Button();
            this.AskBottomB1 = new Jaldavia.EXT.AskShowButton();
            this.lblTopSplit = new System.Windows.Forms.Label();
            this.pnlTop = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.lblTopStateTitle10 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblTopStateTitle9 = new System.Windows.Forms.Label();
            this.panelState7 = new System.Windows.Forms.Panel();
            this.lblTopStateTitle7 = new System.Windows.Forms.Label();
            this.panelState8 = new System.Windows.Forms.Panel();
            this.lblTime = new System.Windows.Forms.Label();
            this.lblTopStateTitle8 = new System.Windows.Forms.Label();
            this.panelState6 = new System.Windows.Forms.Panel();
            this.lblTopStateTitle6 = new System.Windows.Forms.Label();
            this.pnlStCtrl = new System.Windows.Forms.Panel();
            this.askTopCtrl = new Jaldavia.WORD.AskState();
            this.lblTopStateTitle5 = new System.Windows.Forms.Label();
            this.pnlStProc = new System.Windows.Forms.Panel();
            this.askTopProc = new Jaldavia.WORD.AskState();
            this.lblTopStateTitle4 = new System.Windows.Forms.Label();
            this.pnlStEqst = new System.Windows.Forms.Panel();
            this.askTopEqst = new Jaldavia.WORD.AskState();
            this.lblTopStateTitle3 = new System.Windows.Forms.Label();
            this.pnlStPlc = new System.Windows.Forms.Panel();
            this.askTopPlc = new Jaldavia.WORD.AskState();
            this.lblTopStateTitle2 = new System.Windows.Forms.Label();
            this.pnlStHsms = new System.Windows.Forms.Panel();
            this.askTopHsms = new Jaldavia.WORD.AskState();
            this.lblTopStateTitle1 = new System.Windows.Forms.Label();
            this.pbLogoBox = new System.Windows.Forms.PictureBox();
            this.panelBottom.SuspendLayout();
            this.pnlTop.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panelState7.SuspendLayout();
            this.panelState8.SuspendLayout();
            this.panelState6.SuspendLayout();
            this.pnlStCtrl.SuspendLayout();
            this.pnlStProc.SuspendLayout();
            this.pnlStEqst.SuspendLayout();
            this.pnlStPlc.SuspendLayout();
            this.pnlStHsms.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbLogoBox)).BeginInit();
            this.SuspendLayout();
            // 
            // tmrDt
            // 
            this.tmrDt.Enabled = true;
            this.tmrDt.Interval = 1000;
            this.tmrDt.Tick += new System.EventHandler(this.tmrDt_Tick);
            // 
            // pnlBody
            // 
            this.pnlBody.BackColor = System.Drawing.Color.Transparent;
            this.pnlBody.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlBody.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlBody.Location = new System.Drawing.Point(0, 76);
            this.pnlBody.Name = "pnlBody";
            this.pnlBody.Size = new System.Drawing.Size(1005, 424);
            this.pnlBody.TabIndex = 137;
            // 
            // lblBottomSplit
            // 
            this.lblBottomSplit.BackColor = System.Drawing.Color.Transparent;
            this.lblBottomSplit.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lblBottomSplit.ForeColor = System.Drawing.Color.Yellow;
            this.lblBottomSplit.Location = new System.Drawing.Point(0, 500);
            this.lblBottomSplit.Name = "lblBottomSplit";
            this.lblBottomSplit.Size = new System.Drawing.Size(1005, 1);
            this.lblBottomSplit.TabIndex = 134;
            this.lblBottomSplit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panelBottom
            // 
            this.panelBottom.BackColor = System.Drawing.Color.White;
            this.panelBottom.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panelBottom.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelBottom.Controls.Add(this.AskBottomB8);
            this.panelBottom.Controls.Add(this.lblLeft8);
            this.panelBottom.Controls.Add(this.AskBottomB7);
            this.panelBottom.Controls.Add(this.lblLeft7);
            this.panelBottom.Controls.Add(this.AskBottomB6);
            this.panelBottom.Controls.Add(this.lblLeft6);
            this.panelBottom.Controls.Add(this.AskBottomB5);
            this.panelBottom.Controls.Add(this.lblLeft5);
            this.panelBottom.Controls.Add(this.AskBottomB4);
            this.panelBottom.Controls.Add(this.lblLeft4);
            this.panelBottom.Controls.Add(this.AskBottomB3);
            this.panelBottom.Controls.Add(this.lblLeft3);
            this.panelBottom.Controls.Add(this.AskBottomB2);
            this.panelBottom.Controls.Add(this.lblLeft2);
            this.panelBottom.Controls.Add(this.AskBottomBLogin);
            this.panelBottom.Controls.Add(this.label16);
            this.panelBottom.Controls.Add(this.AskBottomBExit);
            this.panelBottom.Controls.Add(this.AskBottomB1);
            this.panelBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelBottom.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.panelBottom.Location = new System.Drawing.Point(0, 501);
            this.panelBottom.Name = "panelBottom";
            this.panelBottom.Size = new System.Drawing.Size(1005, 75);
            this.panelBottom.TabIndex = 133;
            // 
            // AskBottomB8
            // 
            this.AskBottomB8.AccessibleDescription = "0";
            this.AskBottomB8.AskFormID = null;
            this.AskBottomB8.BackColor = System.Drawing.Color.Transparent;
            this.AskBottomB8.Cursor = System.Windows.Forms.Cursors.Hand;
            this.AskBottomB8.Dock = System.Windows.Forms.DockStyle.Left;
            this.AskBottomB8.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.AskBottomB8.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.AskBottomB8.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.AskBottomB8.ForeColor = System.Drawing.Color.Black;
            this.AskBottomB8.Image = global::Jaldavia.Properties.Resources.Save;
            this.AskBottomB8.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.AskBottomB8.Location = new System.Drawing.Point(861, 0);
            this.AskBottomB8.Name = "AskBottomB8";
            this.AskBottomB8.Size = new System.Drawing.Size(120, 73);
            this.AskBottomB8.TabIndex = 7;
            this.AskBottomB8.Text = "System";
            this.AskBottomB8.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.AskBottomB8.UseVisualStyleBackColor = false;
            // 
            // lblLeft8
            // 
            this.lblLeft8.BackColor = System.Drawing.Color.Transparent;
            this.lblLeft8.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblLeft8.Location = new System.Drawing.Point(858, 0);
            this.lblLeft8.Name = "lblLeft8";
            this.lblLeft8.Size = new System.Drawing.Size(3, 73);
            this.lblLeft8.TabIndex = 116;
            // 
            // AskBottomB7
            // 
            this.AskBottomB7.AccessibleDescription = "0";
            this.AskBottomB7.AskFormID = null;
            this.AskBottomB7.BackColor = System.Drawing.Color.Transparent;
            this.AskBottomB7.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.AskBottomB7.Cursor = System.Windows.Forms.Cursors.Hand;
            this.AskBottomB7.Dock = System.Windows.Forms.DockStyle.Left;
            this.AskBottomB7.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.AskBottomB7.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.AskBottomB7.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.AskBottomB7.ForeColor = System.Drawing.Color.Black;
            this.AskBottomB7.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.AskBottomB7.Location = new System.Drawing.Point(738, 0);
            this.AskBottomB7.Name = "AskBottomB7";
            this.AskBottomB7.Size = new System.Drawing.Size(120, 73);
            this.AskBottomB7.TabIndex = 6;
            this.AskBottomB7.Text = "TEXT";
            this.AskBottomB7.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.AskBottomB7.UseVisualStyleBackColor = false;
            this.AskBottomB7.Visible = false;
            // 
            // lblLeft7
            // 
            this.lblLeft7.BackColor = System.Drawing.Color.Transparent;
            this.lblLeft7.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblLeft7.Location = new System.Drawing.Point(735, 0);
            this.lblLeft7.Name = "lblLeft7";
            this.lblLeft7.Size = new System.Drawing.Size(3, 73);
            this.lblLeft7.TabIndex = 114;
            // 
            // AskBottomB6
            // 
            this.AskBottomB6.AccessibleDescription = "0";
            this.AskBottomB6.AskFormID = null;
            this.AskBottomB6.BackColor = System.Drawing.Color.Transparent;
            this.AskBottomB6.Cursor = System.Windows.Forms.Cursors.Hand;
            this.AskBottomB6.Dock = System.Windows.Forms.DockStyle.Left;
            this.AskBottomB6.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.AskBottomB6.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.AskBottomB6.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.AskBottomB6.ForeColor = System.Drawing.Color.Black;
            this.AskBottomB6.Image = global::Jaldavia.Properties.Resources.Chart;
            this.AskBottomB6.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.AskBottomB6.Location = new System.Drawing.Point(615, 0);
            this.AskBottomB6.Name = "AskBottomB6";
            this.AskBottomB6.Size = new System.Drawing.Size(120, 73);
            this.AskBottomB6.TabIndex = 5;
            this.AskBottomB6.Text = "Chart";
            this.AskBottomB6.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.AskBottomB6.UseVisualStyleBackColor = false;
            // 
            // lblLeft6
            // 
            this.lblLeft6.BackColor = System.Drawing.Color.Transparent;
            this.lblLeft6.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblLeft6.Location = new System.Drawing.Point(612, 0);
            this.lblLeft6.Name = "lblLeft6";
            this.lblLeft6.Size = new System.Drawing.Size(3, 73);
            this.lblLeft6.TabIndex = 112;
            // 
            // AskBottomB5
            // 
            this.AskBottomB5.AccessibleDescription = "0";
            this.AskBottomB5.AskFormID = null;
            this.AskBottomB5.BackColor = System.Drawing.Color.Transparent;
            this.AskBottomB5.Cursor = System.Windows.Forms.Cursors.Hand;
            this.AskBottomB5.Dock = System.Windows.Forms.DockStyle.Left;
            this.AskBottomB5.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.AskBottomB5.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.AskBottomB5.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.AskBottomB5.ForeColor = System.Drawing.Color.Black;
            this.AskBottomB5.Image = global::Jaldavia.Properties.Resources.History;
            this.AskBottomB5.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.AskBottomB5.Location = new System.Drawing.Point(492, 0);
            this.AskBottomB5.Name = "AskBottomB5";
            this.AskBottomB5.Size = new System.Drawing.Size(120, 73);
            this.AskBottomB5.TabIndex = 4;
            this.AskBottomB5.Text = "History";
            this.AskBottomB5.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.AskBottomB5.UseVisualStyleBackColor = false;
            // 
            // lblLeft5
            // 
            this.lblLeft5.BackColor = System.Drawing.Color.Transparent;
            this.lblLeft5.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblLeft5.Location = new System.Drawing.Point(489, 0);
            this.lblLeft5.Name = "lblLeft5";
            this.lblLeft5.Size = new System.Drawing.Size(3, 73);
            this.lblLeft5.TabIndex = 110;
            // 
            // AskBottomB4
            // 
            this.AskBottomB4.AskFormID = null;
            this.AskBottomB4.BackColor = System.Drawing.Color.Transparent;
            this.AskBottomB4.Cursor = System.Windows.Forms.Cursors.Hand;
            this.AskBottomB4.Dock = System.Windows.Forms.DockStyle.Left;
            this.AskBottomB4.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.AskBottomB4.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.AskBottomB4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.AskBottomB4.ForeColor = System.Drawing.Color.Black;
            this.AskBottomB4.Image = global::Jaldavia.Properties.Resources.Setting;
            this.AskBottomB4.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.AskBottomB4.Location = new System.Drawing.Point(369, 0);
            this.AskBottomB4.Name = "AskBottomB4";
            this.AskBottomB4.Size = new System.Drawing.Size(120, 73);
            this.AskBottomB4.TabIndex = 3;
            this.AskBottomB4.Text = "Recipe";
            this.AskBottomB4.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.AskBottomB4.UseVisualStyleBackColor = false;
            // 
            // lblLeft4
            // 
            this.lblLeft4.BackColor = System.Drawing.Color.Transparent;
            this.lblLeft4.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblLeft4.Location = new System.Drawing.Point(366, 0);
            this.lblLeft4.Name = "lblLeft4";
            this.lblLeft4.Size = new System.Drawing.Size(3, 73);
            this.lblLeft4.TabIndex = 108;
            // 
            // AskBottomB3
            // 
            this.AskBottomB3.AskFormID = null;
            this.AskBottomB3.BackColor = System.Drawing.Color.Transparent;
            this.AskBottomB3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.AskBottomB3.Dock = System.Windows.Forms.DockStyle.Left;
            this.AskBottomB3.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.AskBottomB3.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.AskBottomB3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.AskBottomB3.ForeColor = System.Drawing.Color.Black;
            this.AskBottomB3.Image = global::Jaldavia.Properties.Resources.Alarm;
            this.AskBottomB3.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.AskBottomB3.Location = new System.Drawing.Point(246, 0);
            this.AskBottomB3.Name = "AskBottomB3";
            this.AskBottomB3.Size = new System.Drawing.Size(120, 73);
            this.AskBottomB3.TabIndex = 2;
            this.AskBottomB3.Text = "Alarm";
            this.AskBottomB3.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.AskBottomB3.UseVisualStyleBackColor = false;
            // 
            // lblLeft3
            // 
            this.lblLeft3.BackColor = System.Drawing.Color.Transparent;
            this.lblLeft3.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblLeft3.Location = new System.Drawing.Point(243, 0);
            this.lblLeft3.Name = "lblLeft3";
            this.lblLeft3.Size = new System.Drawing.Size(3, 73);
            this.lblLeft3.TabIndex = 106;
            // 
            // AskBottomB2
            // 
            this.AskBottomB2.AskFormID = null;
            this.AskBottomB2.BackColor = System.Drawing.Color.Transparent;
            this.AskBottomB2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.AskBottomB2.Dock = System.Windows.Forms.DockStyle.Left;
            this.AskBottomB2.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.AskBottomB2.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.AskBottomB2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.AskBottomB2.ForeColor = System.Drawing.Color.Black;
            this.AskBottomB2.Image = global::Jaldavia.Properties.Resources.Manual;
            this.AskBottomB2.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.AskBottomB2.Location = new System.Drawing.Point(123, 0);
            this.AskBottomB2.Name = "AskBottomB2";
            this.AskBottomB2.Size = new System.Drawing.Size(120, 73);
            this.AskBottomB2.TabIndex = 1;
            this.AskBottomB2.Text = "Manual";
            this.AskBottomB2.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.AskBottomB2.UseVisualStyleBackColor = false;
            // 
            // lblLeft2
            // 
            this.lblLeft2.BackColor = System.Drawing.Color.Transparent;
            this.lblLeft2.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblLeft2.Location = new System.Drawing.Point(120, 0);
            this.lblLeft2.Name = "lblLeft2";
            this.lblLeft2.Size = new System.Drawing.Size(3, 73);
            this.lblLeft2.TabIndex = 60;
            // 
            // AskBottomBLogin
            // 
            this.AskBottomBLogin.BackColor = System.Drawing.Color.Transparent;
            this.AskBottomBLogin.Dock = System.Windows.Forms.DockStyle.Right;
            this.AskBottomBLogin.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.AskBottomBLogin.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.AskBottomBLogin.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.AskBottomBLogin.ForeColor = System.Drawing.Color.Black;
            this.AskBottomBLogin.Image = global::Jaldavia.Properties.Resources.Login;
            this.AskBottomBLogin.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.AskBottomBLogin.Location = new System.Drawing.Point(760, 0);
            this.AskBottomBLogin.Name = "AskBottomBLogin";
            this.AskBottomBLogin.Size = new System.Drawing.Size(120, 73);
            this.AskBottomBLogin.TabIndex = 21;
            this.AskBottomBLogin.Text = "Login";
            this.AskBottomBLogin.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.AskBottomBLogin.UseVisualStyleBackColor = false;
            // 
            // label16
            // 
            this.label16.BackColor = System.Drawing.Color.Transparent;
            this.label16.Dock = System.Windows.Forms.DockStyle.Right;
            this.label16.Location = new System.Drawing.Point(880, 0);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(3, 73);
            this.label16.TabIndex = 103;
            // 
            // AskBottomBExit
            // 
            this.AskBottomBExit.BackColor = System.Drawing.Color.Transparent;
            this.AskBottomBExit.Dock = System.Windows.Forms.DockStyle.Right;
            this.AskBottomBExit.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.AskBottomBExit.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.AskBottomBExit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.AskBottomBExit.ForeColor = System.Drawing.Color.Black;
            this.AskBottomBExit.Image = global::Jaldavia.Properties.Resources.Exit;
            this.AskBottomBExit.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.AskBottomBExit.Location = new System.Drawing.Point(883, 0);
            this.AskBottomBExit.Name = "AskBottomBExit";
            this.AskBottomBExit.Size = new System.Drawing.Size(120, 73);
            this.AskBottomBExit.TabIndex = 22;
            this.AskBottomBExit.Text = "Exit";
            this.AskBottomBExit.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.AskBottomBExit.UseVisualStyleBackColor = false;
            // 
            // AskBottomB1
            // 
            this.AskBottomB1.AskFormID = null;
            this.AskBottomB1.BackColor = System.Drawing.Color.Transparent;
            this.AskBottomB1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.AskBottomB1.Dock = System.Windows.Forms.DockStyle.Left;
            this.AskBottomB1.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.AskBottomB1.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.AskBottomB1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.AskBottomB1.ForeColor = System.Drawing.Color.Black;
            this.AskBottomB1.Image = global::Jaldavia.Properties.Resources.Windows;
            this.AskBottomB1.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.AskBottomB1.Location = new System.Drawing.Point(0, 0);
            this.AskBottomB1.Name = "AskBottomB1";
            this.AskBottomB1.Size = new System.Drawing.Size(120, 73);
            this.AskBottomB1.TabIndex = 0;
            this.AskBottomB1.Text = "Main";
            this.AskBottomB1.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.AskBottomB1.UseVisualStyleBackColor = false;
            // 
            // lblTopSplit
            // 
            this.lblTopSplit.BackColor = System.Drawing.Color.Transparent;
            this.lblTopSplit.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblTopSplit.Font = new System.Drawing.Font("Tahoma", 12F);
            this.lblTopSplit.ForeColor = System.Drawing.Color.Yellow;
            this.lblTopSplit.Location = new System.Drawing.Point(0, 75);
            this.lblTopSplit.Name = "lblTopSplit";
            this.lblTopSplit.Size = new System.Drawing.Size(1005, 1);
            this.lblTopSplit.TabIndex = 136;
            this.lblTopSplit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnlTop
            // 
            this.pnlTop.BackColor = System.Drawing.Color.White;
            this.pnlTop.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pnlTop.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlTop.Controls.Add(this.panel2);
            this.pnlTop.Controls.Add(this.panel1);
            this.pnlTop.Controls.Add(this.panelState7);
            this.pnlTop.Controls.Add(this.panelState8);
            this.pnlTop.Controls.Add(this.panelState6);
            this.pnlTop.Controls.Add(this.pnlStCtrl);
            this.pnlTop.Controls.Add(this.pnlStProc);
            this.pnlTop.Controls.Add(this.pnlStEqst);
            this.pnlTop.Controls.Add(this.pnlStPlc);
            this.pnlTop.Controls.Add(this.pnlStHsms);
            this.pnlTop.Controls.Add(this.pbLogoBox);
            this.pnlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTop.Location = new System.Drawing.Point(0, 0);
            this.pnlTop.Name = "pnlTop";
            this.pnlTop.Padding = new System.Windows.Forms.Padding(0, 1, 0, 0);
            this.pnlTop.Size = new System.Drawing.Size(1005, 75);
            this.pnlTop.TabIndex = 135;
            // 
            // panel2
            // 
            this.panel2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel2.Controls.Add(this.lblTopStateTitle10);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel2.Location = new System.Drawing.Point(1215, 1);
            this.panel2.Margin = new System.Windows.Forms.Padding(1);
            this.panel2.Name = "panel2";
            this.panel2.Padding = new System.Windows.Forms.Padding(2);
            this.panel2.Size = new System.Drawing.Size(135, 72);
            this.panel2.TabIndex = 39;
            this.panel2.Visible = false;
            // 
            // lblTopStateTitle10
            // 
            this.lblTopStateTitle10.BackColor = System.Drawing.Color.Transparent;
            this.lblTopStateTitle10.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblTopStateTitle10.ForeColor = System.Drawing.Color.Black;
            this.lblTopStateTitle10.Location = new System.Drawing.Point(2, 2);
            this.lblTopStateTitle10.Name = "lblTopStateTitle10";
            this.lblTopStateTitle10.Size = new System.Drawing.Size(129, 23);
            this.lblTopStateTitle10.TabIndex = 1;
            this.lblTopStateTitle10.Text = "Not Define";
            this.lblTopStateTitle10.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel1
            // 
            this.panel1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.lblTopStateTitle9);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel1.Location = new System.Drawing.Point(1080, 1);
            this.panel1.Margin = new System.Windows.Forms.Padding(1);
            this.panel1.Name = "panel1";
            this.panel1.Padding = new System.Windows.Forms.Padding(2);
            this.panel1.Size = new System.Drawing.Size(135, 72);
            this.panel1.TabIndex = 38;
            this.panel1.Visible = false;
            // 
            // lblTopStateTitle9
            // 
            this.lblTopStateTitle9.BackColor = System.Drawing.Color.Transparent;
            this.lblTopStateTitle9.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblTopStateTitle9.ForeColor = System.Drawing.Color.Black;
            this.lblTopStateTitle9.Location = new System.Drawing.Point(2, 2);
            this.lblTopStateTitle9.Name = "lblTopStateTitle9";
            this.lblTopStateTitle9.Size = new System.Drawing.Size(129, 22);
            this.lblTopStateTitle9.TabIndex = 1;
            this.lblTopStateTitle9.Text = "Not Define";
            this.lblTopStateTitle9.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panelState7
            // 
            this.panelState7.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panelState7.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelState7.Controls.Add(this.lblTopStateTitle7);
            this.panelState7.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelState7.Location = new System.Drawing.Point(945, 1);
            this.panelState7.Margin = new System.Windows.Forms.Padding(1);
            this.panelState7.Name = "panelState7";
            this.panelState7.Padding = new System.Windows.Forms.Padding(2);
            this.panelState7.Size = new System.Drawing.Size(135, 72);
            this.panelState7.TabIndex = 37;
            this.panelState7.Visible = false;
            // 
            // lblTopStateTitle7
            // 
            this.lblTopStateTitle7.BackColor = System.Drawing.Color.Transparent;
            this.lblTopStateTitle7.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblTopStateTitle7.ForeColor = System.Drawing.Color.Black;
            this.lblTopStateTitle7.Location = new System.Drawing.Point(2, 2);
            this.lblTopStateTitle7.Name = "lblTopStateTitle7";
            this.lblTopStateTitle7.Size = new System.Drawing.Size(129, 22);
            this.lblTopStateTitle7.TabIndex = 1;
            this.lblTopStateTitle7.Text = "Not Define";
            this.lblTopStateTitle7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panelState8
            // 
            this.panelState8.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panelState8.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelState8.Controls.Add(this.lblTime);
            this.panelState8.Controls.Add(this.lblTopStateTitle8);
            this.panelState8.Dock = System.Windows.Forms.DockStyle.Right;
            this.panelState8.Location = new System.Drawing.Point(883, 1);
            this.panelState8.Name = "panelState8";
            this.panelState8.Padding = new System.Windows.Forms.Padding(1);
            this.panelState8.Size = new System.Drawing.Size(120, 72);
            this.panelState8.TabIndex = 36;
            // 
            // lblTime
            // 
            this.lblTime.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblTime.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lblTime.Location = new System.Drawing.Point(1, 24);
            this.lblTime.Margin = new System.Windows.Forms.Padding(3);
            this.lblTime.Name = "lblTime";
            this.lblTime.Size = new System.Drawing.Size(116, 45);
            this.lblTime.TabIndex = 2;
            this.lblTime.Text = "??";
            this.lblTime.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblTopStateTitle8
            // 
            this.lblTopStateTitle8.BackColor = System.Drawing.Color.Transparent;
            this.lblTopStateTitle8.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblTopStateTitle8.ForeColor = System.Drawing.Color.Black;
            this.lblTopStateTitle8.Location = new System.Drawing.Point(1, 1);
            this.lblTopStateTitle8.Name = "lblTopStateTitle8";
            this.lblTopStateTitle8.Size = new System.Drawing.Size(116, 22);
            this.lblTopStateTitle8.TabIndex = 1;
            this.lblTopStateTitle8.Text = "DATETIME";
            this.lblTopStateTitle8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panelState6
            // 
            this.panelState6.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panelState6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelState6.Controls.Add(this.lblTopStateTitle6);
            this.panelState6.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelState6.Location = new System.Drawing.Point(810, 1);
            this.panelState6.Margin = new System.Windows.Forms.Padding(1);
            this.panelState6.Name = "panelState6";
            this.panelState6.Padding = new System.Windows.Forms.Padding(2);
            this.panelState6.Size = new System.Drawing.Size(135, 72);
            this.panelState6.TabIndex = 35;
            this.panelState6.Visible = false;
            // 
            // lblTopStateTitle6
            // 
            this.lblTopStateTitle6.BackColor = System.Drawing.Color.Transparent;
            this.lblTopStateTitle6.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblTopStateTitle6.ForeColor = System.Drawing.Color.Black;
            this.lblTopStateTitle6.Location = new System.Drawing.Point(2, 2);
            this.lblTopStateTitle6.Name = "lblTopStateTitle6";
            this.lblTopStateTitle6.Size = new System.Drawing.Size(129, 22);
            this.lblTopStateTitle6.TabIndex = 1;
            this.lblTopStateTitle6.Text = "Not Define";
            this.lblTopStateTitle6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pnlStCtrl
            // 
            this.pnlStCtrl.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pnlStCtrl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlStCtrl.Controls.Add(this.askTopCtrl);
            this.pnlStCtrl.Controls.Add(this.lblTopStateTitle5);
            this.pnlStCtrl.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlStCtrl.Location = new System.Drawing.Point(675, 1);
            this.pnlStCtrl.Name = "pnlStCtrl";
            this.pnlStCtrl.Padding = new System.Windows.Forms.Padding(1);
            this.pnlStCtrl.Size = new System.Drawing.Size(135, 72);
            this.pnlStCtrl.TabIndex = 34;
            // 
            // askTopCtrl
            // 
            this.askTopCtrl.AskName = null;
            this.askTopCtrl.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.askTopCtrl.Location = new System.Drawing.Point(1, 24);
            this.askTopCtrl.Name = "askTopCtrl";
            this.askTopCtrl.Size = new System.Drawing.Size(131, 45);
            this.askTopCtrl.TabIndex = 4;
            // 
            // lblTopStateTitle5
            // 
            this.lblTopStateTitle5.BackColor = System.Drawing.Color.Transparent;
            this.lblTopStateTitle5.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblTopStateTitle5.ForeColor = System.Drawing.Color.Black;
            this.lblTopStateTitle5.Location = new System.Drawing.Point(1, 1);
            this.lblTopStateTitle5.Name = "lblTopStateTitle5";
            this.lblTopStateTitle5.Size = new System.Drawing.Size(131, 22);
            this.lblTopStateTitle5.TabIndex = 1;
            this.lblTopStateTitle5.Text = "CONTROL STATE";
            this.lblTopStateTitle5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pnlStProc
            // 
            this.pnlStProc.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pnlStProc.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlStProc.Controls.Add(this.askTopProc);
            this.pnlStProc.Controls.Add(this.lblTopStateTitle4);
            this.pnlStProc.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlStProc.Location = new System.Drawing.Point(540, 1);
            this.pnlStProc.Name = "pnlStProc";
            this.pnlStProc.Padding = new System.Windows.Forms.Padding(1);
            this.pnlStProc.Size = new System.Drawing.Size(135, 72);
            this.pnlStProc.TabIndex = 33;
            // 
            // askTopProc
            // 
            this.askTopProc.AskName = null;
            this.askTopProc.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.askTopProc.Location = new System.Drawing.Point(1, 24);
            this.askTopProc.Name = "askTopProc";
            this.askTopProc.Size = new System.Drawing.Size(131, 45);
            this.askTopProc.TabIndex = 4;
            // 
            // lblTopStateTitle4
            // 
            this.lblTopStateTitle4.BackColor = System.Drawing.Color.Transparent;
            this.lblTopStateTitle4.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblTopStateTitle4.ForeColor = System.Drawing.Color.Black;
            this.lblTopStateTitle4.Location = new System.Drawing.Point(1, 1);
            this.lblTopStateTitle4.Name = "lblTopStateTitle4";
            this.lblTopStateTitle4.Size = new System.Drawing.Size(131, 22);
            this.lblTopStateTitle4.TabIndex = 1;
            this.lblTopStateTitle4.Text = "PROC STATE";
            this.lblTopStateTitle4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pnlStEqst
            // 
            this.pnlStEqst.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pnlStEqst.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlStEqst.Controls.Add(this.askTopEqst);
            this.pnlStEqst.Controls.Add(this.lblTopStateTitle3);
            this.pnlStEqst.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlStEqst.Location = new System.Drawing.Point(405, 1);
            this.pnlStEqst.Name = "pnlStEqst";
            this.pnlStEqst.Padding = new System.Windows.Forms.Padding(1);
            this.pnlStEqst.Size = new System.Drawing.Size(135, 72);
            this.pnlStEqst.TabIndex = 32;
            // 
            // askTopEqst
            // 
            this.askTopEqst.AskName = null;
            this.askTopEqst.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.askTopEqst.Location = new System.Drawing.Point(1, 24);
            this.askTopEqst.Name = "askTopEqst";
            this.askTopEqst.Size = new System.Drawing.Size(131, 45);
            this.askTopEqst.TabIndex = 4;
            // 
            // lblTopStateTitle3
            // 
            this.lblTopStateTitle3.BackColor = System.Drawing.Color.Transparent;
            this.lblTopStateTitle3.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblTopStateTitle3.ForeColor = System.Drawing.Color.Black;
            this.lblTopStateTitle3.Location = new System.Drawing.Point(1, 1);
            this.lblTopStateTitle3.Name = "lblTopStateTitle3";
            this.lblTopStateTitle3.Size = new System.Drawing.Size(131, 22);
            this.lblTopStateTitle3.TabIndex = 1;
            this.lblTopStateTitle3.Text = "EQP STATE";
            this.lblTopStateTitle3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pnlStPlc
            // 
            this.pnlStPlc.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pnlStPlc.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlStPlc.Controls.Add(this.askTopPlc);
            this.pnlStPlc.Controls.Add(this.lblTopStateTitle2);
            this.pnlStPlc.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlStPlc.Location = new System.Drawing.Point(270, 1);
            this.pnlStPlc.Name = "pnlStPlc";
            this.pnlStPlc.Padding = new System.Windows.Forms.Padding(1);
            this.pnlStPlc.Size = new System.Drawing.Size(135, 72);
            this.pnlStPlc.TabIndex = 31;
            // 
            // askTopPlc
            // 
            this.askTopPlc.AskName = null;
            this.askTopPlc.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.askTopPlc.Location = new System.Drawing.Point(1, 24);
            this.askTopPlc.Name = "askTopPlc";
            this.askTopPlc.Size = new System.Drawing.Size(131, 45);
            this.askTopPlc.TabIndex = 3;
            // 
            // lblTopStateTitle2
            // 
            this.lblTopStateTitle2.BackColor = System.Drawing.Color.Transparent;
            this.lblTopStateTitle2.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblTopStateTitle2.ForeColor = System.Drawing.Color.Black;
            this.lblTopStateTitle2.Location = new System.Drawing.Point(1, 1);
            this.lblTopStateTitle2.Name = "lblTopStateTitle2";
            this.lblTopStateTitle2.Size = new System.Drawing.Size(131, 22);
            this.lblTopStateTitle2.TabIndex = 1;
            this.lblTopStateTitle2.Text = "PLC";
            this.lblTopStateTitle2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pnlStHsms
            // 
            this.pnlStHsms.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pnlStHsms.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlStHsms.Controls.Add(this.askTopHsms);
            this.pnlStHsms.Controls.Add(this.lblTopStateTitle1);
            this.pnlStHsms.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlStHsms.Location = new System.Drawing.Point(135, 1);
            this.pnlStHsms.Name = "pnlStHsms";
            this.pnlStHsms.Padding = new System.Windows.Forms.Padding(1);
            this.pnlStHsms.Size = new System.Drawing.Size(135, 72);
            this.pnlStHsms.TabIndex = 30;
            // 
            // askTopHsms
            // 
            this.askTopHsms.AskName = null;
            this.askTopHsms.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.askTopHsms.Location = new System.Drawing.Point(1, 24);
            this.askTopHsms.Name = "askTopHsms";
            this.askTopHsms.Size = new System.Drawing.Size(131, 45);
            this.askTopHsms.TabIndex = 2;
            // 
            // lblTopStateTitle1
            // 
            this.lblTopStateTitle1.BackColor = System.Drawing.Color.Transparent;
            this.lblTopStateTitle1.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblTopStateTitle1.ForeColor = System.Drawing.Color.Black;
            this.lblTopStateTitle1.Location = new System.Drawing.Point(1, 1);
            this.lblTopStateTitle1.Margin = new System.Windows.Forms.Padding(0);
            this.lblTopStateTitle1.Name = "lblTopStateTitle1";
            this.lblTopStateTitle1.Size = new System.Drawing.Size(131, 22);
            this.lblTopStateTitle1.TabIndex = 1;
            this.lblTopStateTitle1.Text = "HSMS";
            this.lblTopStateTitle1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pbLogoBox
            // 
            this.pbLogoBox.BackColor = System.Drawing.Color.Transparent;
            this.pbLogoBox.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pbLogoBox.Dock = System.Windows.Forms.DockStyle.Left;
            this.pbLogoBox.Location = new System.Drawing.Point(0, 1);
            this.pbLogoBox.Name = "pbLogoBox";
            this.pbLogoBox.Size = new System.Drawing.Size(135, 72);
            this.pbLogoBox.TabIndex = 22;
            this.pbLogoBox.TabStop = false;
            // 
            // AskFormBoot
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1005, 576);
            this.Controls.Add(this.pnlBody);
            this.Controls.Add(this.lblBottomSplit);
            this.Controls.Add(this.panelBottom);
            this.Controls.Add(this.lblTopSplit);
            this.Controls.Add(this.pnlTop);
            this.Name = "AskFormBoot";
            this.Text = "AskFormBoot";
            this.panelBottom.ResumeLayout(false);
            this.pnlTop.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panelState7.ResumeLayout(false);
            this.panelState8.ResumeLayout(false);
            this.panelState6.ResumeLayout(false);
            this.pnlStCtrl.ResumeLayout(false);
            this.pnlStProc.ResumeLayout(false);
            this.pnlStEqst.ResumeLayout(false);
            this.pnlStPlc.ResumeLayout(false);
            this.pnlStHsms.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbLogoBox)).EndInit();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// These five indicators are the ones FillDefState fills. Each sits docked at the bottom of
        /// its own state panel, under a title label.
        /// </summary>
        public Jaldavia.WORD.AskState askTopHsms;
        public Jaldavia.WORD.AskState askTopCtrl;
        public Jaldavia.WORD.AskState askTopPlc;
        public Jaldavia.WORD.AskState askTopProc;
        public Jaldavia.WORD.AskState askTopEqst;
        /// <summary>
        /// Created with the components container, which releases it in Dispose.
        /// </summary>
        private System.Windows.Forms.Timer tmrDt;
        public System.Windows.Forms.Label lblTime;

        public System.Windows.Forms.Label lblTopStateTitle5;
        public System.Windows.Forms.Panel panel1;
        public System.Windows.Forms.Label lblTopStateTitle9;
        public System.Windows.Forms.Panel panel2;
        public System.Windows.Forms.Label lblTopStateTitle10;
        public System.Windows.Forms.Label lblTopStateTitle7;
        public System.Windows.Forms.Label lblTopStateTitle6;
        public System.Windows.Forms.Label lblTopStateTitle8;
        public System.Windows.Forms.Label lblTopStateTitle4;
        public System.Windows.Forms.Label lblTopStateTitle1;
        public System.Windows.Forms.Panel panelState8;
        public System.Windows.Forms.Panel panelState6;
        public System.Windows.Forms.Panel pnlStCtrl;
        public System.Windows.Forms.Panel panelState7;
        public System.Windows.Forms.Panel pnlBody;
        public System.Windows.Forms.Panel pnlStHsms;
        public System.Windows.Forms.Panel pnlStPlc;
        public System.Windows.Forms.Label lblTopStateTitle2;
        public System.Windows.Forms.Label lblTopStateTitle3;
        public System.Windows.Forms.Panel pnlStProc;
        public System.Windows.Forms.Panel pnlStEqst;
        public Jaldavia.EXT.AskShowButton AskBottomB8;
        private System.Windows.Forms.Label lblLeft8;
        public Jaldavia.EXT.AskShowButton AskBottomB7;
        private System.Windows.Forms.Label lblLeft7;
        public Jaldavia.EXT.AskShowButton AskBottomB6;
        private System.Windows.Forms.Label lblLeft6;
        private System.Windows.Forms.Label lblLeft5;
        public Jaldavia.EXT.AskShowButton AskBottomB5;
        public Jaldavia.EXT.AskShowButton AskBottomB4;
        private System.Windows.Forms.Label lblLeft4;
        public System.Windows.Forms.Panel panelBottom;
        public Jaldavia.EXT.AskShowButton AskBottomB3;
        private System.Windows.Forms.Label lblLeft3;
        public Jaldavia.EXT.AskShowButton AskBottomB2;
        public System.Windows.Forms.Button AskBottomBLogin;
        /// <summary>
        /// The separator between Login and Exit. The OnLoad loop does not touch it, so it stays
        /// visible.
        /// </summary>
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label lblLeft2;
        public System.Windows.Forms.Button AskBottomBExit;
        public Jaldavia.EXT.AskShowButton AskBottomB1;
        public System.Windows.Forms.PictureBox pbLogoBox;
        private System.Windows.Forms.Label lblTopSplit;
        public System.Windows.Forms.Panel pnlTop;
        private System.Windows.Forms.Label lblBottomSplit;
        #endregion
    }

}
