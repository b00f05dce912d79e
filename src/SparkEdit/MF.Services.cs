/*
 * Services in the data grid can be edited, deleted, reordered, added to or removed from favourite
 * lists, and the details of the selected one shown, all against the shared `dataSet` tables that
 * the grid is bound to through `bindingSource`. Grid key presses, double-clicks and context-menu
 * items all go through `AddEditDelProg`, which opens the edit dialog, deletes rows or hands off to
 * `MoveUpDownRow`. Reordering must be wrapped in `ServiceOffRule` and `ServiceOnRule`, so that
 * cascading deletes are off while rows are rearranged and are back on afterwards. Each change to
 * the data ends in `Changed()`, and `dgv_SelectionChanged` is called again to refresh the status
 * bar and picon.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Xml.Serialization;


namespace SparkEdit
{
    public partial class MF : Form
    {
        /// <summary>
        /// Chooses the action from the key: Return edits (only with exactly one selected row),
        /// Delete removes every selected row after a Yes/No prompt, and the numpad Add/Subtract
        /// keys move the selection down/up. An empty grid does nothing.
        /// </summary>
        void AddEditDelProg(Keys Key)
        {
            #region AddEditDelProg
            if (dgv.RowCount != 0)
            {
                DataRow rowS;
                // With several rows selected, Return does nothing, because the dialog can only
                // show one service.
                if (Key == Keys.Return && dgv.SelectedRows.Count == 1)
                {
                    using (ProgChange fprog = new ProgChange())
                    {
                        rowS = FindCurrentRow();
                        // The satellite and transponder rows are looked up by their key together
                        // with `prefix`; the `[0]` index throws if no matching row exists.
                        DataRow rowS2 = dataSet.Tables["sat"].Select("sat_key = '" + rowS["sat_key"].ToString() + "' AND prefix = '" + rowS["prefix"].ToString() + "'")[0];
                        fprog.title.Text = rowS2["name"].ToString();
                        DataRow rowS3 = dataSet.Tables["transponder"].Select("tp_key = '" + rowS["tp_key"].ToString() + "' AND prefix = '" + rowS["prefix"].ToString() + "'")[0];
                        fprog.title.Text = fprog.title.Text + "   " + GetTransponder(rowS3) + "   " + ModulationModeUS(rowS3["modulation_mode"].ToString());

                        fprog.name.Text = rowS["name"].ToString();
                        fprog.service_id.Text = rowS["service_id"].ToString();
                        fprog.video_pid.Text = rowS["video_pid"].ToString();
                        fprog.audio_pid.Text = rowS["audio_pid"].ToString();
                        fprog.pcr_pid.Text = rowS["pcr_pid"].ToString();
                        fprog.encrypt.Checked = StrToBool(rowS["encrypt"].ToString());
                        fprog.block.Checked = StrToBool(rowS["block"].ToString());
                        fprog.bskip.Checked = StrToBool(rowS["bskip"].ToString());
                        fprog.piconname = GetPiconName(rowS["sat_key"].ToString(), rowS["tp_key"].ToString(), rowS["service_id"].ToString(), rowS["prefix"].ToString());
                        // The main window's picon is released and hidden while the dialog is open;
                        // `dgv_SelectionChanged` reloads it afterwards.
                        if (pbPicon.Image != null) pbPicon.Image.Dispose();
                        pbPicon.Visible = false;

                        fprog.prEdit = true;
                        // Only services whose prefix is "S" leave the picon in the dialog
                        // unblocked.
                        if (rowS["prefix"].ToString() != "S") fprog.BlockPicon = true;
                        fprog.ShowDialog();
                        if (fprog.DialogResult == DialogResult.OK)
                        {
                            SaveProg(fprog);
                        }
                        // Runs on both OK and Cancel, so the status bar and picon match the
                        // possibly edited row.
                        dgv_SelectionChanged(null, null);

                    }
                }
                else if (Key == Keys.Delete)
                {
                    // The bound table decides the wording: the main TV/radio lists get one
                    // message, and favourite views get the other.
                    string tabl = bindingSource.DataMember;
                    string mess;
                    if (tabl == "progTV" || tabl == "progRadio") mess = SparkEditLang.Del;
                    else mess = SparkEditLang.FavDel;
                    if (dgv.SelectedRows.Count > 1)
                        mess = mess + " " + SparkEditLang.Selected + " (" + dgv.SelectedRows.Count + SparkEditLang.pcs + ") " + SparkEditLang.Services + "?";
                    else
                        mess = mess + " " + SparkEditLang.Service + " " + dgv.CurrentRow.Cells["name"].Value.ToString() + "?";
                    if (MessageBox.Show(mess, SparkEditLang.NameProg, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        string tablDetail = string.Empty;
                        // A detail view such as "detailTV_FAV" maps to its favourite table:
                        // removing the first 6 characters leaves "TV_FAV", giving "progTV_FAV".
                        // The row is then deleted from both tables.
                        if (tabl.IndexOf("detail") == 0)
                        {
                            tablDetail = tabl;
                            tabl = tabl.Substring(6, tabl.Length - 6);
                            tabl = "prog" + tabl;
                        }
                        string favid = string.Empty;

                        // Each selected grid row is matched back to its data row by `service_key`.
                        // In a favourite view the `fav_id` of the current row also narrows the
                        // match, so the same service in other favourite lists is kept.
                        foreach (DataGridViewRow row in dgv.SelectedRows)
                        {
                            DataRow[] rows;
                            if (tablDetail == string.Empty)
                            {
                                rows = dataSet.Tables[tabl].Select("service_key = '" + row.Cells["service_key"].Value.ToString() + "'");
                            }
                            else
                            {
                                favid = FindCurrentRow()["fav_Id"].ToString();
                                rows = dataSet.Tables[tabl].Select("service_key = '" + row.Cells["service_key"].Value.ToString() + "' AND fav_id = '" + favid + "'");
                            }
                            // `[0]` assumes exactly one matching row; if there is none, `Select`
                            // returns an empty array and this throws.
                            dataSet.Tables[tabl].Rows.Remove(rows[0]);
                            if (tablDetail != string.Empty)
                            {
                                rows = dataSet.Tables[tablDetail].Select("service_key = '" + row.Cells["service_key"].Value.ToString() + "' AND fav_id = '" + favid + "'");
                                dataSet.Tables[tablDetail].Rows.Remove(rows[0]);
                            }
                        }
                        if (dgv.CurrentRow != null) dgv.BindingContext[dgv.DataSource, dgv.DataMember].Position = dgv.CurrentRow.Index; // Mono leaves the position one row below the highlighted one
                        // Rebuilds the status bar and picon for whatever row is now selected after
                        // the removal.
                        dgv_SelectionChanged(null, null);
                        Changed();
                    }
                }
                else if (Key == Keys.Add || Key == Keys.Subtract)
                {
                    MoveUpDownRow(Key);
                }
            }
            #endregion
        }
        /// <summary>
        /// A double-click behaves like pressing Return: it edits the single selected service.
        /// </summary>
        private void dgv_DoubleClick(object sender, EventArgs e)
        {
            AddEditDelProg(Keys.Return);
        }
        /// <summary>
        /// Adds up the locations of the control and of every ancestor except the top-level one. The
        /// result is the control's position inside the top-level container. For example, a button
        /// at (5,5) in a panel at (10,20) on a form gives (15,25). A control with no parent gives
        /// (0,0).
        /// </summary>
        public static Point GetGreatParentLocation(Control control)
        {
            if (control.Parent == null) return new Point(0, 0);
            Point p = control.Location;
            // The loop stops when the current control's parent has no parent, so the outermost
            // container's own location is never added.
            while (control.Parent.Parent != null)
            {
                control = control.Parent;
                Point l = control.Location;
                p.X = p.X + l.X;
                p.Y = p.Y + l.Y;
            }
            return p;
        }

        /// <summary>
        /// Only Return, Delete and the numpad Add/Subtract keys are handled. Setting `Handled`
        /// stops the grid's own handling, such as Return moving to the next row.
        /// </summary>
        private void dgv_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                AddEditDelProg(e.KeyCode);
                e.Handled = true;
            }
            else if (e.KeyCode == Keys.Delete || e.KeyCode == Keys.Add || e.KeyCode == Keys.Subtract)
            {
                AddEditDelProg(e.KeyCode);
                e.Handled = true;
            }
        }

        /// <summary>
        /// Saves a renamed favourite-list node. The edit is always cancelled so that only the text
        /// set here is kept. The name is written to both the TV and radio favourite-name tables.
        /// </summary>
        private void tvServices_AfterLabelEdit(object sender, NodeLabelEditEventArgs e)
        {
            string[] table = new string[] { "favTV_FAV", "favRadio_FAV" };
            string fav_id_filter = "fav_Id = '" + tvServices.SelectedNode.Tag.ToString() + "'";
            e.CancelEdit = true;
            // A null label means editing ended without a change; the default "FAV" + (Tag + 1)
            // name is only restored if the node text is empty. For example, Tag 0 gives "FAV1".
            if (e.Label == null)
            {
                if (e.Node.Text == "") tvServices.SelectedNode.Text = "FAV" + (Convert.ToInt32(e.Node.Tag) + 1).ToString();
            }
            else if (e.Label.Trim() == "") tvServices.SelectedNode.Text = "FAV" + (Convert.ToInt32(e.Node.Tag) + 1).ToString();
            else tvServices.SelectedNode.Text = e.Label.Trim();

            // The row for this `fav_Id` is updated in each of the two tables, or created if that
            // table has none yet, so TV and radio always carry the same list name.
            for (int i = 0; i < table.Length; i++)
            {
                DataTable dt = dataSet.Tables[table[i]];
                DataRow[] rows = dt.Select(fav_id_filter);
                if (rows.Length > 0)
                    rows[0]["name"] = tvServices.SelectedNode.Text;
                else
                {
                    DataRow newrow = dataSet.Tables[table[i]].NewRow();
                    newrow["name"] = tvServices.SelectedNode.Text;
                    newrow["fav_id"] = tvServices.SelectedNode.Tag;
                    dataSet.Tables[table[i]].Rows.Add(newrow);
                }
            }
            // Label editing is switched off again, so each rename needs it to be enabled once
            // more.
            tvServices.LabelEdit = false;
            Changed();
        }
        private void cmDGV_Edit_Click(object sender, EventArgs e)
        {
            AddEditDelProg(Keys.Return);
        }
        private void cmDGV_Del_Click(object sender, EventArgs e)
        {
            AddEditDelProg(Keys.Delete);
        }
        /// <summary>
        /// Applies the dialog's check marks to one service: an unchecked box removes the service
        /// from that favourite list, and a checked box adds it. An indeterminate box is skipped,
        /// leaving the service's membership of that list untouched.
        /// </summary>
        private void SaveFav(FavChange ffav, string service_key)
        {
            DataTable tblDetail = dataSet.Tables[GetTableNameFAV(false)];
            DataTable tblFav = dataSet.Tables[GetTableNameFAV(true)];

            for (int i = 0; i < ffav.clbFAV.Items.Count; i++)
            {
                if (ffav.clbFAV.GetItemCheckState(i) == CheckState.Indeterminate)
                {
                    continue;
                }
                DataRowView rowFAV = (DataRowView)ffav.clbFAV.Items[i];
                DataRow[] rowD = tblDetail.Select("fav_id = '" + rowFAV["fav_id"].ToString() + "' AND service_key = '" + service_key + "'");
                // Removal needs both an existing detail row and an unchecked box. The matching
                // rows in the favourite table are removed too, so the two tables stay paired.
                if (rowD.Length > 0 & !ffav.clbFAV.GetItemChecked(i))
                {
                    foreach (DataRow rr in rowD)
                        tblDetail.Rows.Remove(rr);

                    rowD = tblFav.Select("fav_id = '" + rowFAV["fav_id"].ToString() + "' AND service_key = '" + service_key + "'");
                    foreach (DataRow rr in rowD)
                        tblFav.Rows.Remove(rr);
                }
                else if (rowD.Length == 0 & ffav.clbFAV.GetItemChecked(i))
                {
                    // Adding writes a detail row, then copies every column of the service's row
                    // from the table named after the current tab into the favourite table. The
                    // favourite table must therefore have all of that table's columns.
                    DataRow row = tblDetail.NewRow();
                    row["service_key"] = service_key;
                    row["fav_id"] = rowFAV["fav_id"].ToString();
                    tblDetail.Rows.Add(row);

                    row = tblFav.NewRow();
                    DataTable dtFAV = dataSet.Tables[tabControl.SelectedTab.Name];
                    DataRow[] rwF = dtFAV.Select("service_key = '" + service_key + "'");
                    // `rwF[0]` expects the service to exist in the current tab's table.
                    for (int j = 0; j < dtFAV.Columns.Count; j++)
                    {
                        row[dtFAV.Columns[j].ColumnName] = rwF[0][dtFAV.Columns[j].ColumnName];
                    }

                    row["fav_id"] = rowFAV["fav_id"].ToString();
                    tblFav.Rows.Add(row);
                }
            }
        }
        /// <summary>
        /// Opens the favourites dialog for the selected services. It works only on the TV and radio
        /// tabs; any other tab returns at once.
        /// </summary>
        private void cmDGV_AddFAV_Click(object sender, EventArgs e)
        {
            using (FavChange ffav = new FavChange())
            {
                DataTable dt;
                if (tabControl.SelectedTab.Name == "progTV") dt = dataSet.Tables["favTV_FAV"];
                else if (tabControl.SelectedTab.Name == "progRadio") dt = dataSet.Tables["favRadio_FAV"];
                else return;

                ffav.clbFAV.Items.Clear();
                // The checklist shows one item per favourite list, taking its value from `fav_id`
                // and its text from `name`.
                ffav.clbFAV.DataSource = dt;
                ffav.clbFAV.ValueMember = dt.Columns["fav_id"].ColumnName;
                ffav.clbFAV.DisplayMember = dt.Columns["name"].ColumnName;

                dt = dataSet.Tables[GetTableNameFAV(false)];
                int[] rs = SelectedRowsIndex();

                bool[] flagBoolean = new bool[ffav.clbFAV.Items.Count];
                for (int i = 0; i < ffav.clbFAV.Items.Count; i++)
                {
                    DataRowView rw = (DataRowView)ffav.clbFAV.Items[i];
                    int numsel = 0;
                    for (int j = 0; j < rs.Length; j++)
                    {
                        DataRow[] rows = dt.Select("fav_id = '" + rw["fav_id"].ToString() + "' AND service_key = '" + dgv.Rows[rs[j]].Cells["service_key"].Value.ToString() + "'");
                        if (rows.Length > 0) numsel = numsel + 1;
                    }
                    flagBoolean[i] = false;
                    // Each list's box is checked when every selected service is already in it, and
                    // indeterminate when only some are. For example, with 3 services selected and
                    // 2 already in the list, `numsel` is 2 and the box is indeterminate.
                    if (numsel == dgv.SelectedRows.Count) ffav.clbFAV.SetItemChecked(i, true);
                    else if (numsel > 0)
                    {
                        ffav.clbFAV.SetItemCheckState(i, CheckState.Indeterminate);
                        flagBoolean[i] = true;
                    }
                }
                // `flagBoolean` marks the lists that started indeterminate; it is handed to the
                // dialog through the checklist's `Tag`.
                ffav.clbFAV.Tag = flagBoolean;

                ffav.ShowDialog();
                if (ffav.DialogResult == DialogResult.OK)
                {
                    // On OK the selection is saved one service at a time, walking the row indexes
                    // from last to first.
                    for (int i = rs.Length - 1; i >= 0; i--)
                        SaveFav(ffav, dgv.Rows[rs[i]].Cells["service_key"].Value.ToString());
                    dgv.Refresh();
                    Changed();
                }
            }
        }
        /// <summary>
        /// Prepares the grid's context menu. It disables moving rows inside the favourites node,
        /// selects the row under the cursor, cancels the menu when the click is not on a cell, and
        /// allows Edit only for a single selection.
        /// </summary>
        private void cmDGV_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (tvServices.SelectedNode == nodeFav)
            {
                cmDGV_MoveUp.Enabled = false;
                cmDGV_MoveDown.Enabled = false;
            }
            else
            {
                cmDGV_MoveUp.Enabled = true;
                cmDGV_MoveDown.Enabled = true;
            }

            DataGridView grid = dgv;

            grid.Focus();
            ContextMenuStrip menu = (ContextMenuStrip)sender;
            Point menuLocationWithinGrid = new Point(menu.Left, menu.Top);
            // The cursor position is converted to grid client coordinates for the hit test.
            menuLocationWithinGrid = dgv.PointToClient(Cursor.Position);

            DataGridView.HitTestInfo hittest = grid.HitTest(menuLocationWithinGrid.X, menuLocationWithinGrid.Y);

            if (hittest.Type == DataGridViewHitTestType.Cell)
            {
                // Right-clicking a row outside the current selection replaces the selection with
                // that row. Right-clicking inside a multi-row selection keeps it.
                if (!grid.SelectedRows.Contains(grid.Rows[hittest.RowIndex]))
                    grid.ClearSelection();
                grid[hittest.ColumnIndex, hittest.RowIndex].Selected = true;
                // The current cell follows the click only for a single selection, because moving
                // the current cell would otherwise collapse a multi-row selection.
                if (grid.SelectedRows.Count == 1)
                    grid.CurrentCell = grid[hittest.ColumnIndex, hittest.RowIndex];
            }
            else
            {
                // Clicks on headers or empty space open no menu.
                e.Cancel = true;
            }

            if (dgv.SelectedRows.Count > 1) cmDGV_Edit.Enabled = false;
            else cmDGV_Edit.Enabled = true;
        }
        /// <summary>
        /// Returns true when each element equals the one before it minus `step`. For example, with
        /// step -1, [2,3,4] passes because 3-1=2 and 4-1=3. Arrays with zero or one element always
        /// pass.
        /// </summary>
        private bool EtoPosledovatelnost(int[] array, int step)
        {
            //тест на поледовательность
            bool result = true;
            for (int i = 1; i < array.Length; i++)
                if (array[i] + step != array[i - 1])
                {
                    result = false;
                    break;
                }
            return result;
        }
        /// <summary>
        /// Indexes come in the order of the `SelectedRows` collection and are not sorted;
        /// `MoveUpDownRow` sorts them itself.
        /// </summary>
        private int[] SelectedRowsIndex()
        {
            int[] indexselrows = new int[dgv.SelectedRows.Count];
            for (int i = 0; i < dgv.SelectedRows.Count; i++) indexselrows[i] = dgv.SelectedRows[i].Index;
            return indexselrows;
        }
        /// <summary>
        /// Turns off constraint checking and sets every listed foreign key's delete rule to None.
        /// While rows are rearranged, removing a parent row then does not cascade into
        /// transponders, services or favourites. It must be followed by `ServiceOnRule`.
        /// </summary>
        private void ServiceOffRule()
        {
            dataSet.EnforceConstraints = false;
            ForeignKeyConstraint foreignKeyConstraint = (ForeignKeyConstraint)dataSet.Tables["transponder"].Constraints["FK_SatTp"];
            foreignKeyConstraint.DeleteRule = Rule.None;
            foreignKeyConstraint = (ForeignKeyConstraint)dataSet.Tables["progTV"].Constraints["FK_SatProgTV"];
            foreignKeyConstraint.DeleteRule = Rule.None;
            foreignKeyConstraint = (ForeignKeyConstraint)dataSet.Tables["progTV"].Constraints["FK_TpProgTV"];
            foreignKeyConstraint.DeleteRule = Rule.None;
            foreignKeyConstraint = (ForeignKeyConstraint)dataSet.Tables["progRadio"].Constraints["FK_SatProgRadio"];
            foreignKeyConstraint.DeleteRule = Rule.None;
            foreignKeyConstraint = (ForeignKeyConstraint)dataSet.Tables["progRadio"].Constraints["FK_TpProgRadio"];
            foreignKeyConstraint.DeleteRule = Rule.None;
            foreignKeyConstraint = (ForeignKeyConstraint)dataSet.Tables["progTV_FAV"].Constraints["FK_ProgTV_FAV"];
            foreignKeyConstraint.DeleteRule = Rule.None;
            foreignKeyConstraint = (ForeignKeyConstraint)dataSet.Tables["progTV_FAV"].Constraints["FK_ProgTV_FAV1"];
            foreignKeyConstraint.DeleteRule = Rule.None;
            foreignKeyConstraint = (ForeignKeyConstraint)dataSet.Tables["progRadio_FAV"].Constraints["FK_ProgRadio_FAV"];
            foreignKeyConstraint.DeleteRule = Rule.None;
            foreignKeyConstraint = (ForeignKeyConstraint)dataSet.Tables["progRadio_FAV"].Constraints["FK_ProgRadio_FAV1"];
            foreignKeyConstraint.DeleteRule = Rule.None;
            foreignKeyConstraint = (ForeignKeyConstraint)dataSet.Tables["detailTV_FAV"].Constraints["FK_detailTV_FAV"];
            foreignKeyConstraint.DeleteRule = Rule.None;
            foreignKeyConstraint = (ForeignKeyConstraint)dataSet.Tables["detailTV_FAV"].Constraints["FK_detailTV_FAV1"];
            foreignKeyConstraint.DeleteRule = Rule.None;
            foreignKeyConstraint = (ForeignKeyConstraint)dataSet.Tables["detailRadio_FAV"].Constraints["FK_detailRadio_FAV"];
            foreignKeyConstraint.DeleteRule = Rule.None;
            foreignKeyConstraint = (ForeignKeyConstraint)dataSet.Tables["detailRadio_FAV"].Constraints["FK_detailRadio_FAV1"];
            foreignKeyConstraint.DeleteRule = Rule.None;
        }
        /// <summary>
        /// Puts every foreign key back to cascading deletes, in the same set that `ServiceOffRule`
        /// changes.
        /// </summary>
        private void ServiceOnRule()
        {
            ForeignKeyConstraint foreignKeyConstraint = (ForeignKeyConstraint)dataSet.Tables["transponder"].Constraints["FK_SatTp"];
            foreignKeyConstraint.DeleteRule = Rule.Cascade;
            foreignKeyConstraint = (ForeignKeyConstraint)dataSet.Tables["progTV"].Constraints["FK_SatProgTV"];
            foreignKeyConstraint.DeleteRule = Rule.Cascade;
            foreignKeyConstraint = (ForeignKeyConstraint)dataSet.Tables["progTV"].Constraints["FK_TpProgTV"];
            foreignKeyConstraint.DeleteRule = Rule.Cascade;
            foreignKeyConstraint = (ForeignKeyConstraint)dataSet.Tables["progRadio"].Constraints["FK_SatProgRadio"];
            foreignKeyConstraint.DeleteRule = Rule.Cascade;
            foreignKeyConstraint = (ForeignKeyConstraint)dataSet.Tables["progRadio"].Constraints["FK_TpProgRadio"];
            foreignKeyConstraint.DeleteRule = Rule.Cascade;

            foreignKeyConstraint = (ForeignKeyConstraint)dataSet.Tables["progTV_FAV"].Constraints["FK_ProgTV_FAV"];
            foreignKeyConstraint.DeleteRule = Rule.Cascade;
            foreignKeyConstraint = (ForeignKeyConstraint)dataSet.Tables["progTV_FAV"].Constraints["FK_ProgTV_FAV1"];
            foreignKeyConstraint.DeleteRule = Rule.Cascade;
            foreignKeyConstraint = (ForeignKeyConstraint)dataSet.Tables["progRadio_FAV"].Constraints["FK_ProgRadio_FAV"];
            foreignKeyConstraint.DeleteRule = Rule.Cascade;
            foreignKeyConstraint = (ForeignKeyConstraint)dataSet.Tables["progRadio_FAV"].Constraints["FK_ProgRadio_FAV1"];
            foreignKeyConstraint.DeleteRule = Rule.Cascade;

            foreignKeyConstraint = (ForeignKeyConstraint)dataSet.Tables["detailTV_FAV"].Constraints["FK_detailTV_FAV"];
            foreignKeyConstraint.DeleteRule = Rule.Cascade;
            foreignKeyConstraint = (ForeignKeyConstraint)dataSet.Tables["detailTV_FAV"].Constraints["FK_detailTV_FAV1"];
            foreignKeyConstraint.DeleteRule = Rule.Cascade;
            foreignKeyConstraint = (ForeignKeyConstraint)dataSet.Tables["detailRadio_FAV"].Constraints["FK_detailRadio_FAV"];
            foreignKeyConstraint.DeleteRule = Rule.Cascade;
            foreignKeyConstraint = (ForeignKeyConstraint)dataSet.Tables["detailRadio_FAV"].Constraints["FK_detailRadio_FAV1"];
            foreignKeyConstraint.DeleteRule = Rule.Cascade;

            // Switching enforcement back on checks every constraint in the data set and throws if
            // any row was left breaking one.
            dataSet.EnforceConstraints = true;
        }
        /// <summary>
        /// Moves the selected rows one step up (Subtract, `shag` -1) or down (Add, `shag` +1). Each
        /// selected data row is passed to `MoveRow` together with an anchor row, then scrolling and
        /// selection are restored.
        /// </summary>
        private void MoveUpDownRow(Keys Key)
        {
            if (dgv.SelectedRows.Count == 0) return;
            int[] indexselrows = SelectedRowsIndex();

            // After sorting, and reversing for Add, `indexselrows[0]` is always the leading row in
            // the direction of the move: the topmost when moving up, the bottommost when moving
            // down.
            Array.Sort(indexselrows);
            if (Key == Keys.Add) Array.Reverse(indexselrows);

            int shag = 0;
            if (Key == Keys.Subtract) shag = -1;
            else if (Key == Keys.Add) shag = 1;

            // If the leading row is already at the edge, a single row or a gap-free block cannot
            // move, so the method returns. Away from the edge, rows inside the favourites node are
            // not moved.
            if (Key == Keys.Subtract && indexselrows[0] == 0 || Key == Keys.Add && dgv.RowCount == indexselrows[0] + 1)
            {
                if (indexselrows.Length == 1) return;
                if (EtoPosledovatelnost(indexselrows, shag)) return;
            }
            else if (tvServices.SelectedNode == nodeFav) return;

            // Slot 0 holds the anchor row. Slots 1 to n hold the selected data rows in the sorted
            // order, so slot i matches `indexselrows[i-1]`.
            DataRow[] selecteddatarow = new DataRow[indexselrows.Length + 1];
            int i;
            for (i = 0; i < indexselrows.Length; i++)
            {
                foreach (DataGridViewRow row in dgv.SelectedRows)
                    if (row.Index == indexselrows[i])
                    {
                        selecteddatarow[i + 1] = (row.DataBoundItem as DataRowView).Row;
                        break;
                    }
            }
            int start = 1;
            // Normally the anchor is the neighbour just beyond the leading row in the move
            // direction.
            if ((indexselrows[0] != 0 & indexselrows[0] != dgv.Rows.Count - 1) || dgv.SelectedRows.Count == 1)
            {
                selecteddatarow[0] = (dgv.Rows[indexselrows[0] + shag].DataBoundItem as DataRowView).Row;
            }
            else
            {
                // The leading row sits at the edge, so the rows already packed against it stay
                // put. The anchor becomes the row just past the first gap, and moving starts from
                // the first row after that gap. For example, moving [0,1,4] up: the gap is between
                // 1 and 4, the anchor is row 2, and `start` is 3, so only row 4 is moved. The
                // contiguous-edge case has already returned, so a gap is always found here.
                selecteddatarow[0] = null;
                start = 1;
                for (; start < indexselrows.Length; start++)
                    if (indexselrows[start - 1] != indexselrows[start] + shag)
                    {
                        selecteddatarow[0] = (dgv.Rows[indexselrows[start - 1] - shag].DataBoundItem as DataRowView).Row;
                        start++;
                        break;
                    }
            }

            // The delete rules must be relaxed before `MoveRow` runs and restored afterwards.
            ServiceOffRule();

            using (DataTable dt = dataSet.Tables[bindingSource.DataMember])
            {
                for (i = start; i < selecteddatarow.Length; i++) MoveRow(dt, "service_key", shag, selecteddatarow[i], selecteddatarow[0]);
            }

            int colIndex = dgv.CurrentCell.ColumnIndex;
            // `count_display_row` is the margin, in rows, kept between the leading row and the
            // visible edge before the view scrolls by one.
            byte count_display_row = 4;

            int indexfirstrowdisplay = dgv.FirstDisplayedScrollingRowIndex;
            int indexlastrowdisplay = indexfirstrowdisplay + dgv.DisplayedRowCount(false) - 1;

            // If the leading row is off screen, the view is centred on the block. For example,
            // with 21 visible rows, lead 100 and 3 selected: 100 - 10 - 1 = 89.
            if (indexselrows[0] < indexfirstrowdisplay || indexselrows[0] > indexlastrowdisplay)
                indexfirstrowdisplay = indexselrows[0] - (dgv.DisplayedRowCount(false) - 1) / 2 - indexselrows.Length / 2;
            else if (Key == Keys.Add && indexselrows[0] + shag * count_display_row >= indexlastrowdisplay)
            {
                // Moving down near the bottom scrolls one row. The old position is kept if the new
                // one would pass the last row.
                indexfirstrowdisplay = indexfirstrowdisplay + shag;
                if (indexfirstrowdisplay > dgv.Rows.Count - 1) indexfirstrowdisplay = dgv.FirstDisplayedScrollingRowIndex;
            }
            else if (Key == Keys.Subtract && indexselrows[0] + shag * count_display_row <= indexfirstrowdisplay)
            {
                indexfirstrowdisplay = indexfirstrowdisplay + shag;
                if (indexfirstrowdisplay < 0) indexfirstrowdisplay = dgv.FirstDisplayedScrollingRowIndex;
            }

            // The first displayed row is finally clamped to the range 0 to Rows.Count-1.
            if (indexfirstrowdisplay < 0) indexfirstrowdisplay = 0;
            else if (indexfirstrowdisplay > dgv.Rows.Count - 1) indexfirstrowdisplay = dgv.Rows.Count - 1;

            ServiceOnRule();

            dgv.ClearSelection();

            // The selection is rebuilt as a contiguous block of n rows starting one step past the
            // old leading row. `m` counts outward from it (+i going up, -i going down). At the
            // edge `shag` becomes 0, so the block stays where it was.
            int m = 0;
            for (i = 0; i < indexselrows.Length; i++)
            {
                if (Key == Keys.Subtract) m = i;
                else if (Key == Keys.Add) m = -i;
                if (indexselrows[0] == 0 && Key == Keys.Subtract || indexselrows[0] == dgv.Rows.Count - 1 && Key == Keys.Add) shag = 0;
                dgv.Rows[indexselrows[0] + shag + m].Selected = true;
                // The current cell is moved only for a single row, so that a multi-row selection
                // is kept.
                if (i == 0 && indexselrows.Length == 1) dgv.CurrentCell = dgv.Rows[indexselrows[0] + shag + m].Cells[colIndex];
            }
            dgv.FirstDisplayedScrollingRowIndex = indexfirstrowdisplay;
            Changed();
        }
        private void cmDGV_MoveUp_Click(object sender, EventArgs e)
        {
            MoveUpDownRow(Keys.Subtract);
        }
        private void cmDGV_MoveDown_Click(object sender, EventArgs e)
        {
            MoveUpDownRow(Keys.Add);
        }
        private void mAbout_Click(object sender, EventArgs e)
        {
            using (AboutBox formAbout = new AboutBox())
            {
                formAbout.ShowDialog();
            }
        }
        /// <summary>
        /// Parses `value` as a decimal integer and returns it in upper-case hex, padded to at least
        /// 4 digits. For example, "256" gives "100", then "0100". Non-numeric text throws.
        /// </summary>
        string StringToHex(string value)
        {
            string res = Convert.ToString(Convert.ToInt32(value), 16).ToUpper();
            while (res.Length < 4)
                res = "0" + res;
            return res;
        }
        /// <summary>
        /// Refreshes the status bar (satellite, transponder, FEC, modulation, and SID/VPID/APID in
        /// hex) and the picon. Only a single selected row shows details; otherwise the fields and
        /// picon are cleared. Also called directly with null arguments after edits and deletes.
        /// </summary>
        private void dgv_SelectionChanged(object sender, EventArgs e)
        {
            DataRow[] rows;
            DataRow row = null;
            if (dgv.SelectedRows.Count == 1) row = FindCurrentRow();

            try
            {
                if (row != null && dgv.SelectedRows.Count == 1)
                {
                    // Looks up the satellite and transponder by `prefix` plus their key, as the
                    // edit dialog does. A failed lookup or hex conversion is caught and stops the
                    // update at that point.
                    rows = dataSet.Tables["sat"].Select("prefix = '" + row["prefix"] + "' AND sat_key = '" + row["sat_key"].ToString() + "'");
                    tsInfoCh.Text = rows[0]["name"].ToString();

                    rows = dataSet.Tables["transponder"].Select("prefix = '" + row["prefix"] + "' AND tp_key = '" + row["tp_key"].ToString() + "'");
                    tsInfoCh.Text = tsInfoCh.Text + "   " + GetTransponder(rows[0]) + "   " + rows[0]["fec"].ToString() + "   " + ModulationModeUS(rows[0]["modulation_mode"].ToString());

                    if (Convert.ToString(dgv.CurrentRow.Cells["service_id"].Value) != "") tsSID.Text = "SID " + StringToHex(dgv.CurrentRow.Cells["service_id"].Value.ToString());
                    else tsSID.Text = "";

                    if (Convert.ToString(dgv.CurrentRow.Cells["video_pid"].Value) != "") tsVPID.Text = "VPID " + StringToHex(dgv.CurrentRow.Cells["video_pid"].Value.ToString());
                    else tsVPID.Text = "";

                    if (Convert.ToString(dgv.CurrentRow.Cells["audio_pid"].Value) != "") tsAPID.Text = "APID " + StringToHex(dgv.CurrentRow.Cells["audio_pid"].Value.ToString());
                    else tsAPID.Text = "";
                }
                else
                {
                    tsInfoCh.Text = string.Empty;
                    tsSID.Text = string.Empty;
                    tsVPID.Text = string.Empty;
                    tsAPID.Text = string.Empty;
                }
            }
            catch { }
            // The previous picon is disposed before it is replaced.
            if (pbPicon.Image != null) pbPicon.Image.Dispose();
            // No picon is loaded while the progress bar is showing.
            if (dgv.SelectedRows.Count == 1 && !ProgressBar.Visible)
            {
                try
                {
                    string namepic = GetPiconName(row["sat_key"].ToString(), row["tp_key"].ToString(), row["service_id"].ToString(), row["prefix"].ToString());
                    // The picon file is `DirPathPic` plus the name from `GetPiconName`. A missing
                    // or unreadable file leaves no image.
                    pbPicon.Image = Image.FromFile(DirPathPic + namepic);
                }
                catch
                {
                    pbPicon.Image = null;
                }
            }
            else pbPicon.Image = null;
            // The picon box is visible only when an image was actually loaded.
            if (pbPicon.Image != null) pbPicon.Visible = true;
            else pbPicon.Visible = false;
        }
        private void MF_Resize(object sender, EventArgs e)
        {
            // Keeps the picon pinned to the top-right of `pTop`, 1 pixel from the right edge.
            pbPicon.Location = new Point(pTop.Width - pbPicon.Size.Width - 1, 0);
            if (IncSearch.Visible) PosIncSearch();
        }
        /// <summary>
        /// When the filter box loses focus while empty, the grey placeholder text is restored;
        /// otherwise the typed text stays in black.
        /// </summary>
        private void FilterCh_Leave(object sender, EventArgs e)
        {
            if (FilterCh.Text == "")
            {
                FilterEnable(false);
            }
            else
            {
                FilterEnable(true);
            }
        }
        /// <summary>
        /// False puts back the placeholder text in light grey; true only switches the colour to
        /// black.
        /// </summary>
        private void FilterEnable(bool fl)
        {
            if (!fl)
            {
                FilterCh.Text = SparkEditLang.FilterText;
                FilterCh.ForeColor = Color.FromName("LightGray");
            }
            else
            {
                FilterCh.ForeColor = Color.Black;
            }
        }
        /// <summary>
        /// Clears the placeholder on entry so the user types into an empty box; real filter text is
        /// kept.
        /// </summary>
        private void FilterCh_Enter(object sender, EventArgs e)
        {
            if (FilterCh.Text == SparkEditLang.FilterText) FilterCh.Text = "";
            FilterEnable(true);
        }
        /// <summary>
        /// Every text change, including setting the placeholder, re-runs `dgvFilter`.
        /// </summary>
        private void FilterCh_TextChanged(object sender, EventArgs e)
        {
            dgvFilter();
        }
        private void cbFilterSR_SelectedIndexChanged(object sender, EventArgs e)
        {
            dgvFilter();
        }
        /// <summary>
        /// Maps a numeric FEC code string to its rate text. "1" to "7" each have a rate; any other
        /// value, such as "0" or "9", gives "AUTO".
        /// </summary>
        private string FecDreamboxToSpark(string fecDreambox)
        {
            string fecSpark = "";
            switch (fecDreambox)
            {
                case "1":
                    fecSpark = "1/2";
                    break;
                case "2":
                    fecSpark = "2/3";
                    break;
                case "3":
                    fecSpark = "3/4";
                    break;
                case "4":
                    fecSpark = "5/6";
                    break;
                case "5":
                    fecSpark = "7/8";
                    break;
                case "6":
                    fecSpark = "8/9";
                    break;
                case "7":
                    fecSpark = "3/5";
                    break;
                default:
                    fecSpark = "AUTO";
                    break;
            }
            return fecSpark;
        }
        /// <summary>
        /// Maps "1" to QPSK and "2" to 8PSK. Any other code gives an empty string.
        /// </summary>
        private string modulationDreamboxToSpark(string modulationDreambox)
        {
            string modulationSpark = "";
            switch (modulationDreambox)
            {
                case "1":
                    modulationSpark = "QPSK";
                    break;
                case "2":
                    modulationSpark = "8PSK";
                    break;
            }
            return modulationSpark;
        }
        /// <summary>
        /// Codes "0" and "2" both map to H, and "1" and "3" both map to V. Anything else gives an
        /// empty string.
        /// </summary>
        private string polarizationDreamboxToSpark(string polarizationDreambox)
        {
            string polarizationSpark = "";
            switch (polarizationDreambox)
            {
                case "0":
                    polarizationSpark = "H";
                    break;
                case "1":
                    polarizationSpark = "V";
                    break;
                case "2":
                    polarizationSpark = "H";
                    break;
                case "3":
                    polarizationSpark = "V";
                    break;
            }
            return polarizationSpark;
        }
    }
}
