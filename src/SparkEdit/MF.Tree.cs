/*
 * Handles the services tree. Keyboard keys, context-menu items and double-clicks all go to
 * AddEditDelSatTpFav, which acts by the selected node's Level and by whether it sits under
 * nodeSat, nodeTer, nodeCable or nodeFav. Edit dialogs are filled from rows of the dataSet tables
 * and shown modally, and on OK they are saved back by TerSaveTp, SaveTp or SaveSat. Row reordering
 * moves a row inside its DataTable and then the matching tree node, between ServiceOffRule and
 * ServiceOnRule calls. The rest binds the grid on tab change, copies service edits into FAV detail
 * tables and builds picon file names.
 */
using System;
using System.Linq;
using System.Data;
using System.Windows.Forms;
using System.Collections.Generic;

namespace SparkEdit
{
    public partial class MF
    {
        #region Ter

        /// <summary>
        /// Saves a TerTpChange dialog into the transponder table and the tree. It returns true when
        /// nothing changed or the save worked, and false for an unusable selection or an exception.
        /// The Insert loop in AddEditDelSatTpFav reopens the dialog while this returns false.
        /// </summary>
        bool TerSaveTp(TerTpChange tpchange)
        {
            bool result = true;
            string[] split;
            // An unmodified dialog counts as success: Changed() is not called and the caller's
            // loop ends.
            if (!tpchange.Modified) return result;//если не было изменений то выходим

            try
            {
                DataRow dr;
                if (tpchange.prEdit)
                {
                    // In edit mode the row is found by the dialog's tp_key, the parent group's
                    // sat_key and prefix 'T'. If nothing matches, [0] throws, and the general
                    // catch below reports it.
                    dr = dataSet.Tables["transponder"].Select("tp_key = '" + tpchange.tp_key.Text + "' AND sat_key = '" + GetTag(tvServices.SelectedNode.Parent.Tag.ToString())[1] + "' AND prefix = 'T'")[0];
                    dr["frequency"] = tpchange.frequency.Text.Trim();
                    // Band is stored with a "MHZ" suffix, so "8" is saved as "8MHZ". The edit path
                    // strips the suffix again before filling the dialog.
                    dr["band"] = tpchange.band.Text.Trim() + "MHZ";
                    dr["channel_no"] = tpchange.channel_no.Text.Trim();


                    // The node text is rebuilt from the updated row so the tree shows the new
                    // values.
                    tvServices.SelectedNode.Text = GetTransponder(dr);
                }
                else
                {
                    TreeNode root;
                    // A new terrestrial transponder goes under nodeTer whether that group or one
                    // of its transponders is selected. Any other selection returns false without
                    // saving.
                    if (tvServices.SelectedNode.Level == 1 && tvServices.SelectedNode == nodeTer)
                    {
                        split = GetTag(tvServices.SelectedNode.Tag.ToString());
                        root = tvServices.SelectedNode;//если выбрана терестрия то добавляем в ного
                    }
                    else if (tvServices.SelectedNode.Level == 2 && tvServices.SelectedNode.Parent == nodeTer)
                    {
                        split = GetTag(tvServices.SelectedNode.Parent.Tag.ToString());
                        root = tvServices.SelectedNode.Parent;//если выбран терестриал тр, то добавляем в его родителя
                    }
                    else return false;
                    dr = dataSet.Tables["transponder"].NewRow();
                    dr["tp_key"] = tpchange.tp_key.Text.Trim();
                    dr["sat_key"] = split[1];
                    dr["frequency"] = tpchange.frequency.Text.Trim();
                    dr["band"] = tpchange.band.Text.Trim() + "MHZ";
                    dr["channel_no"] = tpchange.channel_no.Text;
                    dr["prefix"] = split[0];
                    // Adding the row can raise ConstraintException when a table constraint rejects
                    // it; the catch below reports that as an existing transponder.
                    dataSet.Tables["transponder"].Rows.Add(dr);
                    // The tree node is added only after the table accepted the row, so a rejected
                    // row leaves the tree unchanged.
                    tvTpAdd(root, dr, split[0]);

                }
            }
            catch (ConstraintException)
            {
                MessageBox.Show(SparkEditLang.TpAlreadyExistsRequest, SparkEditLang.NameProg, MessageBoxButtons.OK, MessageBoxIcon.Information);
                result = false;
            }
            catch (Exception ex) { MessageBox.Show(ex.Message, SparkEditLang.NameProg, MessageBoxButtons.OK, MessageBoxIcon.Information); result = false; }
            if (result) Changed();
            return result;
        }

        #endregion

