/*
 * Part of the main form that sets up the window, filters the service grid and edits satellite rows
 * in a shared DataSet. Loading fills the language menu, restores the window from saved settings
 * and seeds both filter combo boxes with a placeholder item at index 0. Tree selection, the name
 * box and the two combo boxes are combined by dgvFilter into one row filter on bindingSource. Cell
 * events turn flag columns into images and draw row numbers and the current-cell highlight. A
 * right click on the tree selects the node, and the context menu is then rebuilt for that node's
 * level and parent before it opens.
 */
using SparkEdit.Properties;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using System.Globalization;

namespace SparkEdit
{
    public partial class MF : Form
    {
        #region Events

        /// <summary>
        /// При загрузке формы:
        /// - Установка языка
        /// - Загрузка параметров окна из настроек
        /// </summary>
        private void MF_Load(object sender, EventArgs e)
        {
            // SelectedLanguage
            string[] lang = { "ru", "en" };
            // Item j of tsdd_Lang must match entry j of lang, so the menu has to hold at least two
            // items, in the same order as the array.
            byte j = 0;
            foreach (string l in lang)
            {
                CultureInfo ci = CultureInfo.GetCultureInfo(l);
                string sItem = ci.NativeName;
                // NativeName can start in lower case, so only its first letter is raised; for
                // example "русский" becomes "Русский".
                sItem = char.ToUpper(sItem[0]) + sItem.Substring(1); // upper first letter
                tsdd_Lang.DropDownItems[j].Text = sItem;
                j++;
            }
            // Only the two-letter language part of the UI culture is passed on; for example
            // "ru-RU" gives "ru".
            ChangeLanguage(Thread.CurrentThread.CurrentUICulture.Name.Substring(0, 2));
            // Read size and location windows;
            Size = Settings.Default.w_size;
            Location = Settings.Default.w_location;
            WindowState = Settings.Default.w_state;

            // Each filter box gets one placeholder entry at index 0, and dgvFilter reads index 0
            // or the placeholder text as "no filter".
            cbFilterSR.Items.Clear();
            cbFilterSR.Items.Add(SparkEditLang.fModulation_mode);
            cbFilterProvider.Items.Clear();
            cbFilterProvider.Items.Add(SparkEditLang.fProvider);

            EnableMenuButton(false);

            // Read path
            DirPath = Settings.Default.w_path;

            SetDoubleBuffered(dgv, true);
            // With auto-generation off, only the columns defined on the grid are shown, even when
            // the bound table has more.
            dgv.AutoGenerateColumns = false;
            dgv.DataSource = null;
            dgv.TopLeftHeaderCell.Value = "Index";

            cmEdit.Text = SparkEditLang.tEdit;

            // Required in run time
            MF_Resize(sender, e);

            FilterCh.Enabled = false;
            FilterEnable(false);
            cbFilterSR.Enabled = false;
            cbFilterProvider.Enabled = false;

            tsInfoCh.Text = String.Empty;
            tsSID.Text = String.Empty;
            tsVPID.Text = String.Empty;
            tsAPID.Text = String.Empty;

            // Both placeholders are selected while the boxes are still disabled, so the grid
            // starts with no extra filter conditions.
            cbFilterSR.SelectedIndex = 0;
            cbFilterProvider.SelectedIndex = 0;

            new ToolTip() { InitialDelay = 50 }.SetToolTip(IncSearch, SparkEditLang.FindMore + " (F3)");

            SelectionBackColor = dgv.DefaultCellStyle.SelectionBackColor;
            SelectionForeColor = dgv.DefaultCellStyle.SelectionForeColor;
            dgv.Focus();
        }
        private string EscapeFilterValue(string value)
        {
            // A single quote is doubled so it stays inside the quoted filter literal; for example
            // "O'Neil" becomes "O''Neil".
            return value.Replace("'", "''");
        }
        private void dgvFilter()
        {
            // The tree node gives the base condition first, and the name, modulation and provider
            // parts are then joined to it with AND. The root and favourites nodes add no
            // condition.
            string filter = "";
            if (tvServices.SelectedNode == nodeServices)
            {
                filter = "";
            }
            else if (tvServices.SelectedNode == nodeFav)
            {
                filter = "";
            }
            else if (tvServices.SelectedNode == nodeSat && nodeSat != null)
            {
                filter = "prefix = 'S'";
            }
            else if (tvServices.SelectedNode == nodeTer && nodeTer != null)
            {
                filter = "prefix = 'T'";
            }
            else if (tvServices.SelectedNode == nodeCable && nodeCable != null)
            {
                filter = "prefix = 'C'";
            }
            else if (tvServices.SelectedNode.Parent == nodeTer || tvServices.SelectedNode.Parent == nodeCable)
            {
                // The node Tag is split by GetTag; element 0 is used as the prefix and element 1
                // as the transponder key.
                string[] stp = GetTag(tvServices.SelectedNode.Tag.ToString());
                filter = "tp_key= '" + stp[1] + "' AND prefix = '" + stp[0] + "'";
            }
            else if (tvServices.SelectedNode.Parent.Parent == nodeServices)
            {
                string[] prefix = GetTag(tvServices.SelectedNode.Tag.ToString());
                // A node two levels below nodeServices is filtered by its prefix and by satellite
                // key.
                filter = "prefix = '" + prefix[0] + "' AND sat_key = '" + prefix[1] + "'";
            }
            else if (tvServices.SelectedNode.Parent.Parent == nodeSat)
            {
                string[] stp = GetTag(tvServices.SelectedNode.Tag.ToString());
                string[] ssat = GetTag(tvServices.SelectedNode.Parent.Tag.ToString());
                // For a transponder under a satellite, the satellite key comes from the parent
                // node's Tag and the transponder key and prefix come from the node's own Tag.
                filter = "sat_key= '" + ssat[1] + "' AND tp_key= '" + stp[1] + "' AND prefix = '" + stp[0] + "'" ;
            }
            else if (tvServices.SelectedNode.Parent == nodeFav)
            {
                // A favourites group is matched on its numeric fav_id, so the Tag value is not
                // quoted.
                filter = "fav_id=" + tvServices.SelectedNode.Tag;
            }

            tabControl_SelectedIndexChanged(null, null); // для коректной работы меню 

            if (FilterCh.Text != "" && FilterCh.Text != SparkEditLang.FilterText)
            {
                if (filter != "") filter += " AND ";
                // The placeholder text counts as empty, and the % signs make this a substring
                // match; for example "news" matches "BBC News 24" when the table compares without
                // case.
                filter += "name like '%" + EscapeFilterValue(FilterCh.Text) + "%'";
            }
            if (cbFilterSR.SelectedIndex > 0)
            {
                string mm = "";
                // Terrestrial and cable choices filter by prefix through their last letter;
                // "DVB-C" gives prefix = 'C'. Any other choice is turned into a modulation value
                // by ModulationModeUS.
                if (cbFilterSR.Text == "DVB-T" || cbFilterSR.Text == "DVB-C") mm = "prefix = '" + cbFilterSR.Text[cbFilterSR.Text.Length - 1] + "'";
                else mm = "modulation_mode = '" + ModulationModeUS(cbFilterSR.Text) + "'";
                if (filter != "") filter += " AND ";
                filter += mm;
            }
            if (cbFilterProvider.SelectedIndex >= 0 && cbFilterProvider.Text != SparkEditLang.fProvider)
            {
                if (filter != "") filter += " AND ";
                // With no wildcards, LIKE has to match the whole provider value.
                filter += "provider like '" + EscapeFilterValue(cbFilterProvider.Text) + "'";
            }
            bindingSource.Filter = filter;
        }
        /// <summary>
        /// Событие при выборе узла дерева
        /// </summary>
        private void tvServices_AfterSelect(object sender, TreeViewEventArgs e)
        {
            dgvFilter();
        }
        private bool StrToBool(String str)
        {
            bool ret = false;
            // Any value other than "0" and "NULL" counts as true, and that includes null.
            if (str != "0" && str != "NULL") ret = true;
            return ret;
        }
        /// <summary>
        /// Ковертация числа в картинку ячейки
        /// </summary>
        /// <param name="str">проерка на null - не 0 - не NULL</param>
        /// <param name="imgIndex">индекс картинки из imageList</param>
        private Image StrToImage(String str, int imgIndex)
        {
            Image img;
            // A selected image is looked up by index in imageList. Cleared flags get a 1×1 bitmap,
            // so the cell still gets an Image value.
            if (str != "0" && str != "NULL") img = imageList.Images[imgIndex];
            else img = new Bitmap(1, 1);
            return img;
        }
        /// <summary>
        /// Имя таблицы вктуальных избранных клиентов
        /// </summary>
        private string GetTableNameFAV(bool detail = false)
        {
            string name;
            // The table name depends on whether the grid is bound to a TV or radio table. With
            // detail set, the detail table is returned instead; for example DataMember "progTV"
            // gives "ProgTV_FAV", or "detailTV_FAV" when detail is true. Any other binding gives
            // an empty name.
            if (bindingSource.DataMember == "progTV" || bindingSource.DataMember == "detailTV_FAV")
            {
                if (!detail) name = "ProgTV_FAV";
                else name = "detailTV_FAV"; // because, need replace bindingSource 
            }
            else if (bindingSource.DataMember == "progRadio" || bindingSource.DataMember == "detailRadio_FAV")
            {
                if (!detail) name = "ProgRadio_FAV";
                else name = "detailRadio_FAV"; // because, need replace bindingSource                
            }
            else name = "";
            return name;
        }
        /// <summary>
        /// проверка на присутствие данной услуги в избранном
        /// </summary>
        private bool IsFavorites(String service_key)
        {
            bool ret = false;
            DataRow[] foundRows = null;
            // The key is placed inside quotes in the Select expression, and the service counts as
            // a favourite when at least one row matches.
            foundRows = dataSet.Tables[GetTableNameFAV(false)].Select("service_key = '" + service_key + "'");
            if (foundRows.Count() != 0) ret = true;
            return ret;
        }
        /// <summary>
        /// Событие рисования  ячейки - формат ячейки
        /// </summary>
        private void dgv_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // imgIndex 0 means the column has no image, so only the four flag columns below are
            // changed.
            int imgIndex = 0;
            byte isSelected = 0;
            // Определеяются индексы картинки
            if (dgv.Columns[e.ColumnIndex].Name == "block") imgIndex = 6;
            else if (dgv.Columns[e.ColumnIndex].Name == "bskip") imgIndex = 8;
            else if (dgv.Columns[e.ColumnIndex].Name == "encrypt") imgIndex = 4;
            else if (dgv.Columns[e.ColumnIndex].Name == "FAV")
            {
                // The FAV cell has no flag of its own; its value comes from the favourites table
                // through service_key and is then drawn like the other flags.
                e.Value = BoolToStr(IsFavorites(dgv.Rows[e.RowIndex].Cells["service_key"].Value.ToString()));
                imgIndex = 10;
            }
            if (imgIndex != 0)
            {
                // The selected version of each image sits at the next index. For example, a
                // "block" cell in a selected row while dgv_Focused is true uses image 7 instead of
                // 6.
                if (dgv.SelectedRows.Contains(dgv.Rows[e.RowIndex]) && dgv_Focused()) isSelected = 1;
                try { e.Value = StrToImage((string)e.Value, imgIndex + isSelected); }  // Проверка - если ячейка окажется несоответствующей - конруем картинкой Null 
                catch { e.Value = StrToImage(null, imgIndex + isSelected); }
            }
        }
        /// <summary>
        /// Событие рисования ячейки
        /// </summary>
        private void dgv_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            if (e.ColumnIndex == -1 && e.RowIndex >= 0)
            {
                // The row header is drawn by hand so it shows a 1-based row number; row index 0 is
                // shown as "1".
                e.Paint(e.CellBounds, DataGridViewPaintParts.Background | DataGridViewPaintParts.Border | DataGridViewPaintParts.Focus);
                using (SolidBrush forecolorBrush = new SolidBrush(dgv.RowHeadersDefaultCellStyle.ForeColor))
                {
                    e.Graphics.DrawString((e.RowIndex + 1).ToString(), e.CellStyle.Font, forecolorBrush, e.CellBounds.X + 2, e.CellBounds.Y + 2, StringFormat.GenericDefault);
                }
                e.Handled = true;
            }
            if (dgv.RowCount > 0)
            {
                // The custom highlight is drawn only for the current cell, and only when its row
                // is the single selected row and the grid has focus.
                if (dgv.CurrentCell.ColumnIndex == e.ColumnIndex &&
                dgv.CurrentCell.RowIndex == e.RowIndex &&
                dgv.SelectedRows.Contains(dgv.CurrentRow) &&
                dgv.SelectedRows.Count == 1 &&
                dgv_Focused())
                {
                    using (Brush backColorBrush = new SolidBrush(Color.FromName("Highlight")))
                    {
                        using (Brush gridBrush = new SolidBrush(dgv.GridColor))
                        {
                            // Filling the whole cell covers its borders, so the bottom and right
                            // grid lines are drawn again on top.
                            e.Graphics.FillRectangle(backColorBrush, e.CellBounds);
                            using (Pen gridLinePen = new Pen(gridBrush))
                            {
                                e.Graphics.DrawLine(gridLinePen, e.CellBounds.Left, e.CellBounds.Bottom - 1, e.CellBounds.Right - 1, e.CellBounds.Bottom - 1);
                                e.Graphics.DrawLine(gridLinePen, e.CellBounds.Right - 1, e.CellBounds.Top, e.CellBounds.Right - 1, e.CellBounds.Bottom);
                            }
                        }
                    }
                    e.PaintContent(e.CellBounds);
                    e.Handled = true;
                }
            }
        }
        /// <summary>
        /// Формирование содержимого PopUp - меню
        /// </summary>
        private bool CreatePopUpServiceMenu(TreeNode node)
        {
            // Visibility is reset on every call because the menu items keep their state from the
            // previous opening. Enabled is not reset, so each branch sets it for the items it
            // shows.
            cmEdit.Visible = true;
            cmAdd.Visible = true;
            cmDel.Visible = true;
            cmLineAddDel.Visible = true;
            cmMoveUp.Visible = false;
            cmMoveDown.Visible = false;
            cmSort.Visible = false;
            cmLineMove.Visible = false;

            bool ret = false;
            if (node != null)
            {
                // A level 1 node returns true even when it matches none of the branches, and the
                // menu then opens with the defaults above.
                if (node.Level == 1)               // nodes: node, nodeSat, nodeTer, nodeFav
                {
                    if (node == nodeSat)
                    {
                        cmEdit.Enabled = false;
                        cmAdd.Text = SparkEditLang.tAddSat;
                        cmAdd.Enabled = true;
                        cmDel.Text = SparkEditLang.tDelSat;
                        cmDel.Enabled = false;
                    }
                    else if (node.Parent == nodeFav)
                    {
                        cmEdit.Enabled = true;
                        // Nodes under favourites only allow editing and moving, not adding or
                        // deleting.
                        cmAdd.Visible = false;
                        cmDel.Visible = false;
                        cmMoveUp.Visible = true;
                        cmMoveDown.Visible = true;
                    }
                    else if (node == nodeTer || node == nodeCable)
                    {
                        // The terrestrial and cable roots allow adding transponders and sorting,
                        // but offer no edit or delete.
                        cmEdit.Visible = false;
                        cmLineAddDel.Visible = false;
                        cmAdd.Enabled = true;
                        cmAdd.Text = SparkEditLang.tAddTp;
                        cmDel.Visible = false;
                        cmLineMove.Visible = true;
                        cmSort.Visible = true;
                    }
                    ret = true;
                }
                else if (node.Level == 2 && node.Parent == nodeSat)
                {
                    cmEdit.Enabled = true;
                    cmAdd.Text = SparkEditLang.tAddTp;
                    cmAdd.Enabled = true;
                    cmDel.Text = SparkEditLang.tDelSat;
                    cmDel.Enabled = true;
                    cmSort.Visible = true;
                    cmMoveUp.Visible = true;
                    cmMoveDown.Visible = true;
                    cmLineMove.Visible = true;
                    ret = true;
                }
                else if (node.Level == 3 || (node.Level == 2 && (node.Parent == nodeTer || node.Parent == nodeCable)))
                {
                    cmEdit.Enabled = true;
                    cmAdd.Text = SparkEditLang.tAddTp;
                    cmAdd.Enabled = true;
                    cmDel.Text = SparkEditLang.tDelTp;
                    cmDel.Enabled = true;
                    cmMoveUp.Visible = true;
                    cmMoveDown.Visible = true;
                    cmSort.Visible = true;
                    cmLineMove.Visible = true;
                    ret = true;
                }
            }
            return ret;
        }
        /// <summary>
        /// Событие перед открытием PopUp - меню
        /// </summary>
        private void cmTvService_Opening(object sender, CancelEventArgs e)
        {
            // The menu stays closed when no layout fits the selected node or when the last right
            // click missed every node.
            if (!CreatePopUpServiceMenu(tvServices.SelectedNode) || !pr_cmTvService) e.Cancel = true;
        }
        private void tvServices_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                // The clicked node is selected before the context menu opens, so Opening and the
                // menu actions work on the clicked node.
                TreeNode node = tvServices.GetNodeAt(e.X, e.Y);
                if (node != null)
                {
                    pr_cmTvService = true;
                    tvServices.SelectedNode = node;
                }
                else pr_cmTvService = false;
            }
        }
        /// <summary>
        /// Выбор элемента списка по имени без учёта регистра
        /// </summary>
        private void FindItemComboBox(ComboBox cb, String ItemName)
        {
            // Matching ignores case by comparing the ToUpper forms; the first match wins, and the
            // selection stays as it is when nothing matches.
            for (int i = 0; i < cb.Items.Count; i++)
            {
                if (cb.Items[i].ToString().ToUpper() == ItemName.ToUpper())
                {
                    cb.SelectedIndex = i;
                    return;
                }
            }
        }
        private void Changed()
        {
            // Only the first change after a save enables mSave; later calls do nothing.
            if (!Modified)
            {
                mSave.Enabled = true;
                Modified = true;
            }
        }
        private DataRow AddNewSat(NewSat nsat)
        {
            DataRow row = dataSet.Tables["sat"].NewRow();

            row["sat_key"] = nsat.sat_key;
            row["name"] = nsat.name;
            row["longitude"] = nsat.longitude;
            row["lnb"] = nsat.lnb;
            row["k22"] = nsat.k22;
            row["v12"] = nsat.v12;
            row["diseqc1.0"] = nsat.diseqc1_0;
            row["diseqc1.1"] = nsat.diseqc1_1;
            row["power"] = nsat.power;
            row["motor"] = nsat.motor;
            row["UserFreq"] = nsat.userfreq;
            string val_first_sat = "";
            // Every column still empty after the known fields are set is copied from the first
            // existing satellite row. When the table is empty, defaults are picked by the column
            // name's start: IndexOf(...) == 0 means the name begins with that text.
            foreach (DataColumn column in dataSet.Tables["sat"].Columns)
            {
                if (row[column.ColumnName].ToString() == String.Empty)
                {
                    if (dataSet.Tables["sat"].Rows.Count > 0) val_first_sat = dataSet.Tables["sat"].Rows[0][column.ColumnName].ToString();
                    else
                    {
                        if (column.ColumnName.IndexOf("sat_type") == 0) val_first_sat = "S2";
                        else if (column.ColumnName.IndexOf("tuner_type_idex") == 0) val_first_sat = "1";
                        else if (column.ColumnName.IndexOf("v12") == 0) val_first_sat = "OFF";
                        else if (column.ColumnName.IndexOf("unicable_channel") == 0) val_first_sat = "1";
                        else if (column.ColumnName.IndexOf("unicable_freq") == 0) val_first_sat = "1076";
                        else if (column.ColumnName.IndexOf("unicable_sat") == 0) val_first_sat = "0";
                        else val_first_sat = "0";
                    }
                    row[column.ColumnName] = val_first_sat;
                }
            }
            // The prefix is set after the loop, so the "S" value is kept even if a copied value or
            // a default was written into this column.
            row["prefix"] = "S"; 
            dataSet.Tables["sat"].Rows.Add(row);
            return row;
        }
        private void SaveSat(SatChange satchange)
        {
            // Without changes, the method returns before Changed, so an unchanged dialog does not
            // mark the document as modified.
            if (!satchange.Modified) return; // Не перезаписывать, если нет изменений
            Changed();
            DataRow drsat;
            if (satchange.prEdit)
            {
                // In edit mode the row is found by the key shown in the dialog, and the first
                // match is updated in place.
                drsat = dataSet.Tables["sat"].Select("sat_key = '" + satchange.sat_key.Text + "'")[0];
                drsat["name"] = satchange.name.Text.Trim();
                drsat["longitude"] = LongitudeUS(satchange.longitude.Text, satchange);
                drsat["lnb"] = satchange.cbLNB.Text;
                drsat["k22"] = satchange.cbK22.Text;
                drsat["v12"] = satchange.cbV12.Text;
                drsat["diseqc1.0"] = satchange.cbDiseqc1_0.Text;
                drsat["diseqc1.1"] = satchange.cbDiseqc1_1.Text;
                drsat["power"] = satchange.cbPower.Text;
                drsat["motor"] = satchange.cbMotor.Text;
                drsat["UserFreq"] = satchange.UserFreq.Text.Trim();
                // The selected tree node is renamed, so this path expects the edited satellite's
                // node to be selected.
                tvServices.SelectedNode.Text = satchange.name.Text.Trim();
            }
            else
            {
                NewSat nsat;
                nsat.sat_key = satchange.sat_key.Text.Trim();
                nsat.name = satchange.name.Text.Trim();
                nsat.longitude = LongitudeUS(satchange.longitude.Text, satchange);
                nsat.lnb = satchange.cbLNB.Text;
                nsat.k22 = satchange.cbK22.Text;
                nsat.v12 = satchange.cbV12.Text;
                nsat.diseqc1_0 = satchange.cbDiseqc1_0.Text;
                nsat.diseqc1_1 = satchange.cbDiseqc1_1.Text;
                nsat.power = satchange.cbPower.Text;
                nsat.motor = satchange.cbMotor.Text;
                nsat.userfreq = satchange.UserFreq.Text.Trim();
                // The new row is added to the table first, and its stored name and key are then
                // used for the tree node. The tag is "S" followed by the key; for example key "12"
                // gives "S12".
                drsat = AddNewSat(nsat);          
                tvSatAdd(nodeSat, drsat["name"].ToString(), "S" + drsat["sat_key"].ToString(), 0, 0);
            }
        }
        private string GetPolarization(string polar)
        {
            // Only "L" and "R" are changed, into "H" and "V". Every other value, "H" included, is
            // returned as it is.
            if (polar == "L") polar = "H";
            else if (polar == "R") polar = "V";
            return polar;
        }
        #endregion
    }
}
