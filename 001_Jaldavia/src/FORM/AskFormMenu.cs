/*
 * Lays out a form with a 120-pixel menu panel docked right and a body panel filling the rest,
 * stacking ten menu buttons top-down with 5-pixel spacer labels between them; buttons 4 to 10
 * start hidden. OnLoad hands both panels to AskForm helpers, and OnShown then gives the first
 * button the selected-button color. The Obsolete attribute makes the compiler warn wherever this
 * form is used and names AskFormLayoutLeft instead.
 */
using System;
using System.Windows.Forms;

namespace Jaldavia.FORM {
    [Obsolete("Use AskFormLayoutLeft")]
    public class AskFormMenu : AskForm {
        private System.ComponentModel.IContainer components = null;
        private Label label4;
        public EXT.AskShowButton btnMenu3;
        private Label label2;
        public EXT.AskShowButton btnMenu2;
        private Label label1;
        public EXT.AskShowButton btnMenu1;
        public EXT.AskShowButton btnMenu5;
        private Label label5;
        public EXT.AskShowButton btnMenu4;
        public EXT.AskShowButton btnMenu10;
        private Label label10;
        public EXT.AskShowButton btnMenu9;
        private Label label9;
        public EXT.AskShowButton btnMenu8;
        private Label label8;
        public EXT.AskShowButton btnMenu7;
        private Label label7;
        public EXT.AskShowButton btnMenu6;
        private Label label6;
        public System.Windows.Forms.Panel pnlBody;
        public System.Windows.Forms.Panel pnlMenu;

        public AskFormMenu() {
            InitializeComponent();
        }

        protected override void OnShown(System.EventArgs e) {
            base.OnShown(e);

            // OnShown follows OnLoad, so this highlight comes after the OnLoad calls and marks
            // Menu1 as the starting selection.
            btnMenu1.BackColor = AskSeltdBtnBackColor;
        }

