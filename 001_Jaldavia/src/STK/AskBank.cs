/*
 * Shows a storage shelf bank as a grid of flat button cells, one column per bay and one row per
 * level, with a bay-to-level dictionary of AskShelf records behind it. ViewEnable rebuilds the
 * grid and the dictionary from the counts and numbering flags. It must run before the per-shelf
 * setters, which ignore bay and level pairs missing from the dictionary, and before cells are
 * painted or clicked. The setters change a record and restyle its cell. The painting handler draws
 * each cell's border in the record's color, and clicks turn a cell back into a shelf id and raise
 * events.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Floware.LINQ;

namespace Jaldavia.STK {
	/// <summary>
	/// A read-only grid where each cell stands for one shelf; shelf state lives in bayLevels, while
	/// the cells hold only the label text and colors.
	/// </summary>
	[Description("STK Shelf's Bank")]
	[ToolboxItem(true)]
	[Browsable(true)]
	[DefaultEvent("Click")]
	public class AskBank : DataGridView {

		const string CAT_ASK = "ASK";
		/// <summary>
		/// Written as the cell text instead of the shelf id when AskLabelShow is false.
		/// </summary>
		const string EMPTY_ID = "";

		int countBay;
		int countLevel;
		bool bayRight;
		bool levelTop;
		bool labelShow;
		IContainer components;
		public AskBank() {
			InitializeComponent();

			// Both counts start at 10, but the grid stays empty until ViewEnable builds it.
			countBay = countLevel = 10;
			InitGridView();

			Margin = new Padding { All = 1 };
			

			AskColorNotUsed = Color.DarkRed;
			AskColorFull = Color.SpringGreen;
			AskColorEmpty = SystemColors.Control;
			AskColorText = SystemColors.ControlDarkDark;
			labelShow = true;

			this.SelectionChanged += AskBank_SelectionChanged;
			this.CellPainting += AskBank_CellPainting;

		}

		/// <summary>
		/// Called from the constructor and again at the start of every DrawShelfs, so these
		/// settings are reapplied on each rebuild.
		/// </summary>
		void InitGridView() {
			DoubleBuffered = true;
			ReadOnly = true;
			MultiSelect = false;
			AllowUserToAddRows = false; //그리드 뷰 최하단에 row가 추가된 상태로 보여지는거 제거
			AllowUserToDeleteRows = false;
			AllowUserToOrderColumns = false;
			AllowUserToResizeColumns = false;
			AllowUserToResizeRows = false;
			CellBorderStyle = DataGridViewCellBorderStyle.None;
			ColumnHeadersVisible = false;
			EnableHeadersVisualStyles = false;
			RowHeadersVisible = false;
			EditMode = DataGridViewEditMode.EditProgrammatically;

			BorderStyle = BorderStyle.None;
			CellBorderStyle = DataGridViewCellBorderStyle.None;
			AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
			AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.None;
			ScrollBars = ScrollBars.None;
			SelectionMode = DataGridViewSelectionMode.CellSelect;
			ShowCellErrors = false;
			ShowCellToolTips = false;
			ShowEditingIcon = false;
			ShowRowErrors = false;
		}

		/// <summary>
		/// When true, bay 1 is the rightmost column. DrawShelfs reads this when building cells,
		/// while painting, clicks, GetCellID and the setters read it on every call.
		/// </summary>
		[Category(CAT_ASK)]
		[Description("Numbering order left or right")]
		[DefaultValue(typeof(bool), "False")]
		public bool AskBayRight {
			get {
				return bayRight;
			}
			set {
				bayRight = value;
			}
		}

		/// <summary>
		/// When true, level 1 is the top row; otherwise level 1 is the bottom row.
		/// </summary>
		[Category(CAT_ASK)]
		[Description("Numbering order top or bottom")]
		[DefaultValue(typeof(bool), "False")]
		public bool AskLevelTop {
			get {
				return levelTop;
			}
			set {
				levelTop = value;
			}
		}

		/// <summary>
		/// Read only when cell text is written (DrawShelfs and AskId), so changing it does not
		/// relabel cells already filled.
		/// </summary>
		[Category(CAT_ASK)]
		[Description("Display shelf id")]
		[DefaultValue(typeof(bool), "True")]
		public bool AskLabelShow {
			get {
				return labelShow;
			}
			set {
				labelShow = value;
			}
		}

		[Category(CAT_ASK)]
		public Color AskColorText { get; set; }

		[Category(CAT_ASK)]
		public Color AskColorNotUsed { get; set; }

		[Category(CAT_ASK)]
		public Color AskColorEmpty { get; set; }

		[Category(CAT_ASK)]
		public Color AskColorFull { get; set; }

		[Category(CAT_ASK)]
		[Description("Columns Count")]
		public int AskCountBay {
			get {
				return countBay;
			}
			set {
				countBay = value;
			}
		}

		/// <summary>
		/// Must be nonzero before ViewEnable, because DrawShelfs divides Height by it.
		/// </summary>
		[Category(CAT_ASK)]
		[Description("Rows Count")]
		public int AskCountLevel {
			get {
				return countLevel;
			}
			set {
				countLevel = value;
			}
		}

		/// <summary>
		/// Outer key is the bay number and inner key the level number, both starting at 1, so a
		/// shelf is found as bayLevels[bay][level].
		/// </summary>
		Dictionary<int, Dictionary<int, AskShelf>> bayLevels = new Dictionary<int, Dictionary<int, AskShelf>>(500);

		private class AskShelf {

			private string id;
			public string Id {
				get {
					// With no id set, the id is built from Bay and Level as two-digit numbers, so
					// bay 3, level 7 gives 0307.
					if (id.empty()) {
						return "{0:d2}{1:d2}".format(Bay, Level);
					}
					else {
						return id;
					}
				}
				set { id = value; }
			}
			public bool Used { get; set; }
			public bool Occupied { get; set; }
			public int Bay { get; set; }
			public int Level { get; set; }
			public bool Visible { get; set; }
			public Color BorderColor { get; set; }
		}

		/// <summary>
		/// Left empty, so nothing is painted behind the cells; the CellPainting handler draws every
		/// cell itself.
		/// </summary>
		protected override void PaintBackground(Graphics graphics, Rectangle clipBounds, Rectangle gridBounds) {
		}



		private void AskBank_CellPainting(object sender, DataGridViewCellPaintingEventArgs e) {

			//dgv는 각 셀을 표시하면서 cellpainting이벤트 호출하며, 셀 당 한 번씩만 호출된다. 또한 그리기가 다 끝나고 나면 전체 표시된 grid를 대상으로 paint이벤트가 발생된다.
			if (e.ColumnIndex > -1 & e.RowIndex > -1) {
				// Row and column indexes turn into shelf numbers here. With 10 levels and
				// AskLevelTop false, row 0 is level 10. With 10 bays and AskBayRight true, column
				// 0 is bay 10. The same mapping is repeated in OnCellClick,
				// OnCellMouseDoubleClick, DrawShelfs and GetCellID, so all of them must change
				// together. The counts are the grid's own, as DrawShelfs last built it.
				int level = AskLevelTop ? e.RowIndex + 1 : RowCount - e.RowIndex;
				int bay = AskBayRight ? ColumnCount - e.ColumnIndex : e.ColumnIndex + 1;

				AskShelf data = bayLevels[bay][level];

				// All three pens share the shelf's border color and width 1, so the choice of pen
				// for an edge does not change what is drawn.
				using (Pen linePenBorder = new Pen(data.BorderColor, 1))
				using (Pen linePenBorderb = new Pen(data.BorderColor, 1))
				using (Pen linePenBorderSub = new Pen(data.BorderColor, 1)) {

					Point topLeft = new Point(e.CellBounds.Left, e.CellBounds.Top);
					Point topRight = new Point(e.CellBounds.Right - 1, e.CellBounds.Top);
					Point bottomRight = new Point(e.CellBounds.Right - 1, e.CellBounds.Bottom - 1);
					Point bottomLeft = new Point(e.CellBounds.Left, e.CellBounds.Bottom - 1);

					if (this[e.ColumnIndex, e.RowIndex].Selected) {

						// The parts list leaves out Border, so the grid's own cell borders are not
						// drawn; the lines below replace them.
						e.Paint(e.ClipBounds, DataGridViewPaintParts.Background | DataGridViewPaintParts.ContentBackground | DataGridViewPaintParts.ContentForeground | DataGridViewPaintParts.ErrorIcon | DataGridViewPaintParts.Focus | DataGridViewPaintParts.SelectionBackground);


						// Width and height are reduced by 1 so the rectangle stays inside the
						// cell, because Right and Bottom lie just outside it.
						e.Graphics.DrawRectangle(linePenBorderSub, new Rectangle(e.CellBounds.Left, e.CellBounds.Top, e.CellBounds.Width - 1, e.CellBounds.Height - 1));

						e.Handled = true;

						return;
					}


					e.Paint(e.ClipBounds, DataGridViewPaintParts.Background | DataGridViewPaintParts.ContentBackground | DataGridViewPaintParts.ContentForeground | DataGridViewPaintParts.ErrorIcon | DataGridViewPaintParts.Focus | DataGridViewPaintParts.SelectionBackground);

					//left-top
					if (e.RowIndex == 0) {//top
						// Each cell draws all four of its sides, so an inner edge shared by two
						// neighbours is drawn by both.
						e.Graphics.DrawLine(linePenBorder, topLeft, topRight);
					}
					if (e.ColumnIndex == 0) {//left
						e.Graphics.DrawLine(linePenBorder, topLeft, bottomLeft);
					}

					//right-bottom
					if (e.RowIndex == this.RowCount - 1) {//bottom
						e.Graphics.DrawLine(linePenBorderb, bottomRight, bottomLeft);
					}
					else {
						e.Graphics.DrawLine(linePenBorder, bottomRight, bottomLeft);
					}
					if (e.ColumnIndex == this.ColumnCount - 1) {//right
						e.Graphics.DrawLine(linePenBorderb, bottomRight, topRight);
					}
					else {
						e.Graphics.DrawLine(linePenBorder, bottomRight, topRight);
					}

					if (e.RowIndex > 0) {//top
						e.Graphics.DrawLine(linePenBorderb, topLeft, topRight);
					}
					if (e.ColumnIndex > 0) {//left
						e.Graphics.DrawLine(linePenBorderb, topLeft, bottomLeft);
					}

					// Marking the event handled stops the grid from painting the cell again in its
					// default way.
					e.Handled = true;

				}
			}
		}

		private void AskBank_SelectionChanged(object sender, EventArgs e) {

			// Any selection a click makes is undone at once, so cells never stay highlighted;
			// click handling does not depend on selection.
			ClearSelection();
		}

		/// <summary>
		/// Holds the id of the last clicked or double-clicked shelf and is set before the event is
		/// raised, so handlers can also read it from the control.
		/// </summary>
		public string AskClicked { get; set; }
		[Browsable(true)]
		[Category(CAT_ASK)]
		public event Action<string> AskShelfClick;

		[Browsable(true)]
		[Category(CAT_ASK)]
		public event Action<string> AskShelfDoubleClick;

		protected override void OnCellClick(DataGridViewCellEventArgs e) {
			base.OnCellClick(e);

			int bay = AskBayRight ? ColumnCount - e.ColumnIndex : e.ColumnIndex + 1;
			int level = AskLevelTop ? e.RowIndex + 1 : RowCount - e.RowIndex;

			// The lookup needs the grid built by DrawShelfs, since the bay and level keys come
			// from there.
			AskClicked = bayLevels[bay][level].Id;
			if (AskShelfClick != null)
				AskShelfClick(AskClicked);

		}

		protected override void OnCellMouseDoubleClick(DataGridViewCellMouseEventArgs e) {
			base.OnCellMouseDoubleClick(e);

			int bay = AskBayRight ? ColumnCount - e.ColumnIndex : e.ColumnIndex + 1;
			int level = AskLevelTop ? e.RowIndex + 1 : RowCount - e.RowIndex;

			AskClicked = bayLevels[bay][level].Id;
			if (AskShelfDoubleClick != null)
				AskShelfDoubleClick(AskClicked);
		}

		protected override void OnCreateControl() {

		}

		public void ViewEnable() {
			DrawShelfs();
		}

		void DrawShelfs() {
			Rows.Clear();
			Columns.Clear();
			bayLevels.Clear();
			InitGridView();

			// Integer division: a 205-pixel-high control with 10 levels gives rows 20 pixels high,
			// and the 5 leftover pixels stay unused.
			int height = Height / countLevel;

			RowTemplate.Height = height;

			for (int i = 0; i < countBay; i++) {
				// With Fill column sizing, the bay columns share the control's width equally.
				Columns.Add(new DataGridViewButtonColumn { FlatStyle = FlatStyle.Flat });
			}

			for (int i = 0; i < countLevel; i++) {
				Rows.Add();
			}

			//Grid view정렬이 index순이므로 row,column 숫자도 입력 수로 표시
			for (int bayIdx = 0; bayIdx < countBay; bayIdx++) {
				for (int levelIdx = 0; levelIdx < countLevel; levelIdx++) {
					// Same mapping as the painting handler: with 10 levels and AskLevelTop false,
					// levelIdx 0 becomes level 10.
					int level = AskLevelTop ? levelIdx + 1 : countLevel - levelIdx;
					int bay = AskBayRight ? countBay - bayIdx : bayIdx + 1;

					AskShelf data = new AskShelf {
						Bay = bay,
						Level = level,
						Used = true,
						Occupied = false,
						Visible = true,
						BorderColor = Color.DarkGray
					};

					// The grid indexer takes the column first and then the row.
					this[bayIdx, levelIdx].Value = labelShow ? data.Id : EMPTY_ID;
					DataGridViewButtonCell cell = this[bayIdx, levelIdx] as DataGridViewButtonCell;
					cell.Style.BackColor = AskColorEmpty;
					cell.Style.ForeColor = AskColorText;

					// Selection colors copy the normal ones so a selected cell looks unchanged.
					cell.Style.SelectionBackColor = cell.Style.BackColor;
					cell.Style.SelectionForeColor = cell.Style.ForeColor;

					// The inner dictionary is created when the first level of each bay is added.
					if (!bayLevels.ContainsKey(bay)) {
						bayLevels[bay] = new Dictionary<int, AskShelf>(AskCountLevel);
					}
					bayLevels[bay][level] = data;
				}
			}

			Invalidate();
		}

		public void AskId(int bay, int level, string id) {
			if (bayLevels.ContainsKey(bay) && bayLevels[bay].ContainsKey(level)) {
				// Inverse of the cell-to-shelf mapping: with 10 columns and AskBayRight true, bay
				// 10 lands in column 0.
				int colIdx = AskBayRight ? ColumnCount - bay : bay - 1;
				int rowIdx = AskLevelTop ? level - 1 : RowCount - level;
				this[colIdx, rowIdx].Value = labelShow ? id : EMPTY_ID;
				// The id is stored even when labels are hidden, so clicks and GetCellID still
				// report it.
				bayLevels[bay][level].Id = id;
			}
		}

		public void AskZoneColor(int bay, int level, Color zoneColor) {
			if (bayLevels.ContainsKey(bay) && bayLevels[bay].ContainsKey(level)) {
				// BorderColor lives only in the AskShelf record, so no cell property changes;
				// Refresh forces a repaint so the painting handler picks up the new color.
				bayLevels[bay][level].BorderColor = zoneColor;
				Refresh();
			}
		}

		public void AskUsed(int bay, int level, bool used) {
			// The cell is restyled only when the flag actually changes; AskVisible and AskOccupied
			// follow the same rule.
			if (bayLevels.ContainsKey(bay) && bayLevels[bay].ContainsKey(level) && bayLevels[bay][level].Used != used) {
				bayLevels[bay][level].Used = used;
				ChangeColor(bayLevels[bay][level]);
			}
		}

		public void AskVisible(int bay, int level, bool visible) {
			if (bayLevels.ContainsKey(bay) && bayLevels[bay].ContainsKey(level) && bayLevels[bay][level].Visible != visible) {
				bayLevels[bay][level].Visible = visible;
				ChangeColor(bayLevels[bay][level]);
			}
		}

		public void AskOccupied(int bay, int level, bool occupied) {
			if (bayLevels.ContainsKey(bay) && bayLevels[bay].ContainsKey(level) && bayLevels[bay][level].Occupied != occupied) {
				bayLevels[bay][level].Occupied = occupied;
				ChangeColor(bayLevels[bay][level]);
			}
		}

		public void AskOccupied(int bay, int level, bool occupied, Color customColor) {
			if (bayLevels.ContainsKey(bay) && bayLevels[bay].ContainsKey(level)) {
				// Unlike the overload without a color, this one restyles even when Occupied is
				// unchanged, so a new customColor is always applied.
				bayLevels[bay][level].Occupied = occupied;
				ChangeColor(bayLevels[bay][level], customColor);
			}
		}

		/// <summary>
		/// Priority of styles: a hidden shelf overrides everything else, an unused shelf gets white
		/// text on AskColorNotUsed, and otherwise Occupied chooses between AskColorFull and
		/// AskColorEmpty.
		/// </summary>
		void ChangeColor(AskShelf shelf) {
			int rowIdx = AskLevelTop ? shelf.Level - 1 : RowCount - shelf.Level;
			int colIdx = AskBayRight ? ColumnCount - shelf.Bay : shelf.Bay - 1;
			DataGridViewCell cell = this[colIdx, rowIdx];
			cell.Style.ForeColor = AskColorText;
			if (shelf.Used) {
				cell.Style.BackColor = shelf.Occupied ? AskColorFull : AskColorEmpty;
			}
			else {
				cell.Style.BackColor = AskColorNotUsed;
				cell.Style.ForeColor = Color.White;
			}
			if (!shelf.Visible) {
				// The chained assignment sets text, back and both selection colors to the grid's
				// BackgroundColor, so the cell and its label blend into the background.
				cell.Style.ForeColor = cell.Style.BackColor = cell.Style.SelectionBackColor = cell.Style.SelectionForeColor = BackgroundColor;
			}
		}

		/// <summary>
		/// Same as the other ChangeColor, except that an occupied shelf gets customColor instead of
		/// AskColorFull.
		/// </summary>
		void ChangeColor(AskShelf shelf, Color customColor) {
			int rowIdx = AskLevelTop ? shelf.Level - 1 : RowCount - shelf.Level;
			int colIdx = AskBayRight ? ColumnCount - shelf.Bay : shelf.Bay - 1;
			DataGridViewCell cell = this[colIdx, rowIdx];
			cell.Style.ForeColor = AskColorText;
			if (shelf.Used) {
				cell.Style.BackColor = shelf.Occupied ? customColor : AskColorEmpty;
			}
			else {
				cell.Style.BackColor = AskColorNotUsed;
				cell.Style.ForeColor = Color.White;
			}
			if (!shelf.Visible) {
				cell.Style.ForeColor = cell.Style.BackColor = cell.Style.SelectionBackColor = cell.Style.SelectionForeColor = BackgroundColor;
			}
		}

		/// <summary>
		/// Takes grid indexes (column, row) and maps them to bay and level the same way the
		/// painting handler does.
		/// </summary>
		public string GetCellID(int colIdx, int rowIdx) {
			int level = AskLevelTop ? rowIdx + 1 : RowCount - rowIdx;
			int bay = AskBayRight ? ColumnCount - colIdx : colIdx + 1;

			if (bayLevels.ContainsKey(bay) && bayLevels[bay].ContainsKey(level)) {
				return bayLevels[bay][level].Id;
			}
			else {
				// Indexes that map to no stored shelf give an empty string instead of throwing.
				return String.Empty;
			}
		}

		#region Component Designer generated code	
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing) {
			// Only managed components are released when disposing is true; base cleanup runs in
			// both cases.
			if (disposing) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
			this.SuspendLayout();
			this.AllowUserToAddRows = false;
			this.AllowUserToDeleteRows = false;
			this.AllowUserToResizeColumns = false;
			this.AllowUserToResizeRows = false;
			this.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
			this.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.ColumnHeadersVisible = false;
			this.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
			this.EnableHeadersVisualStyles = false;
			this.MultiSelect = false;
			this.RowHeadersVisible = false;
			this.RowTemplate.Height = 23;
			this.ScrollBars = System.Windows.Forms.ScrollBars.None;
			this.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
			this.ShowCellErrors = false;
			this.ShowCellToolTips = false;
			this.ShowEditingIcon = false;
			this.ShowRowErrors = false;
			((System.ComponentModel.ISupportInitialize)(this)).EndInit();
			this.ResumeLayout(false);
		}

		#endregion

	}
}
