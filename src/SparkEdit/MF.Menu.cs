/*
 * Holds the main form's handlers for menu commands, the toolbar and the services grid. They import
 * satellites and transponders from an XML file, run an incremental search box over the grid,
 * toggle lock and skip flags, maintain picon files (delete unused ones, resize them, import them
 * from a zip), export the grid to an Excel sheet, sort services and switch the UI language. Long
 * operations share one progress bar through ProgressBarStart, ProgressBarPerformStep and
 * ProgressBarStop, called in that order, which also mirror progress on the Windows taskbar. Edits
 * go into the form's dataSet tables and end with Changed(). Picon paths are always DirPathPic
 * joined with GetPiconName, and EditPicon is where images are scaled and written as JPEG.
 */
using System;
using System.Data;
using System.Net;
using System.Drawing;
using System.Drawing.Printing;
using System.Drawing.Imaging;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Resources;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Globalization;
using System.Runtime.InteropServices;
using Excel = Microsoft.Office.Interop.Excel; 

using Microsoft.WindowsAPICodePack.Taskbar;

namespace SparkEdit
{
    public partial class MF : Form
    {
#region ------ Create Menu Services -------

        /// <summary>
        /// Reads the XML file into a temporary DataSet and copies each "sat" row into the form's
        /// dataSet as a new satellite, together with its transponders. Each satellite then gets a
        /// node in the satellite tree.
        /// </summary>
        private void ImportSatDreambox(string filename)
        {
            using (DataSet importSatDataSet = new DataSet())
            {
                using (StreamReader readerXML = new StreamReader(filename, Encoding.UTF8))
                {
                    // InferSchema builds the tables from the XML itself, so the "sat" and
                    // "transponder" tables and the sat_id link between them come from the file's
                    // element nesting.
                    importSatDataSet.ReadXml(readerXML, XmlReadMode.InferSchema);
                }
                using (DataView dv = new DataView(importSatDataSet.Tables["transponder"]))
                {
                    using (DataView dv1 = new DataView(importSatDataSet.Tables["sat"]))
                    {
                        foreach (DataRowView rv in dv1)
                        {
                            NewSat newsat;
                            // The file carries only name and position, so every imported satellite
                            // gets the same fixed LNB, 22 kHz, DiSEqC, power and motor settings,
                            // plus a freshly generated key.
                            newsat.sat_key = GenerateID("sat", "sat_key").ToString();
                            newsat.name = rv["name"].ToString();
                            newsat.longitude = rv["position"].ToString();
                            newsat.lnb = "Uni.(9750/10600)";
                            newsat.k22 = "AUTO";
                            newsat.v12 = "";
                            newsat.diseqc1_0 = "OFF";
                            newsat.diseqc1_1 = "OFF";
                            newsat.power = "13/18";
                            newsat.motor = "OFF";
                            newsat.userfreq = "5150";
                            DataRow row = AddNewSat(newsat);
                            // Narrows the transponder view to the rows of the current satellite.
                            // Single quotes in the id are doubled so the filter expression stays
                            // valid.
                            dv.RowFilter = "sat_id = '" + rv["sat_id"].ToString().Replace("'", "''") + "'";
                            foreach (DataRowView rv1 in dv)
                            {
                                DataRow newtp = dataSet.Tables["transponder"].NewRow();
                                newtp["tp_key"] = GenerateID("transponder", "tp_key").ToString();
                                newtp["sat_key"] = row["sat_key"].ToString();
                                // The file gives these values in units 1000 times finer than the
                                // ones stored here. For example, 11727000 becomes 11727 and
                                // 27500000 becomes 27500, rounded to the nearest whole number.
                                newtp["frequency"] = Math.Round(Convert.ToDouble(rv1["frequency"]) / 1000).ToString();
                                newtp["symbol_rate"] = Math.Round(Convert.ToDouble(rv1["symbol_rate"]) / 1000).ToString();
                                newtp["fec"] = FecDreamboxToSpark(rv1["fec_inner"].ToString());
                                newtp["modulation_mode"] = modulationDreamboxToSpark(rv1["modulation"].ToString());
                                newtp["polarization"] = polarizationDreamboxToSpark(rv1["polarization"].ToString());
                                // The file carries no stream or network ids, so both are set to
                                // zero. Prefix "S" marks the row as belonging to a satellite, the
                                // same marker used in the tree tag built below.
                                newtp["transport_stream_id"] = "0";
                                newtp["original_network_id"] = "0";
                                newtp["prefix"] = "S";
                                dataSet.Tables["transponder"].Rows.Add(newtp);
                            }
                            Changed();
                            // The tree tag is "S" followed by the new sat_key, which is the
                            // prefix-plus-key form that SortServices later splits with GetTag.
                            tvSatTpAdd(tvSatAdd(nodeSat, row["name"].ToString(), "S" + row["sat_key"].ToString(), 0, 0), "");
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Nothing is imported if the dialog is cancelled.
        /// </summary>
        private void mImport_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                dialog.Title = SparkEditLang.OpenSatellitesXml;
                dialog.Filter = "XML Files|*.xml";
                dialog.InitialDirectory = DirPath;
                if (dialog.ShowDialog() == DialogResult.OK)
                    ImportSatDreambox(dialog.FileName);
            }
        }

#endregion

        /// <summary>
        /// Leaving the search box resets it, so the next keystroke in the grid starts a fresh
        /// search.
        /// </summary>
        private void IncSearch_Leave(object sender, EventArgs e)
        {
            IncSearch.Text = string.Empty;
            IncSearch.Visible = false;
        }

        /// <summary>
        /// Places the search box just under the grid, lined up with the current column and as wide
        /// as it. This makes the box look attached to the column being searched.
        /// </summary>
        private void PosIncSearch()
        {
            Point objPoint = GetGreatParentLocation(dgv);
            // X is the grid's origin on the form, minus 1, plus the current cell's left edge
            // within the grid. Y is the grid's bottom edge.
            IncSearch.Location = new Point(objPoint.X - 1 + dgv.GetCellDisplayRectangle(dgv.CurrentCell.ColumnIndex, dgv.CurrentRow.Index, false).X, objPoint.Y + dgv.Height);
            IncSearch.Width = dgv.CurrentCell.OwningColumn.Width + 1;
        }

        /// <summary>
        /// Starts an incremental search when a printable key is typed in the grid.
        /// </summary>
        private void dgv_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (dgv.Rows.Count == 0)
                return;
            // These columns hold flags rather than text, so typing on them never opens the search
            // box.
            if (dgv.CurrentCell.OwningColumn.Name.ToLower() == "encrypt" || dgv.CurrentCell.OwningColumn.Name.ToLower() == "block" || dgv.CurrentCell.OwningColumn.Name.ToLower() == "bskip" || dgv.CurrentCell.OwningColumn.Name.ToLower() == "fav")
                return;
            // Enter, '+' and '-' are left to the grid's own handling.
            if (dgv.Rows.Count > 0 && e.KeyChar != (char)(Keys.Enter) && e.KeyChar != '+' && e.KeyChar != '-')
            {
                PosIncSearch();
                IncSearch.Visible = true;
                IncSearch.Focus();
                // Setting Text fires IncSearch_TextChanged, which runs the first search with this
                // single character.
                IncSearch.Text = e.KeyChar.ToString();
                IncSearch.SelectionStart = IncSearch.Text.Length;
            }
        }

        /// <summary>
        /// Searches the current column downward for the first cell whose text starts with the
        /// search text, ignoring case. An index of 0 starts at the current row, so a match already
        /// there is kept. An index of 1 starts at the next row, which is how F3 moves to the next
        /// match. The search never wraps to the top. It returns false for empty text or when
        /// nothing matches.
        /// </summary>
        private bool FindText(byte index)
        {
            if (IncSearch.Text == string.Empty)
                return false;
            string columnName = dgv.CurrentCell.OwningColumn.Name;
            bool found = false;
            int i = dgv.CurrentRow.Index + index;
            for (; i < dgv.RowCount; i++)
            {
                // IndexOf returning 0 means the cell text begins with the typed text. For example,
                // "bbc" matches "BBC One" but not "One BBC".
                if (dgv[columnName, i].Value.ToString().ToLower().IndexOf(IncSearch.Text.ToLower()) == 0)
                {
                    found = true;
                    break;
                }
            }
            if (found)
            {
                dgv.CurrentCell = dgv[columnName, i];
                // Changing CurrentCell in code is followed by a direct call to the selection
                // handler, with null arguments, so that handler's work runs for the new row.
                dgv_SelectionChanged(null, null);
            }
            return found;
        }

        /// <summary>
        /// Keeps the box holding only text that matches. If a typed character leaves no match, it
        /// is removed again.
        /// </summary>
        private void IncSearch_TextChanged(object sender, EventArgs e)
        {
            if (!FindText(0) && IncSearch.Text != string.Empty)
            {
                // Writing Text fires this handler again, so trimming repeats one character at a
                // time. It stops when a prefix matches or the text is empty. For example, "abx"
                // with no match becomes "ab" and is searched again.
                IncSearch.Text = IncSearch.Text.Substring(0, IncSearch.Text.Length - 1);
                IncSearch.SelectionStart = IncSearch.Text.Length;
            }
        }

        /// <summary>
        /// Arrow keys are passed on to the grid. Focusing the grid makes the search box lose focus,
        /// and IncSearch_Leave then hides and clears it.
        /// </summary>
        private void IncSearch_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Up || e.KeyCode == Keys.Down || e.KeyCode == Keys.Left || e.KeyCode == Keys.Right)
            {
                dgv.Focus();
                // SendKeys delivers the key to the control that now has focus, which is the grid,
                // as "{UP}", "{DOWN}" and so on.
                SendKeys.Send("{" + e.KeyCode.ToString() + "}");
                e.Handled = true;
            }
            else if (e.KeyCode == (Keys.Enter))
            {
                dgv.Focus();
                // Enter is handed to the grid's KeyDown handler with the same event data, as if it
                // had been pressed in the grid.
                dgv_KeyDown(sender, e);
            }
        }