        protected override void OnLoad(System.EventArgs e) {
            base.OnLoad(e);

            //control 이벤트 정의
            AskAddChild(pnlMenu, pnlBody);
            EventLinkSeltdBtnBgColorAndShow(pnlMenu);
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if(disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.pnlBody = new System.Windows.Forms.Panel();
            this.pnlMenu = new System.Windows.Forms.Panel();
            this.btnMenu10 = new Jaldavia.EXT.AskShowButton();
            this.label10 = new System.Windows.Forms.Label();
            this.btnMenu9 = new Jaldavia.EXT.AskShowButton();
            this.label9 = new System.Windows.Forms.Label();
            this.btnMenu8 = new Jaldavia.EXT.AskShowButton();
            this.label8 = new System.Windows.Forms.Label();
            this.btnMenu7 = new Jaldavia.EXT.AskShowButton();
            this.label7 = new System.Windows.Forms.Label();
            this.btnMenu6 = new Jaldavia.EXT.AskShowButton();
            this.label6 = new System.Windows.Forms.Label();
            this.btnMenu5 = new Jaldavia.EXT.AskShowButton();
            this.label5 = new System.Windows.Forms.Label();
            this.btnMenu4 = new Jaldavia.EXT.AskShowButton();
            this.label4 = new System.Windows.Forms.Label();
            this.btnMenu3 = new Jaldavia.EXT.AskShowButton();
            this.label2 = new System.Windows.Forms.Label();
            this.btnMenu2 = new Jaldavia.EXT.AskShowButton();
            this.label1 = new System.Windows.Forms.Label();
            this.btnMenu1 = new Jaldavia.EXT.AskShowButton();
            this.pnlMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlBody
            // 
            this.pnlBody.BackColor = System.Drawing.Color.Transparent;
            this.pnlBody.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlBody.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlBody.Location = new System.Drawing.Point(0, 0);
            this.pnlBody.Name = "pnlBody";
            this.pnlBody.Size = new System.Drawing.Size(832, 716);
            this.pnlBody.TabIndex = 18;
            // 
            // pnlMenu
            // 
            this.pnlMenu.BackColor = System.Drawing.Color.Transparent;
            this.pnlMenu.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.pnlMenu.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlMenu.Controls.Add(this.btnMenu10);
            this.pnlMenu.Controls.Add(this.label10);
            this.pnlMenu.Controls.Add(this.btnMenu9);
            this.pnlMenu.Controls.Add(this.label9);
            this.pnlMenu.Controls.Add(this.btnMenu8);
            this.pnlMenu.Controls.Add(this.label8);
            this.pnlMenu.Controls.Add(this.btnMenu7);
            this.pnlMenu.Controls.Add(this.label7);
            this.pnlMenu.Controls.Add(this.btnMenu6);
            this.pnlMenu.Controls.Add(this.label6);
            this.pnlMenu.Controls.Add(this.btnMenu5);
            this.pnlMenu.Controls.Add(this.label5);
            this.pnlMenu.Controls.Add(this.btnMenu4);
            this.pnlMenu.Controls.Add(this.label4);
            this.pnlMenu.Controls.Add(this.btnMenu3);
            this.pnlMenu.Controls.Add(this.label2);
            this.pnlMenu.Controls.Add(this.btnMenu2);
            this.pnlMenu.Controls.Add(this.label1);
            this.pnlMenu.Controls.Add(this.btnMenu1);
            this.pnlMenu.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnlMenu.Location = new System.Drawing.Point(832, 0);
            this.pnlMenu.Margin = new System.Windows.Forms.Padding(0);
            this.pnlMenu.Name = "pnlMenu";
            this.pnlMenu.Padding = new System.Windows.Forms.Padding(2);
            this.pnlMenu.Size = new System.Drawing.Size(120, 716);
            this.pnlMenu.TabIndex = 6;
            // 
            // btnMenu10
            // 
            this.btnMenu10.AccessibleDescription = "";
            this.btnMenu10.AskFormID = null;
            this.btnMenu10.BackColor = System.Drawing.Color.Transparent;
            this.btnMenu10.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnMenu10.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnMenu10.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.btnMenu10.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnMenu10.ForeColor = System.Drawing.Color.Black;
            this.btnMenu10.Location = new System.Drawing.Point(2, 637);
            this.btnMenu10.Name = "btnMenu10";
            this.btnMenu10.Size = new System.Drawing.Size(114, 65);
            this.btnMenu10.TabIndex = 25;
            this.btnMenu10.Text = "Menu10";
            this.btnMenu10.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnMenu10.UseVisualStyleBackColor = false;
            this.btnMenu10.Visible = false;
            // 
            // label10
            // 
            this.label10.BackColor = System.Drawing.Color.Transparent;
            this.label10.Dock = System.Windows.Forms.DockStyle.Top;
            this.label10.Location = new System.Drawing.Point(2, 632);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(114, 5);
            this.label10.TabIndex = 24;
            // 
            // btnMenu9
            // 
            this.btnMenu9.AccessibleDescription = "";
            this.btnMenu9.AskFormID = null;
            this.btnMenu9.BackColor = System.Drawing.Color.Transparent;
            this.btnMenu9.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnMenu9.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnMenu9.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.btnMenu9.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnMenu9.ForeColor = System.Drawing.Color.Black;
            this.btnMenu9.Location = new System.Drawing.Point(2, 567);
            this.btnMenu9.Name = "btnMenu9";
            this.btnMenu9.Size = new System.Drawing.Size(114, 65);
            this.btnMenu9.TabIndex = 23;
            this.btnMenu9.Text = "Menu9";
            this.btnMenu9.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnMenu9.UseVisualStyleBackColor = false;
            this.btnMenu9.Visible = false;
            // 
            // label9
            // 
            this.label9.BackColor = System.Drawing.Color.Transparent;
            this.label9.Dock = System.Windows.Forms.DockStyle.Top;
            this.label9.Location = new System.Drawing.Point(2, 562);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(114, 5);
            this.label9.TabIndex = 22;
            // 
            // btnMenu8
            // 
            this.btnMenu8.AccessibleDescription = "";
            this.btnMenu8.AskFormID = null;
            this.btnMenu8.BackColor = System.Drawing.Color.Transparent;
            this.btnMenu8.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnMenu8.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnMenu8.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.btnMenu8.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnMenu8.ForeColor = System.Drawing.Color.Black;
            this.btnMenu8.Location = new System.Drawing.Point(2, 492);
            this.btnMenu8.Name = "btnMenu8";
            this.btnMenu8.Size = new System.Drawing.Size(114, 70);
            this.btnMenu8.TabIndex = 21;
            this.btnMenu8.Text = "Menu8";
            this.btnMenu8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnMenu8.UseVisualStyleBackColor = false;
            this.btnMenu8.Visible = false;
            // 
            // label8
            // 
            this.label8.BackColor = System.Drawing.Color.Transparent;
            this.label8.Dock = System.Windows.Forms.DockStyle.Top;
            this.label8.Location = new System.Drawing.Point(2, 487);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(114, 5);
            this.label8.TabIndex = 20;
            // 
            // btnMenu7
            // 
            this.btnMenu7.AccessibleDescription = "";
            this.btnMenu7.AskFormID = null;
            this.btnMenu7.BackColor = System.Drawing.Color.Transparent;
            this.btnMenu7.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnMenu7.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnMenu7.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.btnMenu7.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnMenu7.ForeColor = System.Drawing.Color.Black;
            this.btnMenu7.Location = new System.Drawing.Point(2, 422);
            this.btnMenu7.Name = "btnMenu7";
            this.btnMenu7.Size = new System.Drawing.Size(114, 65);
            this.btnMenu7.TabIndex = 19;
            this.btnMenu7.Text = "Menu7";
            this.btnMenu7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnMenu7.UseVisualStyleBackColor = false;
            this.btnMenu7.Visible = false;
            // 
            // label7
            // 
            this.label7.BackColor = System.Drawing.Color.Transparent;
            this.label7.Dock = System.Windows.Forms.DockStyle.Top;
            this.label7.Location = new System.Drawing.Point(2, 417);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(114, 5);
            this.label7.TabIndex = 18;
            // 
            // btnMenu6
            // 
            this.btnMenu6.AccessibleDescription = "";
            this.btnMenu6.AskFormID = null;
            this.btnMenu6.BackColor = System.Drawing.Color.Transparent;
            this.btnMenu6.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnMenu6.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnMenu6.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.btnMenu6.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnMenu6.ForeColor = System.Drawing.Color.Black;
            this.btnMenu6.Location = new System.Drawing.Point(2, 352);
            this.btnMenu6.Name = "btnMenu6";
            this.btnMenu6.Size = new System.Drawing.Size(114, 65);
            this.btnMenu6.TabIndex = 17;
            this.btnMenu6.Text = "Menu6";
            this.btnMenu6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnMenu6.UseVisualStyleBackColor = false;
            this.btnMenu6.Visible = false;
            // 
            // label6
            // 
            this.label6.BackColor = System.Drawing.Color.Transparent;
            this.label6.Dock = System.Windows.Forms.DockStyle.Top;
            this.label6.Location = new System.Drawing.Point(2, 347);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(114, 5);
            this.label6.TabIndex = 16;
            // 
            // btnMenu5
            // 
            this.btnMenu5.AccessibleDescription = "";
            this.btnMenu5.AskFormID = null;
            this.btnMenu5.BackColor = System.Drawing.Color.Transparent;
            this.btnMenu5.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnMenu5.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnMenu5.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.btnMenu5.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnMenu5.ForeColor = System.Drawing.Color.Black;
            this.btnMenu5.Location = new System.Drawing.Point(2, 282);
            this.btnMenu5.Name = "btnMenu5";
            this.btnMenu5.Size = new System.Drawing.Size(114, 65);
            this.btnMenu5.TabIndex = 15;
            this.btnMenu5.Text = "Menu5";
            this.btnMenu5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnMenu5.UseVisualStyleBackColor = false;
            this.btnMenu5.Visible = false;
            // 
            // label5
            // 
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.Dock = System.Windows.Forms.DockStyle.Top;
            this.label5.Location = new System.Drawing.Point(2, 277);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(114, 5);
            this.label5.TabIndex = 14;
            // 
            // btnMenu4
            // 
            this.btnMenu4.AccessibleDescription = "";
            this.btnMenu4.AskFormID = null;
            this.btnMenu4.BackColor = System.Drawing.Color.Transparent;
            this.btnMenu4.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnMenu4.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnMenu4.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.btnMenu4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnMenu4.ForeColor = System.Drawing.Color.Black;
            this.btnMenu4.Location = new System.Drawing.Point(2, 212);
            this.btnMenu4.Name = "btnMenu4";
            this.btnMenu4.Size = new System.Drawing.Size(114, 65);
            this.btnMenu4.TabIndex = 13;
            this.btnMenu4.Text = "Menu4";
            this.btnMenu4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnMenu4.UseVisualStyleBackColor = false;
            this.btnMenu4.Visible = false;
            // 
            // label4
            // 
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Dock = System.Windows.Forms.DockStyle.Top;
            this.label4.Location = new System.Drawing.Point(2, 207);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(114, 5);
            this.label4.TabIndex = 12;
            // 
            // btnMenu3
            // 
            this.btnMenu3.AccessibleDescription = "";
            this.btnMenu3.AskFormID = null;
            this.btnMenu3.BackColor = System.Drawing.Color.Transparent;
            this.btnMenu3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnMenu3.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnMenu3.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.btnMenu3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnMenu3.ForeColor = System.Drawing.Color.Black;
            this.btnMenu3.Location = new System.Drawing.Point(2, 142);
            this.btnMenu3.Name = "btnMenu3";
            this.btnMenu3.Size = new System.Drawing.Size(114, 65);
            this.btnMenu3.TabIndex = 11;
            this.btnMenu3.Text = "Menu3";
            this.btnMenu3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnMenu3.UseVisualStyleBackColor = false;
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Dock = System.Windows.Forms.DockStyle.Top;
            this.label2.Location = new System.Drawing.Point(2, 137);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(114, 5);
            this.label2.TabIndex = 9;
            // 
            // btnMenu2
            // 
            this.btnMenu2.AccessibleDescription = "";
            this.btnMenu2.AskFormID = null;
            this.btnMenu2.BackColor = System.Drawing.Color.Transparent;
            this.btnMenu2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnMenu2.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnMenu2.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.btnMenu2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnMenu2.ForeColor = System.Drawing.Color.Black;
            this.btnMenu2.Location = new System.Drawing.Point(2, 72);
            this.btnMenu2.Name = "btnMenu2";
            this.btnMenu2.Size = new System.Drawing.Size(114, 65);
            this.btnMenu2.TabIndex = 8;
            this.btnMenu2.Text = "Menu2";
            this.btnMenu2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnMenu2.UseVisualStyleBackColor = false;
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Dock = System.Windows.Forms.DockStyle.Top;
            this.label1.Location = new System.Drawing.Point(2, 67);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(114, 5);
            this.label1.TabIndex = 7;
            // 
            // btnMenu1
            // 
            this.btnMenu1.AccessibleDescription = "";
            this.btnMenu1.AskFormID = null;
            this.btnMenu1.BackColor = System.Drawing.Color.Transparent;
            this.btnMenu1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnMenu1.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnMenu1.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.btnMenu1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnMenu1.ForeColor = System.Drawing.Color.Black;
            this.btnMenu1.Location = new System.Drawing.Point(2, 2);
            this.btnMenu1.Name = "btnMenu1";
            this.btnMenu1.Size = new System.Drawing.Size(114, 65);
            this.btnMenu1.TabIndex = 4;
            this.btnMenu1.Text = "Menu1";
            this.btnMenu1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnMenu1.UseVisualStyleBackColor = false;
            // 
            // AskFormMenu
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(952, 716);
            this.Controls.Add(this.pnlBody);
            this.Controls.Add(this.pnlMenu);
            this.Name = "AskFormMenu";
            this.Text = "AskFormMenu";
            this.pnlMenu.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
