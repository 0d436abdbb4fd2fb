/*
 * Shows PLC bit and word blocks in a virtual grid, filtered by a name query, and repaints rows as
 * values change while the form is shown. DspGrid rebuilds dspBlocks, whose index is the grid row,
 * and dspRows, which maps a name to that row, and only then sets RowCount so dg1_CellValueNeeded
 * can read each cell from dspBlocks. The change handlers find a row through dspRows and repaint it
 * only while dspChgd is set, which OnAskShown and OnAskHidden toggle. Header clicks reorder
 * dspBlocks and rebuild dspRows. In write mode a double-click on a Value cell asks for a new value
 * and writes it to the PLC after confirmation.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Floware.LINQ;
using Floware.PLC;
using Floware.PLC.Model;
using Floware.Utils;
using Jaldavia.Properties;
using Jaldavia.VIEW;
using Floware.GUI;

namespace Jaldavia.FORM
{
    public partial class AskFormIO : AskForm
    {
        /// <summary>
        /// dspRows maps a block name to its index in dspBlocks, which backs the virtual grid row
        /// for row, so the two are always rebuilt together.
        /// </summary>
        Dictionary<string, int> dspRows = new Dictionary<string, int>(1024);
        /// <summary>
        /// Row i of the grid shows dspBlocks[i]; DspGrid and SortByIndex replace this list with a
        /// new sorted one rather than sorting it in place.
        /// </summary>
        List<Block> dspBlocks = new List<Block>(1024);
        /// <summary>
        /// Gates the live-update handlers; false until OnAskShown runs and again after OnAskHidden.
        /// </summary>
        bool dspChgd = false;


        public AskFormIO()
        {
            InitializeComponent();
        }
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            dg1.doubleBuffer();

            // Column indexes 0 to 6 are hard-coded in dg1_CellValueNeeded, both change handlers,
            // SortByIndex and the double-click handler, so reordering columns here means changing
            // all of them.
            dg1.ColumnCount = 7;
            dg1.Columns[0].HeaderText = "Name";
            dg1.Columns[1].HeaderText = "Address";
            dg1.Columns[2].HeaderText = "Changed";
            dg1.Columns[3].HeaderText = "Value";
            dg1.Columns[4].HeaderText = "SubText";
            dg1.Columns[5].HeaderText = "Desc";
            dg1.Columns[6].HeaderText = "SubNo";
            dg1.Columns[0].Width = 200;
            dg1.Columns[3].Width = 200;
            dg1.Columns[4].Width = 200;
            dg1.Columns[5].Width = 400;
            dg1.Columns[4].Visible = false;
            dg1.Columns[6].Visible = false;
            // VirtualMode is set in the designer, so the grid stores no values and raises this
            // event for every cell it paints.
            dg1.CellValueNeeded += dg1_CellValueNeeded;
        }
        private void dg1_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            Block block = dspBlocks[e.RowIndex];
            switch (e.ColumnIndex)
            {
                case 0:
                    e.Value = block.Name;
                    break;
                case 1:
                    e.Value = block.DspAddr;
                    break;
                case 2:
                    e.Value = block.ChgdCount;
                    break;
                case 3:
                    // A bit shows IsBitOn as the string "True" or "False", which is what the
                    // coloring below compares against; a word shows its Value.
                    if (block.IsBit)
                    {
                        BitBlock bit = block as BitBlock;
                        e.Value = bit.IsBitOn.ToString();
                    }
                    else
                    {
                        e.Value = block.Value;
                    }
                    break;
                case 4:
                    e.Value = block.SubText;
                    break;
                case 5:
                    e.Value = block.Comment;
                    break;
                case 6:
                    e.Value = block.SubNo;
                    break;
            }

            if (e.ColumnIndex == 3)
            {
                // Cells equal to "True" turn lime and every other Value cell is set back to
                // Color.Empty, so a bit that goes off loses its highlight on the next repaint.
                dg1[e.ColumnIndex, e.RowIndex].Style.BackColor = e.Value.Equals("True") ? Color.Lime : Color.Empty;
            }
        }

        /// <summary>
        /// Bounds are the first displayed row and that row plus the displayed count, partly shown
        /// rows included; with row 10 first and 20 rows shown, RangeCheck gets 10 and 30.
        /// </summary>
        bool DspCurrRow(int row)
        {
            int first = dg1.FirstDisplayedScrollingRowIndex;
            int cnt = dg1.DisplayedRowCount(true);
            return row.RangeCheck(first, first + cnt);
        }

        protected override void OnAskWordChgd(WordBlock block)
        {
            base.OnAskWordChgd(block);
            // While the form is hidden no grid work is done for word changes.
            if (!dspChgd)
            {
                return;
            }
            if (dspBlocks.Count < 1)
            {
                return;
            }
            // all view
            if (!dspRows.ContainsKey(block.Name))
            {
                return;
            }
            int rowIdx = dspRows[block.Name];
            // Rows scrolled out of view are skipped; the copy into dspBlocks and the repaint
            // happen only for displayed rows.
            if (!DspCurrRow(rowIdx))
            {
                return;
            }

            dspBlocks[rowIdx].Value = block.Value;
            // Each UpdateCellValue raises CellValueNeeded again, so columns 2 to 6 are read anew
            // from the dspBlocks entry.
            dg1.UpdateCellValue(2, rowIdx);
            dg1.UpdateCellValue(3, rowIdx);
            dg1.UpdateCellValue(4, rowIdx);
            dg1.UpdateCellValue(5, rowIdx);
            dg1.UpdateCellValue(6, rowIdx);
        }
        /// <summary>
        /// Same path as the word handler, without the count check: an empty dspRows already fails
        /// ContainsKey. Only columns 2 to 4 are repainted.
        /// </summary>
        protected override void OnAskBitChgd(BitBlock block)
        {
            base.OnAskBitChgd(block);
            if (!dspChgd)
            {
                return;
            }

            // all view
            if (!dspRows.ContainsKey(block.Name))
            {
                return;
            }
            int rowIdx = dspRows[block.Name];
            if (!DspCurrRow(rowIdx))
            {
                return;
            }
            (dspBlocks[rowIdx] as BitBlock).IsBitOn = block.IsBitOn;
            dg1.UpdateCellValue(2, rowIdx);
            dg1.UpdateCellValue(3, rowIdx);
            dg1.UpdateCellValue(4, rowIdx);

        }

        /// <summary>
        /// Nothing happens until the base form has a plc. Query terms are separated by spaces:
        /// plain terms add matches (OR), "!" terms remove names from the candidates, "&amp;" terms
        /// must all be present. For "MOTOR !ALARM &amp;RUN" the result is names containing MOTOR
        /// and RUN but not ALARM. A query with only "!" or "&amp;" terms yields no rows, since the
        /// join needs at least one plain-term hit.
        /// </summary>
        protected void DspGrid()
        {
            if (plc == null)
            {
                return;
            }
            // Rows are zeroed before the lists are cleared so the virtual grid never asks for an
            // index dspBlocks no longer holds.
            dg1.RowCount = 0;
            dspBlocks.Clear();
            dspRows.Clear();

            // Upper-casing the whole query and each name makes matching case-insensitive.
            string name = tbName.Text.Trim().ToUpper();
            if (chkBit.Checked)
            {
                if (name.empty())
                {
                    dspBlocks.AddRange(plc.AddedBits);
                }
                else
                {
                    // Repeated spaces produce empty entries, which the check below skips.
                    string[] qrys = name.Split(' ');
                    List<Block> candidates = new List<Block>(512);
                    // 검색어 3개일 경우 3개의 리스트를 merge해서 mix해서 중복제거하는 방식
                    candidates.AddRange(plc.AddedBits);
                    List<Block> hits = new List<Block>(512);
                    List<string> andCond = new List<string>();
                    foreach (string qry in qrys)
                    {
                        if (qry.empty(true))
                        {
                            continue;
                        }
                        // Order matters: a "!" term narrows candidates only for plain terms that
                        // come after it, but the final join still drops earlier hits it excludes.
                        if (qry.StartsWith("!"))
                        {
                            // exList
                            candidates = candidates.Where(x => !x.Name.ToUpper().Contains(qry.Substring(1).ToUpper())).ToList();
                        }
                        else if (qry.StartsWith("&"))
                        {
                            //문자열을 정제해서 리스트로 구성해서 마지막 join 시 where 조건으로 호출
                            andCond.Add(qry.Substring(1).ToUpper());
                            
                        }
                        else
                        {
                            // Hits accumulate per plain term, so a block matching two terms
                            // appears twice until Distinct.
                            hits.AddRange(candidates.Where(x => x.Name.ToUpper().Contains(qry.ToUpper())));
                        }

                    }
                    
                    // Joining back on Name keeps only blocks still in candidates, so a "!" term drops
                    // a name even when a plain term earlier in the text matched it. Distinct then
                    // removes repeats from names that matched several plain terms.
                    var matched = candidates.Join(hits.Distinct(),
                        a => a.Name,
                        b => b.Name,
                        (a, b) => a).Distinct();
                    foreach(string term in andCond)
                    {
                        // Each "&" term narrows the result further, so all of them must be
                        // contained in the name.
                        matched = matched.Where(x => x.Name.ToUpper().Contains(term.ToUpper())).ToList();
                    }

                    dspBlocks.AddRange(matched);
                }
            }

            if (chkWord.Checked)
            {
                if (name.empty())
                {
                    // Same query rules as the bit branch, applied to the added words.
                    dspBlocks.AddRange(plc.AddedWords);
                }
                else
                {
                    string[] qrys = name.Split(' ');
                    // 검색어 3개일 경우 3개의 리스트를 merge해서 mix해서 중복제거하는 방식
                    List<Block> candidates = new List<Block>(512);
                    candidates.AddRange(plc.AddedWords);
                    List<Block> hits = new List<Block>(512);
                    List<string> andCond = new List<string>();
                    foreach (string qry in qrys)
                    {
                        
                        if (qry.empty(true))
                        {
                            continue;
                        }
                        if (qry.StartsWith("!"))
                        {
                            // exList
                            candidates = candidates.Where(x => !x.Name.ToUpper().Contains(qry.Substring(1).ToUpper())).ToList();
                        }
                        else if (qry.StartsWith("&"))
                        {
                            //문자열을 정제해서 리스트로 구성해서 마지막 join 시 where 조건으로 호출
                            andCond.Add(qry.Substring(1).ToUpper());

                        }
                        else
                        {
                            hits.AddRange(candidates.Where(x => x.Name.ToUpper().Contains(qry.ToUpper())));
                        }

                    }
                    
                    var matched = candidates.Join(hits.Distinct(),
                        a => a.Name,
                        b => b.Name,
                        (a, b) => a).Distinct();
                    foreach (string term in andCond)
                    {
                        matched = matched.Where(x => x.Name.ToUpper().Contains(term.ToUpper())).ToList();
                    }

                    dspBlocks.AddRange(matched);


                }
            }

            // Bits and words are merged into one list ordered by name, whatever sort glyph a
            // header showed before.
            dspBlocks = dspBlocks.OrderBy(x => x.Name).ToList();

            // dspRows.Add throws on a repeated key, so names must be unique across the bits and
            // words shown together.
            for (int i = 0; i < dspBlocks.Count; i++)
            {
                dspRows.Add(dspBlocks[i].Name, i);
            }
            // Set last so the grid requests cell values only after dspBlocks and dspRows are
            // rebuilt.
            dg1.RowCount = dspBlocks.Count;
        }

        /// <summary>
        /// Toggling a kind reruns the query at once with the current text.
        /// </summary>
        private void chkBit_CheckedChanged(object sender, EventArgs e)
        {
            DspGrid();
        }

        private void chkWord_CheckedChanged(object sender, EventArgs e)
        {
            DspGrid();
        }

        /// <summary>
        /// From here on, bit and word changes repaint visible rows.
        /// </summary>
        protected override void OnAskShown()
        {
            dspChgd = true;
        }

        protected override void OnAskHidden()
        {
            dspChgd = false;
        }

        private void bRefresh_Click(object sender, EventArgs e)
        {
            DspGrid();
            // Glyphs on columns 0 to 5 are cleared and Name is marked ascending to match the order
            // DspGrid just produced.
            for (int i = 0; i < 6; i++)
            {
                dg1.Columns[i].HeaderCell.SortGlyphDirection = SortOrder.None;
            }
            dg1.Columns[0].HeaderCell.SortGlyphDirection = SortOrder.Ascending;
        }

        private void btnSaveAs_Click(object sender, EventArgs e)
        {
            // Export only runs when the grid has rows.
            if (dg1.RowCount > 0)
            {
                LINQ.csvFile(dg1, string.Empty);
            }
        }

        private void bQueryAll_Click(object sender, EventArgs e)
        {
            // An emptied query makes DspGrid list every block of each checked kind.
            tbName.Text = string.Empty;
            DspGrid();
        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            // With dspRows empty, the change handlers find no row and do nothing until the next
            // query.
            dg1.RowCount = 0;
            dspBlocks.Clear();
            dspRows.Clear();
        }

        private void dg1_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Clicks on columns beyond the seven defined ones are ignored.
            if (e.ColumnIndex >= 7) return;
            SortOrder current = dg1.Columns[e.ColumnIndex].HeaderCell.SortGlyphDirection;
            // Cycles the order: from None or Descending to Ascending, from Ascending to
            // Descending.
            SortOrder next = current == SortOrder.None || current == SortOrder.Descending
                ? SortOrder.Ascending
                : SortOrder.Descending;
            SortByIndex(e.ColumnIndex, next);
        }

        /// <summary>
        /// Only Name, Address, Changed and SubNo reorder rows; for columns 3 to 5 the list keeps
        /// its order but the header glyph still changes.
        /// </summary>
        public void SortByIndex(int index, SortOrder order)
        {
            DataGridViewColumnHeaderCell hdr = dg1.Columns[index].HeaderCell;

            switch (index)
            {
                case 0:
                    dspBlocks = order == SortOrder.Descending ?
                        dspBlocks.OrderByDescending(x => x.Name).ToList() : dspBlocks.OrderBy(x => x.Name).ToList();
                    break;
                case 1:
                    dspBlocks = order == SortOrder.Descending ?
                        dspBlocks.OrderByDescending(x => x.DspAddr).ToList() : dspBlocks.OrderBy(x => x.DspAddr).ToList();
                    break;
                case 2:
                    dspBlocks = order == SortOrder.Descending ?
                        dspBlocks.OrderByDescending(x => x.ChgdCount).ToList() : dspBlocks.OrderBy(x => x.ChgdCount).ToList();
                    break;
                case 6:
                    dspBlocks = order == SortOrder.Descending ?
                        dspBlocks.OrderByDescending(x => x.SubNo).ToList() : dspBlocks.OrderBy(x => x.SubNo).ToList();
                    break;
                default:
                    break;
            }

            hdr.SortGlyphDirection = order;
            // Live updates find rows through dspRows, so it must be rebuilt after every reorder or
            // they land on the wrong row.
            dspRows.Clear();
            for (int i = 0; i < dspBlocks.Count; i++)
            {
                dspRows.Add(dspBlocks[i].Name, i);
            }
            // Repainting makes the grid request every visible cell again from the reordered list.
            dg1.Refresh();
        }

        /// <summary>
        /// Writes happen only with Write Mode checked, on a data row, in the Value column.
        /// </summary>
        private void dg1_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (cbWriteMode.Checked == false) return;
            if (e.RowIndex < 0) return;
            if (e.ColumnIndex != 3) return;

            // The name is read from column 0, which CellValueNeeded fills from dspBlocks.
            var name = dg1[0, e.RowIndex].Value.ToString();
            // The current state is read fresh from the PLC rather than from the grid, and the
            // confirmed write sets its opposite.
            if (plc.HasBitName(name))
            {
                bool on = plc.ReadBit(name).IsBitOn;
                string msg = string.Format("{0} {1} Bit {2} => Bit {3} {4} Do you want to change ?", name, Environment.NewLine, on ? "ON" : "OFF", on ? "OFF" : "ON", Environment.NewLine);
                AskConfirm cnfrm = new AskConfirm() { AskText = msg };
                if (cnfrm.ShowDialog() == DialogResult.OK)
                {
                    plc.WriteBit(name, !on);
                }
            }
            else
            {
                WordBlock wd = plc.ReadWord(name);

                // Words with Format "A" are edited as text through the virtual keyboard; all
                // others go through the numpad.
                if (wd.Format.Equals("A"))
                {
                    var preValue = wd.Value;
                    AskVirtualKB keyboard = new AskVirtualKB();
                    if( keyboard.ShowDialog() == DialogResult.OK)
                    {
                        var curValue = keyboard.AskValue;
                        string msg2 = string.Format("[ {0} ]{1} Pre value =[{2}], New Value = [{3}] : Do you want to change ?", name, Environment.NewLine, preValue, curValue);
                        AskConfirm cnfrm = new AskConfirm() { AskText = msg2 };
                        if (cnfrm.ShowDialog() == DialogResult.OK)
                        {
                            plc.WriteWord(name, curValue);
                        }
                    }
                } else
                {
                    double oldValue = wd.DoubleValue;
                    AskNumpad numpad = new AskNumpad() { AskOrgV = wd.Value, AskTitle = wd.Name };
                    if (numpad.ShowDialog() == DialogResult.OK)
                    {
                        string entered = numpad.AskNewV;
                        double newValue = entered.doubleOf();
                        // When the entered text converts to the same double as the current value,
                        // the method returns without asking or writing.
                        if (oldValue == newValue) return;

                        string msg2 = string.Format("[ {0} ]{1} Pre value =[{2}], New Value = [{3}] : Do you want to change ?", name, Environment.NewLine, oldValue, entered);
                        AskConfirm cnfrm = new AskConfirm() { AskText = msg2 };
                        if (cnfrm.ShowDialog() == DialogResult.OK)
                        {
                            // The entered text is written as typed, not the converted double.
                            plc.WriteWord(name, entered);
                        }
                    }

                }
            }
        }
    }
}
