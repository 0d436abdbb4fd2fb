namespace Jaldavia.FORM
{
    partial class AskFormIO
    {
        private System.ComponentModel.IContainer components = null;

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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AskFormIO));
            this.dg1 = new System.Windows.Forms.DataGridView();
            this.pnlTop = new System.Windows.Forms.Panel();
            this.bQuery = new System.Windows.Forms.Button();
            this.label6 = new System.Windows.Forms.Label();
            this.bQueryAll = new System.Windows.Forms.Button();
            this.lblTitle = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.btnClear = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.btnSaveAs = new System.Windows.Forms.Button();
            this.cbWriteMode = new System.Windows.Forms.CheckBox();
            this.tbName = new System.Windows.Forms.TextBox();
            this.chkWord = new System.Windows.Forms.CheckBox();
            this.chkBit = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.dg1)).BeginInit();
            this.pnlTop.SuspendLayout();
            this.SuspendLayout();
            // 
            // dg1
            // 
            this.dg1.AllowUserToAddRows = false;
            this.dg1.AllowUserToDeleteRows = false;
            this.dg1.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.Gainsboro;
            this.dg1.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dg1.BackgroundColor = System.Drawing.Color.White;
            this.dg1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dg1.ColumnHeadersHeight = 28;
            this.dg1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dg1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dg1.Location = new System.Drawing.Point(0, 70);
            this.dg1.Name = "dg1";
            this.dg1.ReadOnly = true;
            this.dg1.RowHeadersVisible = false;
            this.dg1.RowTemplate.Height = 25;
            this.dg1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dg1.Size = new System.Drawing.Size(1194, 561);
            this.dg1.TabIndex = 20;
            this.dg1.VirtualMode = true;
            this.dg1.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dg1_CellMouseDoubleClick);
            this.dg1.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dg1_ColumnHeaderMouseClick);
            // 
            // pnlTop
            // 
            this.pnlTop.BackColor = System.Drawing.Color.Transparent;
            this.pnlTop.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.pnlTop.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlTop.Controls.Add(this.bQuery);
            this.pnlTop.Controls.Add(this.label6);
            this.pnlTop.Controls.Add(this.bQueryAll);
            this.pnlTop.Controls.Add(this.lblTitle);
            this.pnlTop.Controls.Add(this.label5);
            this.pnlTop.Controls.Add(this.btnClear);
            this.pnlTop.Controls.Add(this.label4);
            this.pnlTop.Controls.Add(this.btnSaveAs);
            this.pnlTop.Controls.Add(this.cbWriteMode);
            this.pnlTop.Controls.Add(this.tbName);
            this.pnlTop.Controls.Add(this.chkWord);
            this.pnlTop.Controls.Add(this.chkBit);
            this.pnlTop.Controls.Add(this.label1);
            this.pnlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTop.Location = new System.Drawing.Point(0, 0);
            this.pnlTop.Name = "pnlTop";
            this.pnlTop.Padding = new System.Windows.Forms.Padding(5);
            this.pnlTop.Size = new System.Drawing.Size(1194, 70);
            this.pnlTop.TabIndex = 23;
            // 
            // bQuery
            // 
            this.bQuery.Dock = System.Windows.Forms.DockStyle.Right;
            this.bQuery.FlatAppearance.BorderColor = System.Drawing.Color.Gray;
            this.bQuery.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(255, 128, 128);
            this.bQuery.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.Control;
            this.bQuery.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bQuery.Image = global::Jaldavia.Properties.Resources.Search;
            this.bQuery.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.bQuery.Location = new System.Drawing.Point(732, 5);
            this.bQuery.Name = "bQuery";
            this.bQuery.Size = new System.Drawing.Size(110, 58);
            this.bQuery.TabIndex = 11;
            this.bQuery.Text = "Refresh";
            this.bQuery.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.bQuery.Click += new System.EventHandler(this.bRefresh_Click);
            // 
            // label6
            // 
            this.label6.Dock = System.Windows.Forms.DockStyle.Right;
            this.label6.Location = new System.Drawing.Point(842, 5);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(5, 58);
            this.label6.TabIndex = 37;
            // 
            // bQueryAll
            // 
            this.bQueryAll.Dock = System.Windows.Forms.DockStyle.Right;
            this.bQueryAll.FlatAppearance.BorderColor = System.Drawing.Color.Gray;
            this.bQueryAll.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(255, 128, 128);
            this.bQueryAll.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.Control;
            this.bQueryAll.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bQueryAll.Image = ((System.Drawing.Image)(resources.GetObject("bQueryAll.Image")));
            this.bQueryAll.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.bQueryAll.Location = new System.Drawing.Point(847, 5);
            this.bQueryAll.Name = "bQueryAll";
            this.bQueryAll.Size = new System.Drawing.Size(110, 58);
            this.bQueryAll.TabIndex = 12;
            this.bQueryAll.Text = "IO All";
            this.bQueryAll.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.bQueryAll.Click += new System.EventHandler(this.bQueryAll_Click);
            // 
            // lblTitle
            // 
            this.lblTitle.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblTitle.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblTitle.Font = new System.Drawing.Font("맑은 고딕", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lblTitle.ForeColor = System.Drawing.Color.Black;
            this.lblTitle.Location = new System.Drawing.Point(5, 5);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(200, 58);
            this.lblTitle.TabIndex = 1;
            this.lblTitle.Text = "IO Monitor";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label5
            // 
            this.label5.Dock = System.Windows.Forms.DockStyle.Right;
            this.label5.Location = new System.Drawing.Point(957, 5);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(5, 58);
            this.label5.TabIndex = 30;
            // 
            // btnClear
            // 
            this.btnClear.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnClear.FlatAppearance.BorderColor = System.Drawing.Color.Gray;
            this.btnClear.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(255, 128, 128);
            this.btnClear.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.Control;
            this.btnClear.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClear.Image = ((System.Drawing.Image)(resources.GetObject("btnClear.Image")));
            this.btnClear.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnClear.Location = new System.Drawing.Point(962, 5);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(110, 58);
            this.btnClear.TabIndex = 13;
            this.btnClear.Text = "Result\r\nClear";
            this.btnClear.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // label4
            // 
            this.label4.Dock = System.Windows.Forms.DockStyle.Right;
            this.label4.Location = new System.Drawing.Point(1072, 5);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(5, 58);
            this.label4.TabIndex = 28;
            // 
            // btnSaveAs
            // 
            this.btnSaveAs.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnSaveAs.FlatAppearance.BorderColor = System.Drawing.Color.Gray;
            this.btnSaveAs.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(255, 128, 128);
            this.btnSaveAs.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.Control;
            this.btnSaveAs.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSaveAs.Image = global::Jaldavia.Properties.Resources.CSV;
            this.btnSaveAs.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSaveAs.Location = new System.Drawing.Point(1077, 5);
            this.btnSaveAs.Name = "btnSaveAs";
            this.btnSaveAs.Size = new System.Drawing.Size(110, 58);
            this.btnSaveAs.TabIndex = 14;
            this.btnSaveAs.Text = "CSV\r\nExport";
            this.btnSaveAs.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSaveAs.Click += new System.EventHandler(this.btnSaveAs_Click);
            // 
            // cbWriteMode
            // 
            this.cbWriteMode.AutoSize = true;
            this.cbWriteMode.Location = new System.Drawing.Point(227, 38);
            this.cbWriteMode.Name = "cbWriteMode";
            this.cbWriteMode.Size = new System.Drawing.Size(87, 16);
            this.cbWriteMode.TabIndex = 2;
            this.cbWriteMode.TabStop = false;
            this.cbWriteMode.Text = "Write Mode";
            // 
            // tbName
            // 
            this.tbName.Location = new System.Drawing.Point(408, 36);
            this.tbName.Name = "tbName";
            this.tbName.Size = new System.Drawing.Size(250, 21);
            this.tbName.TabIndex = 3;
            // 
            // chkWord
            // 
            this.chkWord.AutoSize = true;
            this.chkWord.Checked = true;
            this.chkWord.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkWord.Location = new System.Drawing.Point(341, 38);
            this.chkWord.Name = "chkWord";
            this.chkWord.Size = new System.Drawing.Size(59, 16);
            this.chkWord.TabIndex = 2;
            this.chkWord.Text = "WORD";
            this.chkWord.CheckedChanged += new System.EventHandler(this.chkWord_CheckedChanged);
            // 
            // chkBit
            // 
            this.chkBit.AutoSize = true;
            this.chkBit.Checked = true;
            this.chkBit.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkBit.Location = new System.Drawing.Point(341, 17);
            this.chkBit.Name = "chkBit";
            this.chkBit.Size = new System.Drawing.Size(43, 16);
            this.chkBit.TabIndex = 1;
            this.chkBit.Text = "BIT";
            this.chkBit.CheckedChanged += new System.EventHandler(this.chkBit_CheckedChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(408, 19);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(55, 12);
            this.label1.TabIndex = 4;
            this.label1.Text = "IO Name";
            // 
            // AskFormIO
            // 
            this.AcceptButton = this.bQuery;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1194, 631);
            this.Controls.Add(this.dg1);
            this.Controls.Add(this.pnlTop);
            this.DoubleBuffered = true;
            this.Name = "AskFormIO";
            this.Text = "IO Monitor";
            ((System.ComponentModel.ISupportInitialize)(this.dg1)).EndInit();
            this.pnlTop.ResumeLayout(false);
            this.pnlTop.PerformLayout();
            this.ResumeLayout(false);

        }

        public System.Windows.Forms.Button btnSaveAs;
        public System.Windows.Forms.Label label5;
        public System.Windows.Forms.Button btnClear;
        public System.Windows.Forms.Label label4;
        public System.Windows.Forms.Label lblTitle;
        public System.Windows.Forms.Label label6;
        public System.Windows.Forms.Button bQueryAll;
        public System.Windows.Forms.CheckBox cbWriteMode;
        public System.Windows.Forms.TextBox tbName;
        public System.Windows.Forms.CheckBox chkWord;
        public System.Windows.Forms.CheckBox chkBit;
        public System.Windows.Forms.Panel pnlTop;
        public System.Windows.Forms.DataGridView dg1;
        public System.Windows.Forms.Button bQuery;
        public System.Windows.Forms.Label label1;
    }
}