        /// <summary>
        /// Marks Enter as handled at the KeyPress stage, so the text box does not process it. The
        /// Enter action itself is done in IncSearch_KeyUp.
        /// </summary>
        private void IncSearch_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)(Keys.Enter))
                e.Handled = true;
        }

        private void IncSearch_KeyDown(object sender, KeyEventArgs e)
        {
            // F3 keeps the search box open and jumps to the next match below the current row.
            if (e.KeyCode == Keys.F3)
                FindText(1);
            else if (e.KeyCode == Keys.PageUp)
            {
                dgv.Focus();
                SendKeys.Send("{PGUP}");
                e.Handled = true;
            }
            else if (e.KeyCode == Keys.PageDown)
            {
                dgv.Focus();
                SendKeys.Send("{PGDN}");
                e.Handled = true;
            }
            else if (e.KeyCode == Keys.Home || e.KeyCode == Keys.End)
            {
                dgv.Focus();
                SendKeys.Send("{" + e.KeyCode.ToString() + "}");
                e.Handled = true;
            }
        }

        /// <summary>
        /// Toggles a 0/1 flag column on all selected rows as one group. If any selected row has
        /// "0", every row becomes "1". Only when all are already "1" do they all become "0". For
        /// example, selected values 1,0,1 all become 1, and 1,1 become 0,0. The same value is
        /// copied to the matching row of the paired table, found by service_key.
        /// </summary>
        private void SetState(string column)
        {
            if (dgv.SelectedRows.Count == 0)
                return;
            DataRow[] rows = new DataRow[dgv.SelectedRows.Count];
            // The new value must be decided from every selected row before any row is written,
            // which is why rows are collected in a first pass.
            string value = "0";
            int i = 0;
            foreach (DataGridViewRow dr in dgv.SelectedRows)
            {
                rows[i] = (dr.DataBoundItem as DataRowView).Row;
                if (rows[i][column].ToString() == "0")
                    value = "1";
                i++;
            }
            DataTable fav;//если режим fav или оригинал то FAV
            // The data member prefix shows which view the grid displays. In the favourites list's
            // "detail" view, the paired table is the one named after the selected tab. In the
            // "progTV" list it is the TV favourites table, and in any other case the radio
            // favourites table.
            if (bindingSource.DataMember.IndexOf("detail") == 0)//orginal
                fav = dataSet.Tables[tabControl.SelectedTab.Name];
            else if (bindingSource.DataMember.IndexOf("progTV") == 0)   //tvfav
                fav = dataSet.Tables["detailTV_FAV"];
            else //radiofav
                fav = dataSet.Tables["detailRadio_FAV"];
            for (i = 0; i < rows.Length; i++)
            {
                rows[i][column] = value;
                string sk = rows[i]["service_key"].ToString();
                // Only the first matching row in the paired table is updated. If there is no
                // match, only the grid's row changes.
                DataRow[] mr = fav.Select("service_key = '" + sk + "'");
                if (mr.Length > 0)
                    mr[0][column] = value;
            }
            Changed();
        }

        private void cmSkip_Click(object sender, EventArgs e)
        {
            SetState("bskip");
        }

        private void cmLock_Click(object sender, EventArgs e)
        {
            SetState("block");
        }
        private void bCleanFilterCh_Click(object sender, EventArgs e)
        {
            FilterEnable(false);
        }

        /// <summary>
        /// Shows a notice and returns false when the picon folder is missing. Every picon command
        /// checks this first.
        /// </summary>
        private bool PiconDirectoryExists()
        {
            if (!Directory.Exists(DirPathPic))
            {
                MessageBox.Show(SparkEditLang.NoListingsPicon, SparkEditLang.NameProg, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return false;
            }
            else
                return true;
        }

        /// <summary>
        /// A max of 0 shows an endless marquee. Any other value shows a block bar that goes from 0
        /// to max, one step per item. The status bar is hidden while the progress bar is shown.
        /// </summary>
        private void ProgressBarStart(int max = 0)
        {
            if (max == 0) // marquee
            {
                ProgressBar.Style = ProgressBarStyle.Marquee;
                ProgressBar.Maximum = 100;
                ProgressBar.MarqueeAnimationSpeed = 30;
            }
            else
            {
                ProgressBar.Style = ProgressBarStyle.Blocks;
                ProgressBar.Maximum = max;
                ProgressBar.Value = 0;
                ProgressBar.Step = 1;
                // Only the block bar is mirrored on the taskbar. A marquee leaves the taskbar
                // state as it was.
                if (TaskbarManager.IsPlatformSupported)
                    TaskbarManager.Instance.SetProgressState(TaskbarProgressBarState.Normal);
            }
            StatusBar.Visible = false;
            ProgressBar.Visible = true;
        }

        /// <summary>
        /// Advances the bar by Step and copies the value to the taskbar. With update true, it also
        /// lets the UI repaint, but only during the first 15 values and once more when the bar is
        /// full. The values in between are not repainted.
        /// </summary>
        private void ProgressBarPerformStep(bool update = true, int Step = 1)
        {
            if (ProgressBar.Step != Step)
                ProgressBar.Step = Step;
            ProgressBar.PerformStep();
            if (TaskbarManager.IsPlatformSupported)
                TaskbarManager.Instance.SetProgressValue(ProgressBar.Value, ProgressBar.Maximum);
            if (update)
            {
                if (ProgressBar.Value < 15)
                    Application.DoEvents();
                else if (ProgressBar.Value == ProgressBar.Maximum)
                {
                    // When the bar is full, it pumps messages five times with 100 ms pauses. The
                    // full bar therefore stays visible for about half a second before the caller
                    // hides it.
                    for (int i = 1; i <= 5; i++)
                    {
                        Thread.Sleep(100);
                        Application.DoEvents();
                    }
                }
            }
        }

        /// <summary>
        /// Hides the bar, shows the status bar again and clears the taskbar indicator. It must
        /// follow every ProgressBarStart.
        /// </summary>
        private void ProgressBarStop()
        {
            ProgressBar.Visible = false;
            StatusBar.Visible = true;
            if (TaskbarManager.IsPlatformSupported)
                TaskbarManager.Instance.SetProgressState(TaskbarProgressBarState.NoProgress);
        }

        /// <summary>
        /// Deletes every .jpg in the top level of the picon folder that no TV or radio service
        /// refers to. It then reports how many files were removed.
        /// </summary>
        private void mDelNotUsePicon_Click(object sender, EventArgs e)
        {
            if (!PiconDirectoryExists())
                return;
            int result = 0;
            using (DataTable dataTable = new DataTable("PiconName"))
            {
                DataColumn col = new DataColumn("name", Type.GetType("System.String"));
                dataTable.Columns.Add(col);
                col.Dispose();
                DataRow dr;
                // Both full service tables are scanned, not just the favourites, so a picon that
                // any service uses is kept.
                string[] tableName = { "progTV", "progRadio" };
                foreach (string tn in tableName)
                {
                    foreach (DataRow dr1 in dataSet.Tables[tn].Rows)
                    {
                        dr = dataTable.NewRow();
                        dr["name"] = DirPathPic + GetPiconName(dr1["sat_key"].ToString(), dr1["tp_key"].ToString(), dr1["service_id"].ToString(), dr1["prefix"].ToString());
                        // When GetPiconName returns an empty name, the path equals the bare
                        // folder. That entry is skipped, so it can never protect or match a file.
                        if (dr["name"].ToString() != DirPathPic)
                            dataTable.Rows.Add(dr);
                    }
                }

                string[] files = Directory.GetFiles(DirPathPic, "*.jpg", SearchOption.TopDirectoryOnly);
                ProgressBarStart(files.Length);
                foreach (string f in files)
                {
                    ProgressBarPerformStep();
                    // Each file's full path is looked up in the list of wanted paths, with single
                    // quotes doubled for the filter expression. A standalone DataTable compares
                    // strings without regard to case by default.
                    DataRow[] row = dataTable.Select("name = '" + f.Replace("'", "''") + "'");
                    if (row.Length == 0)
                    {
                        File.Delete(f);
                        ++result;
                    }
                }
            }
            if (result > 0)
                MessageBox.Show(result.ToString() + SparkEditLang.UnusedPiconsDelete, SparkEditLang.NameProg, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            else
                MessageBox.Show(SparkEditLang.FoundUnusedPicons, SparkEditLang.NameProg, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            // The bar is hidden only after the user closes the result message.
            ProgressBarStop();
        }

        /// <summary>
        /// Returns the first installed GDI+ encoder with the given MIME type, or null if there is
        /// none.
        /// </summary>
        public static ImageCodecInfo GetEncoderInfo(string mimeType)
        {
            ImageCodecInfo[] encoders = ImageCodecInfo.GetImageEncoders();
            for (int j = 0; j < encoders.Length; j++)
            {
                if (encoders[j].MimeType == mimeType)
                    return encoders[j];
            }
            return null;
        }

        /// <summary>
        /// Scales an image to fit inside PiconWidth by PiconHeight, keeping its aspect ratio, and
        /// saves it to newfilename as a JPEG at quality 95. Pass either a file name or an image in
        /// t_img. The image is disposed here in both cases, so the caller must not use it
        /// afterwards. Images smaller than the box are enlarged.
        /// </summary>
        public static void EditPicon(string filename, string newfilename, Image t_img = null)
        {
            Image img;
            if (t_img == null)
                img = Image.FromFile(filename);
            else
                img = t_img;
            // Despite their names, height_n ends up holding the new width and width_n the new
            // height, as passed to GetThumbnailImage(width, height). First the image is fitted to
            // the full width. If the resulting height is too tall, it is fitted to the height
            // instead. For example, with a 100x60 box, a 400x200 image becomes 100x50, while a
            // 200x200 image gives height 100 > 60 and so becomes 60x60.
            int width_m = PiconWidth;
            int height_m = PiconHeight;
            int width_n;
            int height_n;
            //Определяем, у какой стороны больше отношение
            //(ширина/максимальную_ширину) или (высота/максимальную_высоту)
            height_n = width_m;
            width_n = Convert.ToInt32(Math.Round((float)width_m * (float)img.Height / img.Width));
            if (width_n > height_m)
            {
                width_n = height_m;
                height_n = Convert.ToInt32(Math.Round((float)height_m * (float)img.Width / img.Height));
            }
            Image src_small = img.GetThumbnailImage(height_n, width_n, null, IntPtr.Zero);
            ImageCodecInfo info = SparkEdit.MF.GetEncoderInfo("image/jpeg");

            System.Drawing.Imaging.Encoder enc = System.Drawing.Imaging.Encoder.Quality;
            EncoderParameters ep = new EncoderParameters(1);
            EncoderParameter ep1 = new EncoderParameter(enc, 95L);
            ep.Param[0] = ep1;
            // The source is disposed before saving, which releases any lock Image.FromFile holds
            // on its file.
            img.Dispose();
            src_small.Save(newfilename, info, ep);
            src_small.Dispose();
        }

        /// <summary>
        /// Rescales every top-level .jpg picon that does not already fit the picon size. It then
        /// reports how many were changed.
        /// </summary>
        private void mResizePicons_Click(object sender, EventArgs e)
        {
            if (!PiconDirectoryExists())
                return;
            // The preview may hold one of these files open, so its image is disposed first.
            if (pbPicon.Image != null)
                pbPicon.Image.Dispose();

            string[] files = Directory.GetFiles(DirPathPic, "*.jpg", SearchOption.TopDirectoryOnly);
            ProgressBarStart(files.Length);
            int i = 0;
            foreach (string fn in files)
            {
                ProgressBarPerformStep();
                try
                {
                    Image orig = Image.FromFile(fn);
                    // A file is left alone if it matches exactly, if it has the full width and a
                    // smaller height, or if it has the full height and a smaller width. Everything
                    // else is rescaled, including images smaller than the box in both dimensions.
                    // For example, a full-width but shorter image is skipped, while one taller
                    // than the box is resized.
                    if ((orig.Width != PiconWidth || orig.Height != PiconHeight) &&
                        (orig.Width != PiconWidth || orig.Height >= PiconHeight) &&
                        (orig.Width >= PiconWidth || orig.Height != PiconHeight))
                    {
                        orig.Dispose();
                        // EditPicon reads from a copy and writes over the original name, and the
                        // copy is removed afterwards. The open image is disposed first so the
                        // original file is not locked.
                        File.Copy(fn, fn + "_");
                        EditPicon(fn + "_", fn, null);
                        File.Delete(fn + "_");
                        ++i;
                    }
                    else
                        orig.Dispose();
                }
                catch
                {
                    // A file that cannot be read or rewritten shows an error, and the loop carries
                    // on with the next file.
                    MessageBox.Show(SparkEditLang.ErrorJPEGRequest, SparkEditLang.NameProg, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            MessageBox.Show(SparkEditLang.ChangePicon + " " + i.ToString(), SparkEditLang.NameProg, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            ProgressBarStop();
        }

        /// <summary>
        /// Keeps the toolbar print button enabled or disabled in step with the menu item.
        /// </summary>
        private void mPrint_EnabledChanged(object sender, EventArgs e)
        {
            tbPrint.Enabled = mPrint.Enabled;
        }

        /// <summary>
        /// Places a picture from the file Pic over cell Kolonka+nomstr, scaled by a fixed factor
        /// and centred in the cell. The file is opened once only to read its pixel size.
        /// </summary>
        private void ExcelPicInsert(Excel.Worksheet WorkSheet, string Kolonka, string Pic, int nomstr)
        {
            // Applied to the pixel width and height to get the picture's size on the sheet.
            float Size10 = 0.7468355f;
            Excel.Range Rng = WorkSheet.get_Range(Kolonka + nomstr, Kolonka + nomstr); //получаем ячейку
            Image myImage = Image.FromFile(Pic);

            float Left = (float)Rng.Left; //получаем координату левого верхнего угла ячейки
            float Top = (float)Rng.Top; //получаем координату левого верхнего угла ячейки
            float ImageWidth = Size10 * myImage.Width; //задаем ширину картинке на странице Excel
            float ImageHeight = Size10 * myImage.Height; //задаем высоту картинке на странице Excel
            myImage.Dispose();
            //Выравнивание картинки по центру ячейки
            Left = Left + (float)Rng.Width / 2 - ImageWidth / 2; //координата левого верхнего угла картинке на странице Excel
            // Centring works the same way on both axes: cell start + half the cell size − half the
            // picture size. For example, a cell with left 50 and width 100 and a picture 40 wide
            // gives 50 + 50 − 20 = 80.
            Top = Top + (float)Rng.Height / 2 - ImageHeight / 2; //координата левого верхнего угла картинке на странице Excel

            // LinkToFile false and SaveWithDocument true embed the picture in the workbook instead
            // of linking to the picon file.
            WorkSheet.Shapes.AddPicture(Pic, Microsoft.Office.Core.MsoTriState.msoFalse, Microsoft.Office.Core.MsoTriState.msoTrue, Left, Top, ImageWidth, ImageHeight);
        }

        /// <summary>
        /// Builds a new Excel workbook listing the grid's rows in display order, with their picons,
        /// and then shows Excel to the user.
        /// </summary>
        private void mPrint_Click(object sender, EventArgs e)
        {
            Excel.Application excel = new Excel.Application();
            Excel.Worksheet sheet = (Excel.Worksheet)excel.Workbooks.Add().Worksheets[1];
            sheet.Name = SparkEditLang.Table;
            // Row 1 holds the headers. The second column has an empty header because it holds the
            // picon image or an "absent" text.
            string[] titles = { SparkEditLang.NomPP, "", SparkEditLang.Chanel, SparkEditLang.Provider, SparkEditLang.Sat, SparkEditLang.TP, SparkEditLang.Lock, SparkEditLang.Skip };
            for (int j = 0; j < titles.Length; j++)
                sheet.Cells[1, j + 1] = titles[j];
            ProgressBarStart(dgv.RowCount);
            for (int i = 0; i < dgv.RowCount; i++)
            {
                ProgressBarPerformStep();
                DataRow row = (dgv.Rows[i].DataBoundItem as DataRowView).Row;
                string pic = DirPathPic + GetPiconName(row["sat_key"].ToString(), row["tp_key"].ToString(), row["service_id"].ToString(), row["prefix"].ToString());
                // Every service is expected to have its satellite and transponder in the dataSet
                // with the same prefix and key. Indexing [0] throws if either lookup finds
                // nothing.
                DataRow sat = dataSet.Tables["sat"].Select("prefix = '" + row["prefix"] + "' AND sat_key = '" + row["sat_key"] + "'")[0];
                DataRow tp = dataSet.Tables["transponder"].Select("prefix = '" + row["prefix"] + "' AND tp_key = '" + row["tp_key"] + "'")[0];
                sheet.Cells[i + 2, 1] = (i + 1).ToString();
                // A picture is inserted only if the service has a picon name and the file exists.
                // Otherwise the cell gets the localized "absent" text.
                if (pic != DirPathPic && File.Exists(pic))
                    ExcelPicInsert(sheet, "B", pic, i + 2);
                else
                    sheet.Cells[i + 2, 2] = SparkEditLang.Absent;
                sheet.Cells[i + 2, 3] = row["name"].ToString();
                sheet.Cells[i + 2, 4] = row["provider"].ToString();
                sheet.Cells[i + 2, 5] = sat["name"].ToString();
                sheet.Cells[i + 2, 6] = GetTransponder(tp);
                sheet.Cells[i + 2, 7] = StrToBool(row["block"].ToString()) ? SparkEditLang.Yes : SparkEditLang.No;
                sheet.Cells[i + 2, 8] = StrToBool(row["bskip"].ToString()) ? SparkEditLang.Yes : SparkEditLang.No;
            }
            ProgressBarStop();
            // Excel is made visible only after all rows are written.
            excel.Visible = true;
        }

        /// <summary>
        /// Imports picons for every TV and radio service.
        /// </summary>
        private void mImportPiconsAll_Click(object sender, EventArgs e)
        {
            ImportPicons(new string[] { "progTV", "progRadio" });
        }

        /// <summary>
        /// Imports picons only for services in the favourites lists.
        /// </summary>
        private void mImportPiconsFAV_Click(object sender, EventArgs e)
        {
            ImportPicons(new string[] { "detailTV_FAV", "detailRadio_FAV" });
        }

        /// <summary>
        /// Импорт иконок услуг из zip-архива в папку иконок
        /// </summary>
        private void ImportPicons(string[] tableName)
        {
            if (!PiconDirectoryExists())
                return;
            string filename;
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                dialog.Filter = "ZIP|*.zip";
                // The folder the user picks is remembered in DirPathPicOFD and offered again next
                // time.
                dialog.InitialDirectory = DirPathPicOFD;
                if (dialog.ShowDialog() != DialogResult.OK)
                    return;
                filename = dialog.FileName;
                DirPathPicOFD = Path.GetDirectoryName(filename);
            }
            if (MessageBox.Show(string.Format(SparkEditLang.ImportPiconsRequest, Path.GetFileName(filename)), SparkEditLang.NameProg, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;
            // The set of picon file names the chosen tables need, ignoring case. A zip entry is
            // imported only if its name is in this set.
            var names = new System.Collections.Generic.HashSet<string>(StringComparer.OrdinalIgnoreCase);
            foreach (string tn in tableName)
                foreach (DataRow dr in dataSet.Tables[tn].Rows)
                    names.Add(GetPiconName(dr["sat_key"].ToString(), dr["tp_key"].ToString(), dr["service_id"].ToString(), dr["prefix"].ToString()));
            // Releases the preview image, which may hold one of the files that are about to be
            // overwritten.
            if (pbPicon.Image != null)
                pbPicon.Image.Dispose();
            int result = 0;
            using (ZipArchive zip = ZipFile.OpenRead(filename))
            {
                ProgressBarStart(zip.Entries.Count);
                foreach (ZipArchiveEntry entry in zip.Entries)
                {
                    ProgressBarPerformStep();
                    // Directory entries have an empty Name. Entries are matched by file name
                    // alone, so files inside zip subfolders are written flat into the picon
                    // folder.
                    if (entry.Name == "" || !names.Contains(entry.Name))
                        continue;
                    // The entry is copied into a MemoryStream, which Image.FromStream reads from.
                    // That stream stays open until EditPicon has written the file and disposed the
                    // image.
                    using (MemoryStream ms = new MemoryStream())
                    {
                        using (Stream s = entry.Open())
                            s.CopyTo(ms);
                        // Every imported picon goes through EditPicon, so it is scaled to the
                        // picon size and saved as JPEG, whatever its format in the archive.
                        EditPicon(null, DirPathPic + entry.Name, Image.FromStream(ms));
                    }
                    ++result;
                }
            }
            MessageBox.Show(SparkEditLang.ChangePicon + " " + result.ToString(), SparkEditLang.NameProg, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            ProgressBarStop();
        }

        /// <summary>
        /// The search box counts as part of the grid, so the selection keeps its focused colours
        /// while the user types a search.
        /// </summary>
        private bool dgv_Focused()
        {
            if (dgv.Focused || IncSearch.Focused)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Switches the selection colours before each row is painted: the configured colours when
        /// the grid or search box has focus, light gray on black otherwise.
        /// </summary>
        private void dgv_RowPrePaint(object sender, DataGridViewRowPrePaintEventArgs e)
        {
            if (dgv_Focused())
            {
                dgv.DefaultCellStyle.SelectionBackColor = SelectionBackColor;
                dgv.DefaultCellStyle.SelectionForeColor = SelectionForeColor;
            }
            else
            {
                dgv.DefaultCellStyle.SelectionBackColor = Color.FromName("LightGray");
                dgv.DefaultCellStyle.SelectionForeColor = Color.Black;
            }
        }

        /// <summary>
        /// Reorders the rows of every tab's table in place, either by name or by satellite,
        /// transponder and service id. It keeps the scroll position, current cell and selected row
        /// positions across the rebuild.
        /// </summary>
        private void SortServices(string IDsort)
        {
            // These positions are recorded before the tables are cleared, because refilling the
            // tables resets them.
            int firstDisplayedRow = dgv.FirstDisplayedScrollingRowIndex;
            int[] indexs = SelectedRowsIndex();
            Point current = dgv.CurrentCellAddress;
            int count = 0;
            // The progress maximum is the total row count across all tabs, since each row is
            // re-imported once.
            for (int i = 0; i < tabControl.TabPages.Count; i++)
                count += dataSet.Tables[tabControl.TabPages[i].Name].Rows.Count;
            ProgressBarStart(count);
            for (int index = 0; index < tabControl.TabPages.Count; index++)
            {
                using (DataTable dt = dataSet.Tables[tabControl.TabPages[index].Name])
                {
                    DataView dv;
                    DataTable dt1;

                    // Sorting by name copies the sorted view to a new table, clears the original
                    // and imports the rows back in the new order. ServiceOffRule and ServiceOnRule
                    // surround the clear-and-refill.
                    if (IDsort == "Name") // сортировка по алфавиту
                    {
                        dv = dt.DefaultView;
                        dv.Sort = "name ASC";
                        using (dt1 = dv.ToTable())
                        {
                            ServiceOffRule();
                            dt.Rows.Clear();
                            foreach (DataRow nr in dt1.Rows)
                            {
                                dt.ImportRow(nr);
                                // Passing false skips repainting, so the rebuild is not slowed by
                                // message pumping.
                                ProgressBarPerformStep(false);
                            }
                            ServiceOnRule();
                        }
                    }
                    else if (IDsort == "TP") // сортировка по ТП TV
                    {
                        using (DataTable dtCopy = dt.Copy())
                        {
                            // service_id is copied into an integer column so the sort is numeric.
                            // As strings, "9", "10" and "100" would sort as "10", "100", "9". This
                            // helper column exists only in the copy, and ImportRow brings back
                            // only the columns the target table has.
                            dtCopy.Columns.Add("_sid", typeof(int));

                            foreach (DataRow dr in dtCopy.Rows)
                                dr["_sid"] = dr["service_id"];
                            dv = dtCopy.DefaultView;

                            ServiceOffRule();
                            dt.Rows.Clear();

                            // The table is rebuilt from filters driven by the tree, so the new
                            // order follows the tree: satellites in tree order, then their
                            // transponders, then rows by ascending service id.
                            foreach (TreeNode node in this.nodeServices.Nodes)
                            {
                                TreeNodeCollection tnc;
                                // Under nodeSat the satellites are its children. For any other
                                // top-level node, the inner loop below accepts only that node
                                // itself.
                                if (node == nodeSat)
                                {
                                    if (nodeSat.Nodes.Count == 0)
                                        continue;
                                    tnc = nodeSat.Nodes;
                                }
                                else
                                    tnc = this.nodeServices.Nodes;

                                foreach (TreeNode tn in tnc)
                                {
                                    if (tn == nodeSat || tn.Nodes.Count == 0 || (node != nodeSat && tn != node))
                                        continue;
                                    // GetTag splits a node tag into a prefix at index 0 and a key
                                    // at index 1. The satellite's prefix and key, with the
                                    // transponder's key, select the rows of one transponder.
                                    string[] tagSat = GetTag(tn.Tag.ToString());
                                    foreach (TreeNode tpN in tn.Nodes)
                                    {
                                        dv.RowFilter = "sat_key = '" + tagSat[1] + "' AND tp_key = '" +
                                                       GetTag(tpN.Tag.ToString())[1] + "' AND prefix = '" +
                                                       tagSat[0] + "'";
                                        dv.Sort = "_sid ASC";
                                        using (dt1 = dv.ToTable())
                                        {
                                            foreach (DataRow dr in dt1.Rows)
                                            {
                                                dt.ImportRow(dr);
                                                ProgressBarPerformStep(false);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        ServiceOnRule();
                    }
                }
            }
            // The current cell goes to the first previously selected position, or else its old
            // row. Selection is then restored by position, so the same row numbers are selected
            // after the reorder, not necessarily the same services.
            if (current.Y >= 0) dgv.CurrentCell = dgv[current.X, indexs.Length > 0 ? indexs[0] : current.Y]; // Mono не восстанавливает текущую ячейку после перезаполнения таблицы
            dgv.ClearSelection();
            foreach (int index in indexs)
            {
                dgv.Rows[index].Selected = true;
            }
            dgv.FirstDisplayedScrollingRowIndex = firstDisplayedRow;
            Changed();
            ProgressBarStop();
        }

        private void mSortPoName_Click(object sender, EventArgs e)
        {
            SortServices("Name");
        }

        private void mSortPoTP_Click(object sender, EventArgs e)
        {
            SortServices("TP");
        }

        /// <summary>
        /// Ticks the language menu item whose text equals the caption shown on the dropdown, and
        /// unticks the others.
        /// </summary>
        private void SetCurrentLanguageButtonChecked()
        {
            foreach (ToolStripMenuItem item in tsdd_Lang.DropDownItems)
            {
                item.Checked = item.Text == tsdd_Lang.Text;
            }
        }

        /// <summary>
        /// Shows the culture's native name with its first letter capitalized, for example "ru"
        /// gives "Русский". It then ticks the matching item and saves the choice in the settings.
        /// </summary>
        private void ChangeLanguage(string lang)
        {
            CultureInfo culture = System.Globalization.CultureInfo.GetCultureInfo(lang);
            tsdd_Lang.Text = char.ToUpper(culture.NativeName[0]) + culture.NativeName.Substring(1);
            SetCurrentLanguageButtonChecked();
            Properties.Settings.Default.w_lang = lang;
            Properties.Settings.Default.Save();
            // The message appears only when the chosen language differs from the running one.
            if (Language != lang)
                MessageBox.Show(SparkEditLang.ChangeLanguage, SparkEditLang.NameProg, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }
        /// <summary>
        /// Clicking the language that is already ticked does nothing.
        /// </summary>
        private void tsmi_ru_Click(object sender, EventArgs e)
        {
            if (!tsmi_ru.Checked)
                ChangeLanguage("ru");
        }

        private void tsmi_us_Click(object sender, EventArgs e)
        {
            if (!tsmi_us.Checked)
                ChangeLanguage("en");
        }

        /// <summary>
        /// Turns a cookie header string such as "a=1; b=x=y" into a container for the given domain,
        /// with path "/". Pairs are separated by "; " and each is split at its first '=', so in
        /// this example b gets "x=y".
        /// </summary>
        public static System.Net.CookieContainer StringToCookieContainer(string domain, string source)
        {
            var cookies = source.Split(new string[] { "; " }, StringSplitOptions.None);
            var cc = new CookieContainer(cookies.Count());
            // Raises the per-cookie size limit to 64000 so that long values are still accepted.
            cc.MaxCookieSize = 64000;
            char[] Delimiters = "=".ToCharArray();
            string name = "";
            string value = "";
            int Delim;
            foreach (var cookie in cookies)
            {
                // A part with no '=' gives -1 here, and Substring then throws
                // ArgumentOutOfRangeException.
                Delim = cookie.IndexOfAny(Delimiters);
                name = cookie.Substring(0, Delim);
                value = cookie.Substring(Delim + 1, cookie.Length - Delim - 1);
                var c = new System.Net.Cookie(name, value, "/", domain);
                cc.Add(c);
            }
            return cc;
        }
    }
}