        #region Sat
        /// <summary>
        /// Returns one more than the largest value in the column over non-deleted rows: keys 1, 4
        /// and 2 give 5, and an empty table gives 1. Every value must convert to Int32.
        /// </summary>
        int GenerateID(string TableName, string ColumnName)
        {
            int result = 0;
            foreach (DataRow dr in dataSet.Tables[TableName].Rows)
            {
                // Deleted rows are skipped because reading their current values throws.
                if (dr.RowState == DataRowState.Deleted) continue;
                int gindex = Convert.ToInt32(dr[ColumnName]);
                if (gindex > result) result = gindex;

            }
            return result + 1;
        }
        #endregion
        /// <summary>
        /// Central handler for tree commands: Return edits, Insert adds, Delete removes, and Add or
        /// Subtract moves the selected node. The exact action depends on the node's Level and on
        /// which group node is its parent or grandparent.
        /// </summary>
        private void AddEditDelSatTpFav(Keys Key)
        {
            // With an empty tree there is no SelectedNode to inspect, so every command stops here.
            if (tvServices.Nodes.Count == 0) return;//если нет елементов выходим
            if (Key == Keys.Return)
            {
                if (tvServices.SelectedNode.Level == 1 && tvServices.SelectedNode.Parent == nodeFav)
                {
                    // FAV groups are renamed in place, and LabelEdit is switched on just before
                    // BeginEdit.
                    tvServices.LabelEdit = true;
                    tvServices.SelectedNode.BeginEdit();
                }
                else if (tvServices.SelectedNode.Level == 2)
                {
                    if (tvServices.SelectedNode.Parent == nodeSat)
                    {
                        SatChange satchange = new SatChange();
                        try
                        {

                            // split[0] is used as the prefix and split[1] as the key taken from
                            // the node Tag.
                            string[] split = GetTag(tvServices.SelectedNode.Tag.ToString());
                            DataRow row = dataSet.Tables["sat"].Select("prefix = '" + split[0] + "' AND sat_key = '" + split[1] + "'")[0];
                            satchange.sat_key.Text = row["sat_key"].ToString();
                            satchange.name.Text = row["name"].ToString();
                            // Longitude and the combo boxes go through helper calls that convert
                            // or look up the stored value for display.
                            satchange.longitude.Text = LongitudeUS(row["longitude"].ToString(), satchange);
                            FindItemComboBox(satchange.cbLNB, row["lnb"].ToString());
                            FindItemComboBox(satchange.cbK22, row["k22"].ToString());
                            FindItemComboBox(satchange.cbV12, row["v12"].ToString());
                            FindItemComboBox(satchange.cbPower, row["power"].ToString());
                            FindItemComboBox(satchange.cbDiseqc1_0, row["diseqc1.0"].ToString());
                            FindItemComboBox(satchange.cbDiseqc1_1, row["diseqc1.1"].ToString());
                            FindItemComboBox(satchange.cbMotor, row["motor"].ToString());
                            satchange.UserFreq.Text = row["UserFreq"].ToString();
                            satchange.prEdit = true;
                            satchange.ShowDialog();
                            // Changes are written back only when the dialog returned OK. The
                            // dialog is disposed in finally whichever way it ends.
                            if (satchange.DialogResult == DialogResult.OK) SaveSat(satchange);
                        }
                        finally
                        {
                            if (satchange != null) satchange.Dispose();
                        }
                    }
                    else if (tvServices.SelectedNode.Parent == nodeTer)
                    {
                        TerTpChange tpchange = new TerTpChange();
                        try
                        {
                            string[] split = GetTag(tvServices.SelectedNode.Tag.ToString());
                            // Transponder rows are matched by prefix, tp_key and the sat_key taken
                            // from the parent group node's Tag.
                            DataRow row = dataSet.Tables["transponder"].Select("prefix = '" + split[0] + "' AND tp_key = '" + split[1] + "' AND sat_key = '" + GetTag(tvServices.SelectedNode.Parent.Tag.ToString())[1] + "'")[0];
                            tpchange.tp_key.Text = row["tp_key"].ToString();
                            tpchange.frequency.Text = row["frequency"].ToString();
                            // Reverses the "MHZ" suffix added on save, so "8MHZ" is shown as "8".
                            tpchange.band.Text = row["band"].ToString().Substring(0, row["band"].ToString().IndexOf("MHZ")).Trim();
                            tpchange.channel_no.Text = row["channel_no"].ToString();
                            tpchange.prEdit = true;
                            tpchange.ShowDialog();
                            if (tpchange.DialogResult == DialogResult.OK) TerSaveTp(tpchange);
                        }
                        finally
                        {
                            if (tpchange != null) tpchange.Dispose();
                        }
                    }
                    else if (tvServices.SelectedNode.Parent == nodeCable)
                    {
                        CableTpChange tpchange = new CableTpChange();
                        try
                        {
                            string[] split = GetTag(tvServices.SelectedNode.Tag.ToString());
                            DataRow row = dataSet.Tables["transponder"].Select("prefix = '" + split[0] + "' AND tp_key = '" + split[1] + "' AND sat_key = '" + GetTag(tvServices.SelectedNode.Parent.Tag.ToString())[1] + "'")[0];
                            tpchange.tp_key.Text = row["tp_key"].ToString();
                            tpchange.frequency.Text = row["frequency"].ToString();
                            tpchange.symbol_rate.Text = row["symbol_rate"].ToString();
                            // Cable transponders are saved through SaveTp, as satellite ones are,
                            // and not through TerSaveTp.
                            FindItemComboBox(tpchange.cbModulation_mode, row["modulation_mode"].ToString());
                            tpchange.prEdit = true;
                            tpchange.ShowDialog();
                            if (tpchange.DialogResult == DialogResult.OK)
                            {
                                SaveTp(tpchange);
                            }
                        }
                        finally
                        {
                            if (tpchange != null) tpchange.Dispose();
                        }
                    }
                }
                else if (tvServices.SelectedNode.Level == 3 && tvServices.SelectedNode.Parent.Parent == nodeSat)
                {
                    TpChange tpchange = new TpChange();
                    try
                    {
                        string[] split = GetTag(tvServices.SelectedNode.Tag.ToString());
                        // Level-3 nodes are the transponders of a satellite, and their parent node
                        // supplies the sat_key.
                        DataRow row = dataSet.Tables["transponder"].Select("prefix = '" + split[0] + "' AND tp_key = '" + split[1] + "' AND sat_key = '" + GetTag(tvServices.SelectedNode.Parent.Tag.ToString())[1] + "'")[0];
                        tpchange.tp_key.Text = row["tp_key"].ToString();
                        tpchange.frequency.Text = row["frequency"].ToString();
                        FindItemComboBox(tpchange.cbPolarization, row["polarization"].ToString());
                        tpchange.symbol_rate.Text = row["symbol_rate"].ToString();
                        FindItemComboBox(tpchange.cbFEC, row["fec"].ToString());
                        // The stored modulation mode goes through ModulationModeUS before it is
                        // looked up in the combo box.
                        FindItemComboBox(tpchange.cbModulation_mode, ModulationModeUS(row["modulation_mode"].ToString()));
                        tpchange.prEdit = true;
                        tpchange.ShowDialog();
                        if (tpchange.DialogResult == DialogResult.OK) SaveTp(tpchange);
                    }
                    finally
                    {
                        if (tpchange != null) tpchange.Dispose();
                    }
                }
            }
            else if (Key == Keys.Insert)
            {
                if (tvServices.SelectedNode.Level == 1 && tvServices.SelectedNode == nodeSat)
                {
                    SatChange satchange = new SatChange();
                    try
                    {
                        satchange.prEdit = false;
                        // A new satellite gets the next sat_key from GenerateID, plus preset combo
                        // indexes and a preset UserFreq. Each preset index must exist in that
                        // combo's item list.
                        satchange.sat_key.Text = GenerateID("sat", "sat_key").ToString();
                        satchange.cbLNB.SelectedIndex = 0;
                        satchange.cbV12.SelectedIndex = 0;
                        satchange.cbPower.SelectedIndex = 3;
                        satchange.cbDiseqc1_0.SelectedIndex = 0;
                        satchange.cbDiseqc1_1.SelectedIndex = 0;
                        satchange.cbMotor.SelectedIndex = 0;
                        satchange.UserFreq.Text = "5150";

                        satchange.ShowDialog();
                        if (satchange.DialogResult == DialogResult.OK) SaveSat(satchange);
                    }
                    finally { if (satchange != null) satchange.Dispose(); }
                }
                else if ((tvServices.SelectedNode.Level == 2 && tvServices.SelectedNode.Parent == nodeSat) || (tvServices.SelectedNode.Level == 3 && tvServices.SelectedNode.Parent.Parent == nodeSat))
                {
                    // Insert on a satellite or on one of its transponders opens the same
                    // new-transponder dialog.
                    TpChange tpchange = new TpChange();
                    try
                    {
                        tpchange.prEdit = false;
                        tpchange.tp_key.Text = GenerateID("transponder", "tp_key").ToString();
                        // The same dialog reopens, keeping the entered values, for as long as the
                        // save returns false; a non-OK result ends the loop. For example, a
                        // ConstraintException in TerSaveTp returns false, so the user sees the
                        // form again.
                        bool repeat = false;
                        while (!repeat)
                        {
                            tpchange.ShowDialog();
                            if (tpchange.DialogResult == DialogResult.OK)
                            {
                                repeat = SaveTp(tpchange);
                            }
                            else repeat = true;
                        }

                    }
                    finally
                    {
                        if (tpchange != null) tpchange.Dispose();

                    }
                }//sat -tp
                else if ((tvServices.SelectedNode.Level == 1 && tvServices.SelectedNode == nodeTer) || (tvServices.SelectedNode.Level == 2 && tvServices.SelectedNode.Parent == nodeTer))
                {
                    TerTpChange tpchange = new TerTpChange();
                    try
                    {
                        tpchange.prEdit = false;
                        tpchange.tp_key.Text = GenerateID("transponder", "tp_key").ToString();
                        bool repeat = false;
                        while (!repeat)
                        {
                            tpchange.ShowDialog();
                            if (tpchange.DialogResult == DialogResult.OK)
                            {
                                repeat = TerSaveTp(tpchange);
                            }
                            else repeat = true;
                        }

                    }
                    finally
                    {
                        if (tpchange != null) tpchange.Dispose();

                    }
                }//ter -tp
                else if ((tvServices.SelectedNode.Level == 1 && tvServices.SelectedNode == nodeCable) || (tvServices.SelectedNode.Level == 2 && tvServices.SelectedNode.Parent == nodeCable))
                {
                    CableTpChange tpchange = new CableTpChange();
                    try
                    {
                        tpchange.prEdit = false;
                        // The proposed tp_key is the next value over the whole transponder table,
                        // not over one group.
                        tpchange.tp_key.Text = GenerateID("transponder", "tp_key").ToString();
                        bool repeat = false;
                        while (!repeat)
                        {
                            tpchange.ShowDialog();
                            if (tpchange.DialogResult == DialogResult.OK)
                            {
                                repeat = SaveTp(tpchange);
                            }
                            else repeat = true;
                        }

                    }
                    finally
                    {
                        if (tpchange != null) tpchange.Dispose();
                    }
                }//end else ter да кабель -tp
            }//if Insert
            else if (Key == Keys.Delete)
            {
                string Msg;
                if (tvServices.SelectedNode.Level == 2 && tvServices.SelectedNode.Parent == nodeSat)//Sat
                {
                    Msg = SparkEditLang.tDelSat + " " + tvServices.SelectedNode.Text + "?";
                    if (MessageBox.Show(Msg, SparkEditLang.NameProg, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        bool removed = false;
                        string[] split = GetTag(tvServices.SelectedNode.Tag.ToString());
                        DataRow dr = dataSet.Tables["sat"].Select("prefix = '" + split[0] + "' AND sat_key = '" + split[1] + "'")[0];
                        dataSet.Tables["sat"].Rows.Remove(dr); removed = true;
                        if (removed)
                        {
                            // If the node is not the last child, or has no previous sibling, it is
                            // removed directly. If it is the last child with a previous sibling,
                            // the selection moves to that sibling first and then the following
                            // node, the one being deleted, is removed. For example, deleting the
                            // 3rd of 3 satellites selects the 2nd.
                            if (tvServices.SelectedNode.Index + 1 != tvServices.SelectedNode.Parent.GetNodeCount(false) || tvServices.SelectedNode.PrevNode == null)
                                tvServices.SelectedNode.Remove();
                            else
                            {
                                tvServices.SelectedNode = tvServices.SelectedNode.PrevNode;///находим пред элемент чтоб его выделить
                                tvServices.SelectedNode.NextNode.Remove();
                            }
                        }
                        Changed();
                    }

                }else if (tvServices.SelectedNode.Level == 3 && tvServices.SelectedNode.Parent.Parent == nodeSat)//tp
                {
                    Msg = SparkEditLang.tDelTp + " " + tvServices.SelectedNode.Parent.Text + " " + tvServices.SelectedNode.Text + "?";
                    if (MessageBox.Show(Msg, SparkEditLang.NameProg, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        string[] split = GetTag(tvServices.SelectedNode.Tag.ToString());
                        // The transponder row is matched on prefix and tp_key only.
                        DataRow dr = dataSet.Tables["transponder"].Select("prefix = '" + split[0] + "' AND tp_key = '" + split[1] + "'")[0];
                        dataSet.Tables["transponder"].Rows.Remove(dr);
                        TreeNode tn = tvServices.SelectedNode;
                        // The next sibling, or the previous one when the last node is deleted, is
                        // remembered and selected after removal.
                        if (tn.NextNode == null) tn = tn.PrevNode;
                        else tn = tn.NextNode;
                        tvServices.SelectedNode.Remove();
                        if (tn != null) tvServices.SelectedNode = tn;
                        Changed();
                    }


                }else if (tvServices.SelectedNode.Level == 2 && tvServices.SelectedNode.Parent == nodeTer)//tp
                {
                    // Terrestrial and cable transponders are not deleted here; only a message is
                    // shown.
                    MessageBox.Show(SparkEditLang.DelTpGroup + " Terrestrial");

                }else if (tvServices.SelectedNode.Level == 2 && tvServices.SelectedNode.Parent == nodeCable)//tp
                {
                    MessageBox.Show(SparkEditLang.DelTpGroup + " Cable");

                }
            }
            else if ((Key == Keys.Add || Key == Keys.Subtract) && ((tvServices.SelectedNode.Level == 1 && tvServices.SelectedNode.Parent == nodeFav) || (tvServices.SelectedNode.Level == 2) || (tvServices.SelectedNode.Level == 3)))
                MoveUpDownNode(Key);
        }
        /// <summary>
        /// Every character key is marked handled, not just Enter.
        /// </summary>
        private void tvServices_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;//отмена обычного поведения tree при нажатии Enter
        }//tvServices_KeyPress

        private void tvServices_KeyDown(object sender, KeyEventArgs e)
        {
            AddEditDelSatTpFav(e.KeyCode);
            // Add and Subtract are marked handled after the move so the TreeView does not also act
            // on those keys.
            if (e.KeyCode == Keys.Add || e.KeyCode == Keys.Subtract) e.Handled = true;
        }//tvServices_KeyDown
        /// <summary>
        /// The context-menu items reuse the keyboard handler by passing the matching key.
        /// </summary>
        private void cmEdit_Click(object sender, EventArgs e)
        {
            AddEditDelSatTpFav(Keys.Return);
        }//cmEdit_Click

        private void cmAdd_Click(object sender, EventArgs e)
        {
            AddEditDelSatTpFav(Keys.Insert);

        }//cmAdd_Click

        private void cmDel_Click(object sender, EventArgs e)
        {
            AddEditDelSatTpFav(Keys.Delete);

        }//cmDel_Click
        //сортировка tp
        private void cmSort_Click(object sender, EventArgs e)
        {
            // Sorts one group's transponders by numeric frequency. A selected satellite, nodeTer
            // or nodeCable is itself the group. Otherwise the selected transponder's parent is the
            // group, and its Tag is kept so it can be reselected afterwards.
            TreeNode tn;
            object Tag;
            if (tvServices.SelectedNode.Parent == nodeSat || tvServices.SelectedNode == nodeTer || tvServices.SelectedNode == nodeCable)
            {
                tn = tvServices.SelectedNode;
                Tag = null;
            }
            else
            {
                tn = tvServices.SelectedNode.Parent;
                Tag = tvServices.SelectedNode.Tag.ToString();
            }
            DataTable tbl = dataSet.Tables["transponder"];
            DataTable tmp = new DataTable("temp_transponder");
            tmp = tbl.Copy();
            // Frequencies are strings in the table, so an Int32 copy column makes the sort
            // numeric: "9750" comes before "10750", where a string sort would place it after.
            tmp.Columns.Add("_frequency_", typeof(Int32));
            string[] split = GetTag(tn.Tag.ToString());//(prefix,sat_key)
            DataRow[] rows = tmp.Select("prefix = '" + split[0] + "' AND sat_key = '" + split[1] + "'");
            foreach (DataRow dr in rows)
            {
                dr["_frequency_"] = dr["frequency"].ToString();
            }
            // The view over the copy keeps only the group's rows, in ascending frequency order.
            DataView view = tmp.DefaultView;
            view.RowFilter = "prefix = '" + split[0] + "' AND sat_key = '" + split[1] + "'";
            view.Sort = "_frequency_ ASC";
            tmp.Columns.Remove("_frequency_");

            ServiceOffRule();

            // The group's rows are removed from the real table and re-added from the view in
            // sorted order, so they end up after all other rows.
            rows = tbl.Select("prefix = '" + split[0] + "' AND sat_key = '" + split[1] + "'");
            foreach (DataRow dr in rows)
            {
                tbl.Rows.Remove(dr);
            }
            foreach (DataRowView vw in view)
            {
                DataRow row = tbl.NewRow();
                // Values are copied by column position, which relies on the copy and the table
                // having the same column order.
                for (int i = 0; i < tbl.Columns.Count; i++) row[i] = vw.Row[i];
                tbl.Rows.Add(row);
            }
            ServiceOnRule();
            Changed();

            int ind;
            // Child nodes are removed from last to first, and tvSatTpAdd rebuilds the group from
            // the reordered rows.
            for (ind = tn.Nodes.Count - 1; ind >= 0; ind--) tn.Nodes[ind].Remove();
            tvSatTpAdd(tn, "");
            if (Tag != null)
            {
                // The previously selected transponder is found again by comparing Tag strings.
                foreach (TreeNode TN in tn.Nodes)
                    if (TN.Tag.ToString() == Tag.ToString())
                    {
                        tvServices.SelectedNode = TN;
                        break;
                    }

            }
        }
        /// <summary>
        /// Returns the position of crow, or of the grid's current row when crow is null, by
        /// counting the rows before it. A row that is not in the table, including a null current
        /// row, gives dt.Rows.Count.
        /// </summary>
        private int FindRowNumber(DataTable dt, DataRow crow = null)
        {
            int result = 0;
            DataRow find;
            if (crow == null) find = FindCurrentRow(); else find = crow;
            foreach (DataRow row in dt.Rows)
            {

                if (row == find)
                {
                    break;
                }
                result++;//номер строки
            }
            return result;
        }
        //pos- позиция куда перемещать,-1 на одну строку вверх
        //2012-05-06
        private void MoveRow(DataTable dt, string columnname, int pos, DataRow CurrentRow = null, DataRow PosRow = null)
        {  //==============================================================================================================================

            // In service_key mode, Row1 is the moved row and Row2 is PosRow's index minus pos;
            // without PosRow nothing moves. In the other mode the row is found from the selected
            // node's Tag, on the given column and, when present, the prefix.
            int Row1 = 0; int Row2 = 0;
            string[] split = new string[] { string.Empty, string.Empty };
            if (columnname == "service_key")
            {
                if (CurrentRow == null) Row1 = FindRowNumber(dt); else Row1 = FindRowNumber(dt, CurrentRow);
                if (PosRow != null) Row2 = FindRowNumber(dt, PosRow);
                else return;

                Row2 -= pos;
            }
            else
            {
                split = GetTag(tvServices.SelectedNode.Tag.ToString());
                string filter = columnname + " = '" + split[1] + "'";
                if (split[0] != string.Empty) filter += " AND prefix = '" + split[0] + "'";
                // This needs at least one matching row; [0] throws otherwise.
                Row1 = dt.Rows.IndexOf(dt.Select(filter)[0]);//номер в текущей удаляемой строке
            }
            while (true)//повторяем для избранных
            {

                // The row's values are copied into a new row before RemoveAt, and that copy is
                // what gets inserted.
                DataRow row = dt.NewRow();
                for (int i = 0; i < dt.Rows[Row1].ItemArray.Length; i++)
                {
                    row[i] = dt.Rows[Row1][i];
                }
                dt.Rows.RemoveAt(Row1);
                // In tree mode Row2 is 0, so the target becomes Row1 + pos. A row at 4 with pos -1
                // is removed and inserted at 3; with pos 1 it is inserted at 5, which after the
                // removal places it behind its former next row.
                if (Row2 == 0) Row2 = Row1;
                dt.Rows.InsertAt(row, Row2 + pos); //вставляем на нужное место
                // For FAV tables the same indexes are applied once more to a paired table:
                // detailTV_FAV to progTV_FAV, detailRadio_FAV to progRadio_FAV, and favTV_FAV to
                // favRadio_FAV. The paired table is not in this list, so the next pass ends the
                // loop.
                if (dt.TableName != "detailTV_FAV" && dt.TableName != "detailRadio_FAV" && dt.TableName != "favTV_FAV") break;
                if (dt.TableName == "detailTV_FAV") dt = dataSet.Tables["progTV_FAV"];
                else if (dt.TableName == "detailRadio_FAV") dt = dataSet.Tables["progRadio_FAV"];
                else if (dt.TableName == "favTV_FAV") dt = dataSet.Tables["favRadio_FAV"];
                else break;
            }
        }
        //перестановка данных в таблицах
        private void MoveUpDownNode(Keys Key)
        {
            // NextRow becomes -1 for Subtract when there is a previous sibling and 1 for Add when
            // there is a next one. At the top or bottom nothing happens.
            int NextRow = 0;
            if (tvServices.SelectedNode == null) return;
            if (Key == Keys.Subtract && tvServices.SelectedNode.PrevNode != null) NextRow -= 1;//up
            else if (Key == Keys.Add && tvServices.SelectedNode.NextNode != null) NextRow += 1;//down
            else return;//отмена если у верхнего нет пред
            DataTable dt; string column;
            // Transponders under satellites, nodeTer or nodeCable use the transponder table keyed
            // by tp_key. Satellites use the sat table, and FAV groups use favTV_FAV, which MoveRow
            // mirrors into favRadio_FAV.
            if ((tvServices.SelectedNode.Level == 3 && tvServices.SelectedNode.Parent.Parent == nodeSat) || tvServices.SelectedNode.Parent == nodeTer || tvServices.SelectedNode.Parent == nodeCable)
            { dt = dataSet.Tables["transponder"]; column = "tp_key"; }

            else if (tvServices.SelectedNode.Parent == nodeSat) { dt = dataSet.Tables["sat"]; column = "sat_key"; }
            else if (tvServices.SelectedNode.Parent == nodeFav) { dt = dataSet.Tables["favTV_FAV"]; column = "fav_Id"; }
            else return;
            ServiceOffRule();
            // The data row moves first, while SelectedNode still points at the node whose Tag
            // MoveRow reads.
            MoveRow(dt, column, NextRow);
            TreeNodeCollection tnc;
            if (tvServices.SelectedNode.Parent != null) tnc = tvServices.SelectedNode.Parent.Nodes;
            else tnc = tvServices.Nodes;
            int oldIndex = tvServices.SelectedNode.Index; //текущая позиция
            int newIndex;
            // Moving index 2 up gives newIndex 1. Moving it down gives 3: after RemoveAt(2) the
            // old next node sits at 2, so Insert(3) puts the node behind it.
            if (NextRow == -1) newIndex = tvServices.SelectedNode.PrevNode.Index;
            else newIndex = tvServices.SelectedNode.NextNode.Index;
            TreeNode tn = tvServices.SelectedNode;
            tnc.RemoveAt(oldIndex);//отображ табли
            tnc.Insert(newIndex, tn);//отображ таб
            // Reselecting keeps the moved node highlighted after it was taken out and inserted
            // again.
            tvServices.SelectedNode = tn;
            ServiceOnRule();
            Changed();
        }
        private void cmMoveUp_Click(object sender, EventArgs e)
        {
            MoveUpDownNode(Keys.Subtract);

        }

        private void cmMoveDown_Click(object sender, EventArgs e)
        {
            MoveUpDownNode(Keys.Add);
        }

        /// <summary>
        /// Double-click opens the editor for level-3 nodes, FAV groups, and terrestrial or cable
        /// transponders. Satellite nodes are not opened this way.
        /// </summary>
        private void tvServices_DoubleClick(object sender, EventArgs e)
        {
            if (tvServices.SelectedNode.Level == 3 || tvServices.SelectedNode.Parent == nodeFav ||
                (tvServices.SelectedNode.Level == 2 && (tvServices.SelectedNode.Parent == nodeTer || tvServices.SelectedNode.Parent == nodeCable)))
                AddEditDelSatTpFav(Keys.Return);
        }
        private void tabControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (bindingSource.Count > 0) bindingSource.Position = 0; // Mono переносит позицию прежнего списка на новый, более короткий

            // With the FAV root or a FAV group selected, the grid shows the FAV detail table for
            // the tab. Otherwise it shows the table named after the tab page.
            if (tvServices.SelectedNode == nodeFav || tvServices.SelectedNode.Parent == nodeFav)
            {
                if (tabControl.SelectedTab.Name == "progTV")
                {
                    if (bindingSource.DataMember != "detailTV_FAV") bindingSource.DataMember = "detailTV_FAV";
                }
                else
                {
                    if (bindingSource.DataMember != "detailRadio_FAV") bindingSource.DataMember = "detailRadio_FAV";
                }
            }
            else
            {
                if (bindingSource.DataMember != tabControl.SelectedTab.Name)
                {
                    // The filter is cleared before DataMember changes and rebuilt by dgvFilter
                    // afterwards. DataMember is assigned only when it differs, so the grid is not
                    // rebound needlessly.
                    bindingSource.Filter = string.Empty;
                    bindingSource.DataMember = tabControl.SelectedTab.Name;
                    dgvFilter();
                }
            }
        }
        /// <summary>
        /// Flags are stored in the tables as "1" or "0" strings.
        /// </summary>
        private string BoolToStr(bool pr) { string result; if (pr == true) result = "1"; else result = "0"; return result; }
        //найти строку используя binding в datagridview
        public DataRow FindCurrentRow()
        {
            // The current row comes from the grid's CurrencyManager. The result is null when there
            // is no manager, the list is empty or the current item is not a DataRowView.
            CurrencyManager cm = dgv.BindingContext[dgv.DataSource, dgv.DataMember] as CurrencyManager;
            if (cm == null || cm.Count == 0) return null;
            DataRowView drv = cm.Current as DataRowView;
            if (drv == null) return null;
            return drv.Row;
        }
        //update данных
        private void UpdateService(DataRow row, ProgChange progchange)
        {

            // Copies the trimmed dialog text and the two check boxes into a row. SaveProg applies
            // this to both the main row and each FAV detail copy so they match.
            row["name"] = progchange.name.Text.Trim();
            row["service_id"] = progchange.service_id.Text.Trim();
            row["video_pid"] = progchange.video_pid.Text.Trim();
            row["audio_pid"] = progchange.audio_pid.Text.Trim();
            row["pcr_pid"] = progchange.pcr_pid.Text.Trim();
            row["block"] = BoolToStr(progchange.block.Checked);
            row["bskip"] = BoolToStr(progchange.bskip.Checked);
        }
        //сохранение данных
        private void SaveProg(ProgChange progchange)
        {
            if (!progchange.Modified) return;
            // Changed() runs as soon as the dialog reports a modification, before any row is
            // written; with prEdit false, nothing else happens here.
            Changed();


            if (progchange.prEdit)//если редактировать
            {
                DataRow getrow = FindCurrentRow();//находим текущую строку
                DataTable dt = dataSet.Tables[tabControl.SelectedTab.Name];
                // The row is found again in the tab's table by the sat_key, tp_key and service_key
                // of the grid's current row.
                DataRow row = dt.Select("sat_key = '" + getrow["sat_key"].ToString() + "' AND tp_key = '" + getrow["tp_key"].ToString() + "' AND service_key = '" + getrow["service_key"].ToString() + "'")[0];
                UpdateService(row, progchange);
                string detailname;
                if (tabControl.SelectedTab.Name == "progTV") detailname = "detailTV_FAV"; else detailname = "detailRadio_FAV";
                DataTable dt2 = dataSet.Tables[detailname];
                DataRow[] rows;
                // Every detail row with the same three keys gets the same update, so all copies of
                // the service in the FAV detail table match the edit.
                rows = dt2.Select("sat_key = '" + getrow["sat_key"].ToString() + "' AND tp_key = '" + getrow["tp_key"].ToString() + "' AND service_key = '" + getrow["service_key"].ToString() + "'");
                foreach (DataRow curow in rows)
                    UpdateService(curow, progchange);
            }
        }
        //возвращает имя иконки для передани psss 2012-06-02
        private string GetPiconName(string sat_key, string tp_key, string SID, string prefix)
        {
            // Builds a picon file name from fields separated by underscores, with numbers in
            // upper-case hex; any prefix other than "S" gets "". Example: a TV service at
            // longitude 130, frequency 11766, polarization H and SID 1001 gives
            // "0_0_0_82_2DF6_0_3E9.jpg".
            if (prefix != "S") return "";
            string result;
            // The third field is 1 when tp_key, service_id and prefix match a progRadio row, and 0
            // otherwise.
            if (dataSet.Tables["progRadio"].Select("tp_key = '" + tp_key + "' AND service_id = '" + SID + "' AND prefix = '" + prefix + "'").Length == 0) result = "0_0_0_"; else result = "0_0_1_";// type ref: tv -0, radio -1
            DataTable dt = dataSet.Tables["sat"];
            DataRow rowSat = dt.Select("sat_key = '" + sat_key + "' AND prefix = '" + prefix + "'")[0];
            // Longitude, frequency and SID must all convert to Int32, and [0] needs matching sat
            // and transponder rows.
            int lon = Convert.ToInt32(rowSat["longitude"]);
            // Negative longitudes are offset by 0x0E10 before hex conversion, so -50 gives 3550,
            // written "DDE".
            if (lon < 0) lon = 0x0E10 + lon;//если отрицательнный перевод в Dec
            result += Convert.ToString(lon, 16).ToUpper() + "_";// переводим в hex
            DataTable dbSat = dataSet.Tables["transponder"];
            DataRow rowTp = dbSat.Select("tp_key = '" + tp_key + "' AND prefix = '" + prefix + "'")[0];
            result += Convert.ToString(Convert.ToInt32(rowTp["frequency"]), 16).ToUpper() + "_";// переводим в hex
            // V, v, R or r gives 1; any other polarization value, such as H, gives 0.
            byte hl = 0;
            //здесь должны опрделить поляризацию,
            if (rowTp["polarization"].ToString() == "V" || rowTp["polarization"].ToString() == "v" || rowTp["polarization"].ToString() == "R" || rowTp["polarization"].ToString() == "r") hl = 1;
            result += hl.ToString() + "_";
            result += Convert.ToString(Convert.ToInt32(SID), 16).ToUpper() + ".jpg";//hex for SID
            return result;

        }
    }//class MF
}//namespace
