/*
 * Loads the receiver's XML files into the form's shared dataSet, builds its keys and constraints,
 * fills the services tree from it, and converts modulation and longitude between stored and shown
 * forms. XmlToTable moves each table it reads into dataSet and appends one TMaket entry holding
 * the table's columns as they were in the file. The helpers below it then add or remove columns,
 * keys and foreign keys on those tables. ServicesFill reads the sat, transponder and favTV_FAV
 * tables, so they must already be loaded. The node fields it sets are shared with the rest of the
 * form.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace SparkEdit
{
    public partial class MF
    {
        #region Fields

        bool Modified = false;
        bool pr_cmTvService = false;
        /// <summary>
        /// ServicesFill sets these fields. nodeTer and nodeCable stay null when there is no T or C
        /// satellite row, and when there are several such rows they hold the last node built.
        /// </summary>
        TreeNode nodeServices, nodeSat, nodeTer, nodeCable, nodeFav;
        Color SelectionBackColor, SelectionForeColor;
        /// <summary>
        /// XmlToTable looks for its file in DirPath.
        /// </summary>
        internal static string DirPath = string.Empty, DirPathPic = string.Empty, DirPathPicOFD = string.Empty;
        static int PiconWidth = 220, PiconHeight = 132; // размер иконки, который показывает приёмник
        internal static string Language; // язык, с которым запущена программа
        /// <summary>
        /// XmlToTable grows this array by one entry per table with Array.Resize and reads
        /// TMaket.Length, so it must already hold an array, even an empty one, before the first
        /// load.
        /// </summary>
        TableMaket[] TMaket;

        /// <summary>
        /// Таблица и её колонки, как они были в файле (сохраняются только они)
        /// </summary>
        struct TableMaket
        {
            public string tablename;
            public List<string> columns;
        }

        struct NewSat
        {
            public string sat_key, name, longitude, lnb, k22, v12, diseqc1_0, diseqc1_1, power, motor, userfreq;
        }

        struct tabfav
        {
            public string TableName, progFAV, prog;
            public tabfav(string TableName, string progFAV, string prog)
            {
                this.TableName = TableName; this.progFAV = progFAV; this.prog = prog;
            }
        }

        struct DoubleRec
        {
            public string Tp_key, Dtp_key, Sat_key, Prefix;
            public DoubleRec(string Tp_key, string Dtp_key, string Sat_key, string Prefix)
            {
                this.Tp_key = Tp_key; this.Dtp_key = Dtp_key; this.Sat_key = Sat_key; this.Prefix = Prefix;
            }
        }

        #endregion

        #region Tables

        /// <summary>
        /// Чтение файла в таблицы root+suffix, element+suffix, subElement+suffix
        /// </summary>
        private int XmlToTable(string file, string root, string element, string columns, string subElement, string subColumns, string suffix)
        {
            string path = Path.Combine(DirPath, file);
            // A missing file returns 0 and adds nothing to dataSet or TMaket; a file that is read
            // returns 1.
            if (!File.Exists(path)) return 0;
            // The root table gets no required columns, element gets columns and subElement gets
            // subColumns; an empty name in this list is skipped in the loop below.
            string[] names = { root, element, subElement };
            string[] cols = { "", columns, subColumns };
            using (DataSet ds = new DataSet())
            {
                ds.ReadXml(path);
                // пустой ключ родителя (sat_key) во вложенной строке берётся из родительской строки
                if (subElement != "" && ds.Tables.Contains(element) && ds.Tables.Contains(subElement))
                {
                    // For each relation ReadXml built from element to subElement, every child
                    // column also named in columns that is empty or DBNull takes the parent's
                    // value. For example, a nested row with sat_key "" under a row with sat_key
                    // "5" becomes "5".
                    foreach (DataRelation rel in ds.Tables[subElement].ParentRelations)
                        if (rel.ParentTable.TableName == element)
                            foreach (DataRow row in ds.Tables[subElement].Rows)
                                foreach (string c in columns.Split(','))
                                    if (ds.Tables[subElement].Columns.Contains(c) && row[c].ToString() == "" && row.GetParentRow(rel) != null)
                                        row[c] = row.GetParentRow(rel)[c];
                }
                // A table cannot be removed from ds while a relation or foreign key refers to it,
                // so both are dropped before the tables are moved into dataSet. Unique constraints
                // stay.
                ds.Relations.Clear();
                foreach (DataTable t in ds.Tables)
                    foreach (Constraint c in t.Constraints.OfType<ForeignKeyConstraint>().ToArray())
                        t.Constraints.Remove(c);
                for (int i = 0; i < names.Length; i++)
                {
                    if (names[i] == "") continue;
                    DataTable t;
                    List<string> maket;
                    // For a table found in the file, the maket is its column list as read, taken
                    // before the required columns are added, so added columns are not part of it.
                    if (ds.Tables.Contains(names[i]))
                    {
                        t = ds.Tables[names[i]];
                        ds.Tables.Remove(t);
                        maket = t.Columns.Cast<DataColumn>().Select(c => c.ColumnName).ToList();
                    }
                    else
                    {
                        // A table absent from the file becomes an empty table whose maket is the
                        // required column list.
                        t = new DataTable();
                        maket = cols[i].Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries).ToList();
                    }
                    // The suffix keeps the same layout loaded twice under different table names.
                    // dataSet.Tables.Add throws if the name is already present.
                    t.TableName = names[i] + suffix;
                    // Required columns are added as strings only when missing, so a column read
                    // from the file keeps its inferred type.
                    foreach (string c in cols[i].Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
                        if (!t.Columns.Contains(c)) t.Columns.Add(c, typeof(string));
                    dataSet.Tables.Add(t);
                    Array.Resize(ref TMaket, TMaket.Length + 1);
                    TMaket[TMaket.Length - 1].tablename = t.TableName;
                    TMaket[TMaket.Length - 1].columns = maket;
                }
            }
            return 1;
        }

        private void CreateUniqueColumn(string table, string col)
        {
            // Existing rows are numbered 0 to n-1 and the seed is set to n, so new rows continue
            // the sequence. For example, 3 rows get 0, 1 and 2, and the next added row gets 3.
            DataColumn column = dataSet.Tables[table].Columns.Add(col, typeof(int));
            int i = 0;
            foreach (DataRow row in dataSet.Tables[table].Rows) row[column] = i++;
            column.AutoIncrement = true;
            column.AutoIncrementSeed = i;
        }

        private void MaketRemoveColumn(string table, string col)
        {
            // TableMaket is a struct, but columns is a shared List, so removing through the
            // foreach copy changes the list stored in TMaket. Every entry with that table name is
            // affected.
            foreach (TableMaket maket in TMaket)
                if (maket.tablename == table) maket.columns.Remove(col);
        }

        private void RemoveColumn(string table, string col)
        {
            // A missing table or column is ignored.
            if (!dataSet.Tables.Contains(table) || !dataSet.Tables[table].Columns.Contains(col)) return;
            DataTable t = dataSet.Tables[table];
            DataColumn column = t.Columns[col];
            // Columns.Remove fails while a relation or constraint uses the column, so the
            // relations, the foreign keys in every table, the primary key and the unique
            // constraints are removed first. ToArray copies each selection so the collection can
            // change inside the loop.
            foreach (DataRelation rel in dataSet.Relations.Cast<DataRelation>().Where(r => r.ParentColumns.Contains(column) || r.ChildColumns.Contains(column)).ToArray())
                dataSet.Relations.Remove(rel);
            foreach (DataTable other in dataSet.Tables)
                foreach (ForeignKeyConstraint fk in other.Constraints.OfType<ForeignKeyConstraint>().Where(f => f.RelatedColumns.Contains(column) || f.Columns.Contains(column)).ToArray())
                    other.Constraints.Remove(fk);
            // This clears the whole primary key, even when it spans other columns.
            if (t.PrimaryKey.Contains(column)) t.PrimaryKey = null;
            foreach (UniqueConstraint uc in t.Constraints.OfType<UniqueConstraint>().Where(u => u.Columns.Contains(column)).ToArray())
                t.Constraints.Remove(uc);
            t.Columns.Remove(column);
        }

        private DataColumn[] GetColumns(string table, string columns)
        {
            // Names are trimmed, so "a, b" works; a name not in the table gives a null entry.
            return columns.Split(',').Select(c => dataSet.Tables[table].Columns[c.Trim()]).ToArray();
        }

        private void CreatePrimaryKey(string table, string columns)
        {
            dataSet.Tables[table].PrimaryKey = GetColumns(table, columns);
        }

        private void CreateForeignKey(string name, string parent, string parentColumns, string child, string childColumns)
        {
            // Parent columns come first, then child columns. With Cascade rules, deleting a parent
            // row deletes its child rows, and changing a parent key rewrites the children. Adding
            // the constraint checks the existing child rows against the parent.
            ForeignKeyConstraint fk = new ForeignKeyConstraint(name, GetColumns(parent, parentColumns), GetColumns(child, childColumns));
            fk.DeleteRule = Rule.Cascade;
            fk.UpdateRule = Rule.Cascade;
            dataSet.Tables[child].Constraints.Add(fk);
        }

        private void CreateTable(string name, string columns)
        {
            DataTable t = dataSet.Tables.Add(name);
            // Every column is a string and names are trimmed.
            foreach (string c in columns.Split(',')) t.Columns.Add(c.Trim(), typeof(string));
        }

        /// <summary>
        /// Модуляция транспондера в таблицах услуг (для фильтра и SaveTp)
        /// </summary>
        private void AddModulation_modeInProg()
        {
            foreach (string name in new[] { "progTV", "progRadio" })
            {
                // Adding the column again would throw, so this runs once per load.
                dataSet.Tables[name].Columns.Add("modulation_mode", typeof(string));
                foreach (DataRow row in dataSet.Tables[name].Rows)
                {
                    // The values are pasted into the filter text between quotes. The first
                    // matching transponder supplies the value, and a service with no match keeps
                    // DBNull.
                    DataRow[] tp = dataSet.Tables["transponder"].Select("tp_key = '" + row["tp_key"] + "' AND prefix = '" + row["prefix"] + "'");
                    if (tp.Length > 0) row["modulation_mode"] = tp[0]["modulation_mode"];
                }
            }
        }

        #endregion

        #region Tree

        private void ServicesFill()
        {
            tvServices.Nodes.Clear();
            nodeTer = null;
            nodeCable = null;
            string services = SparkEditLang.Services;
            // The localized Services text is shown with its first letter upper-cased.
            nodeServices = tvSatAdd(null, char.ToUpper(services[0]) + services.Substring(1), "", 0, 0);
            nodeSat = tvSatAdd(nodeServices, "Satellite", "", 0, 0);
            // Each satellite node's tag is "S" plus sat_key, and tvSatTpAdd fills it with that
            // satellite's transponders.
            foreach (DataRow row in dataSet.Tables["sat"].Select("prefix = 'S'"))
                tvSatTpAdd(tvSatAdd(nodeSat, row["name"].ToString(), "S" + row["sat_key"], 0, 0), "");
            // Each T row adds its own "Terrestrial" node under the root, and the same holds for C
            // rows below.
            foreach (DataRow row in dataSet.Tables["sat"].Select("prefix = 'T'"))
                tvSatTpAdd(nodeTer = tvSatAdd(nodeServices, "Terrestrial", "T" + row["sat_key"], 0, 0), "");
            foreach (DataRow row in dataSet.Tables["sat"].Select("prefix = 'C'"))
                tvSatTpAdd(nodeCable = tvSatAdd(nodeServices, "Cable", "C" + row["sat_key"], 0, 0), "");
            // FAV is a second root node. Its children are tagged with fav_Id alone, so GetTag
            // returns an empty prefix for them.
            nodeFav = tvSatAdd(null, "FAV", "", 10, 10);
            foreach (DataRow row in dataSet.Tables["favTV_FAV"].Rows)
                tvSatAdd(nodeFav, row["name"].ToString(), row["fav_Id"].ToString(), 10, 10);
            nodeServices.Expand();
            nodeFav.Expand();
            tvServices.SelectedNode = nodeServices;
        }

        /// <summary>
        /// {префикс S/T/C, ключ}
        /// </summary>
        private string[] GetTag(string tag)
        {
            // Examples: "S12" gives {"S","12"}, "7" gives {"","7"} and "" gives {"",""}.
            if (tag != "" && "STC".IndexOf(tag[0]) >= 0) return new[] { tag.Substring(0, 1), tag.Substring(1) };
            return new[] { "", tag };
        }

        private TreeNode tvSatAdd(TreeNode parent, string text, string tag, int image, int selectedImage)
        {
            TreeNode node = new TreeNode(text, image, selectedImage) { Tag = tag };
            if (parent == null) tvServices.Nodes.Add(node); else parent.Nodes.Add(node);
            return node;
        }

        private void tvSatTpAdd(TreeNode node, string filter)
        {
            string[] tg = GetTag(node.Tag.ToString());
            if (filter != "") filter = " AND " + filter;
            // For tag "S12" and an empty filter, the query is prefix = 'S' AND sat_key = '12'; a
            // non-empty filter is ANDed on.
            foreach (DataRow row in dataSet.Tables["transponder"].Select("prefix = '" + tg[0] + "' AND sat_key = '" + tg[1] + "'" + filter))
                tvTpAdd(node, row, tg[0]);
        }

        private TreeNode tvTpAdd(TreeNode node, DataRow tpRow, string prefix)
        {
            TreeNode tn = node.Nodes.Add(GetTransponder(tpRow));
            // A transponder node's tag is prefix plus tp_key, for example "S34", in the same form
            // GetTag splits.
            tn.Tag = prefix + tpRow["tp_key"];
            // The stored modulation is converted to its shown form first, so stored "8PSK" becomes
            // "DVB-S2" and gets image 1; every other value gets image 0.
            NodeImg(tn, ModulationModeUS(tpRow["modulation_mode"].ToString()));
            return tn;
        }

        private void NodeImg(TreeNode node, string mode)
        {
            node.ImageIndex = node.SelectedImageIndex = mode == "DVB-S2" ? 1 : 0;
        }

        private string GetTransponder(DataRow tpRow)
        {
            string prefix = tpRow["prefix"].ToString();
            // Any prefix other than T or C uses the satellite text, for example "11766 H 27500".
            if (prefix == "T") return tpRow["frequency"] + " " + tpRow["band"] + " " + tpRow["channel_no"];
            if (prefix == "C") return tpRow["frequency"] + " " + tpRow["symbol_rate"] + " " + tpRow["modulation_mode"];
            return tpRow["frequency"] + " " + tpRow["polarization"] + " " + tpRow["symbol_rate"];
        }

        #endregion

        #region Conversions

        /// <summary>
        /// Модуляция: хранимая (QPSK, 8PSK) <-> показываемая (DVB-S, DVB-S2)
        /// </summary>
        private string ModulationModeUS(string s)
        {
            // Because the mapping is symmetric, one function converts in both directions; any
            // other value, such as a cable modulation, passes unchanged.
            switch (s)
            {
                case "QPSK": return "DVB-S";
                case "8PSK": return "DVB-S2";
                case "DVB-S": return "QPSK";
                case "DVB-S2": return "8PSK";
                default: return s;
            }
        }

        /// <summary>
        /// Долгота: хранимая в десятых градуса, запад отрицательный ("192", "-50") <-> показываемая ("19.2E", "5.0W")
        /// </summary>
        private string LongitudeUS(string s, SatChange satchange)
        {
            int pos = satchange.PosFlagaDolgoty(s);
            // A position of 0 or more means s is in shown form with the E/W letter at pos. For
            // example, "19.2E" gives 19.2 × 10, which is "192", and "5.0W" gives "-50". A comma is
            // accepted as the decimal mark.
            if (pos >= 0)
            {
                int value = (int)Math.Round(double.Parse(s.Substring(0, pos).Replace(',', '.'), CultureInfo.InvariantCulture) * 10);
                return (char.ToUpper(s[pos]) == 'W' ? -value : value).ToString();
            }
            // Otherwise s is in stored tenths, so "-50" becomes "5.0W" and "0" becomes "0.0E".
            // Convert.ToInt32 throws on text that is not an integer.
            int lon = Convert.ToInt32(s);
            return (Math.Abs(lon) / 10.0).ToString("0.0", CultureInfo.InvariantCulture) + (lon < 0 ? "W" : "E");
        }

        #endregion
    }
}
