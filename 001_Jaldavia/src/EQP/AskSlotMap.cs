/*
 * Shows a cassette slot map as a one-column grid of flat button cells, one row per slot, numbered
 * up from the bottom or down from the top. The slots dictionary, keyed by slot number, holds each
 * slot's text and colour, which the grid cells display. AskText, AskColor and ChangeCellValues
 * update both the dictionary and the grid through the same number-to-row mapping. DrawSlotMap
 * rebuilds rows and slots from scratch, so texts and colours set earlier are lost whenever it
 * runs. A cell click is turned back into a slot number and raised as AskSlotClick.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Floware;
using Floware.LINQ;
using Floware.GUI;

namespace Jaldavia.EQP
{
    [Description("CST SlotMap")]
    [ToolboxItem(true)]
    [Browsable(true)]
    public class AskSlotMap : UserControl
    {
        #region 이벤트 리스트

        [Browsable(true), Category(CAT_ASK)]
        public event Action<int> AskSlotClick;

        #endregion

        private const string CAT_ASK = "ASK";
        private IContainer components;
        private DataGridView dg1;
        /// <summary>
        /// Keyed by slot number from 1 to slotCount, not by row index.
        /// </summary>
        private Dictionary<int, AskSlot> slots = new Dictionary<int, AskSlot>(100);
        private int slotCount = 25;
        private bool slotTop = false;
        private bool viewText = true;

        public AskSlotMap()
        {
            InitializeComponent();

            this.dg1.RowHeadersVisible = this.dg1.ColumnHeadersVisible = false;
            FormGUIExt.doubleBuffer(this.dg1);
            this.dg1.ReadOnly = true;
            this.dg1.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.dg1.ScrollBars = ScrollBars.None;
            this.dg1.AllowUserToAddRows = this.dg1.AllowUserToDeleteRows = false;
            this.dg1.AllowUserToOrderColumns = this.dg1.AllowUserToResizeColumns = this.dg1.AllowUserToResizeRows = false;
            this.Margin = new Padding() { All = 1 };
            this.AskColorText = SystemColors.ControlDarkDark;


            this.dg1.SelectionChanged += new EventHandler(AskSlotmap_SelectionChanged);
            this.dg1.CellClick += new DataGridViewCellEventHandler(dg1_CellClick);
        }
        void dg1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (this.AskSlotClick != null)
            {
                // Reverses the row mapping. With 25 slots numbered from the bottom, row 0 is slot
                // 25 and row 24 is slot 1; numbered from the top, row 0 is slot 1.
                int sltNo = AskSlotTop ? e.RowIndex + 1 : slotCount - e.RowIndex;
                this.AskSlotClick(sltNo);
            }
        }

        /// <summary>
        /// At run time the rows are built in OnCreateControl, and again only for a new slot count,
        /// and keep their height after a resize. Only the designer rebuilds on resize.
        /// </summary>
        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            if (this.DesignMode)
                DrawSlotMap();
        }
        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            DrawSlotMap();
        }

        private void AskSlotmap_SelectionChanged(object sender, EventArgs e)
        {
            // Clearing the selection keeps a clicked cell from showing a highlight over its slot
            // colour.
            this.dg1.ClearSelection();
        }
        [Category(CAT_ASK), Description("Slot Count")]
        public int AskSlotCount
        {
            get { return slotCount; }
            // The grid is rebuilt here once it exists, in the designer or at run time; before
            // that, OnCreateControl builds it with the new count.
            set
            {
                slotCount = value;
                if (this.DesignMode || this.Created)
                    DrawSlotMap();
            }
        }
        [Category(CAT_ASK), Description("Numbering order top or bottom"), DefaultValue(typeof(bool), "False")]
        public bool AskSlotTop
        {
            get { return slotTop; }
            set
            {
                slotTop = value;
                ChangeCellValues();
            }
        }
        [Category(CAT_ASK), Description("View Text or SlotNo"), DefaultValue(typeof(bool), "True")]
        public bool AskViewText
        {
            get { return viewText; }
            set
            {
                viewText = value;
                ChangeCellValues();
            }
        }

        /// <summary>
        /// Refills each row from the slot whose number now belongs there, so flipping AskSlotTop
        /// moves texts and colours along with their slot numbers. Before the grid is built, slots
        /// is empty and the loop does nothing. With AskViewText off, cells are blanked but slot
        /// texts are kept, so turning it back on restores them.
        /// </summary>
        private void ChangeCellValues()
        {
            for (int i = 0; i < slots.Count; i++)
            {
                int idx = AskSlotTop ? i + 1 : slotCount - i;
                AskSlot slot = slots[idx];
                DataGridViewButtonCell cell = dg1[0, i] as DataGridViewButtonCell;
                cell.Value = this.AskViewText ? slot.Text : string.Empty;
                cell.Style.BackColor = slot.BackColor;
            }
        }
        [Category(CAT_ASK)]
        public Color AskColorText { get; set; }

        public void AskText(int slot, string text)
        {
            // Unknown slot numbers are ignored; the text is stored and is shown only when
            // AskViewText is on.
            if (slots.ContainsKey(slot))
            {
                slots[slot].Text = text;
                if (AskViewText)
                {
                    int rowIdx = AskSlotTop ? slot - 1 : slotCount - slot;
                    this.dg1[0, rowIdx].Value = text;
                }
            }
        }
        public void AskColor(int slot, Color color)
        {
            if (slots.ContainsKey(slot))
            {
                slots[slot].BackColor = color;
                // With 25 slots numbered from the bottom, slot 3 goes to row 22.
                int rowIdx = AskSlotTop ? slot - 1 : slotCount - slot;
                this.dg1[0, rowIdx].Style.BackColor = color;
            }
        }

        private void DrawSlotMap()
        {
            this.dg1.Rows.Clear();
            this.dg1.Columns.Clear();
            this.slots.Clear();
            // Integer division gives the row height and needs a positive slotCount, since zero
            // throws. Height 180 with 25 slots gives rows of 7 pixels.
            int cH = Height / slotCount;
            this.dg1.RowTemplate.Height = cH;

            dg1.Columns.Add(new DataGridViewButtonColumn() { FlatStyle = FlatStyle.Flat });
            for (int i = 0; i < slotCount; i++)
            {
                this.dg1.Rows.Add();
            }

            for (int i = 0; i < slotCount; i++)
            {
                int no = AskSlotTop ? i + 1 : slotCount - i;
                // Default labels have at least two digits, so slot 3 becomes "03".
                var slot = new AskSlot
                {
                    No = no,
                    Text = no.ToString("d2")
                };
                DataGridViewButtonCell cell = dg1[0, i] as DataGridViewButtonCell;
                cell.Style.ForeColor = this.AskColorText;
                // Selection colours copy the cell's current ones, so a selected cell looks no
                // different.
                cell.Style.SelectionBackColor = cell.Style.BackColor;
                cell.Style.SelectionForeColor = cell.Style.ForeColor;
                cell.Value = this.AskViewText ? slot.Text : string.Empty;
                slots[no] = slot;
            }
            // In the designer the control is resized to 7 * 25 + 3 = 178. That resize calls
            // DrawSlotMap again, which computes 178 / 25 = 7 and sets the same height, so it
            // settles.
            if (this.DesignMode)
            {
                this.Height = cH * this.AskSlotCount + 3;
            }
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
            this.dg1 = new DataGridView();
            ((ISupportInitialize)this.dg1).BeginInit();
            this.SuspendLayout();
            this.dg1.BackgroundColor = SystemColors.Control;
            this.dg1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dg1.Dock = DockStyle.Fill;
            this.dg1.Location = new Point(0, 0);
            this.dg1.Name = "dg1";
            this.dg1.Size = new Size(100, 180);
            this.dg1.TabIndex = 0;
            this.Controls.Add(this.dg1);
            this.Name = "AskSlotMap";
            this.Size = new Size(100, 180);
            ((ISupportInitialize)this.dg1).EndInit();
            this.ResumeLayout(false);
        }
    }

    /// <summary>
    /// Per-slot record: No is its key in slots, and the grid cell shows Text and BackColor.
    /// </summary>
    internal class AskSlot
    {
        public int No { get; set; }
        public string Text { get; set; }
        public Color BackColor { get; set; }
    }
}
