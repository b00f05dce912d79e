/*
 * Copies the values from a transponder edit form into the "transponder" table of the shared
 * dataSet. It either updates the row behind the selected tree node or adds a new row under the
 * satellite or cable node the selection belongs to. When an edit changes the modulation mode, the
 * new value is also written to the matching rows of the program and favourites tables. If the save
 * fails, a message box is shown and false is returned; if it succeeds, Changed() is called.
 */
using System;
using System.Data;
using System.Linq;
using System.Security.Cryptography;
using System.Windows.Forms;
using Microsoft.Win32;

namespace SparkEdit
{
    public partial class MF : Form
    {
        #region TP

        /// <summary>
        /// tpchange is dynamic, so any member it lacks fails only at run time, and that error lands
        /// in the general catch below.
        /// </summary>
        private bool SaveTp(dynamic tpchange)
        {
            bool IsSave = true;

            // An unmodified form counts as saved and does not call Changed().
            if (!tpchange.Modified) return IsSave;

            try
            {
                if (tpchange.prEdit)
                {            
                    // In edit mode the selected node is the transponder itself, and its parent's
                    // tag gives the prefix (tg[0]) and satellite key (tg[1]) used to find the row.
                    string[] tg = GetTag(tvServices.SelectedNode.Parent.Tag.ToString());

                    // Indexing with [0] expects at least one match; an empty result throws, and
                    // that exception is shown by the general handler.
                    DataRow row = dataSet.Tables["transponder"].Select(
                                           "tp_key = '" + tpchange.tp_key.Text + "' AND " +
                                           "sat_key = '" + tg[1] + "' AND prefix = '" + tg[0] + "'")[0];

                    row["frequency"] = tpchange.frequency.Text.Trim();

                    // Polarization and FEC are written only when the form has those controls, so
                    // forms without them leave the stored values unchanged.
                    if (tpchange.Controls.Find("cbPolarization", true).Length != 0) row["polarization"] = GetPolarization(tpchange.cbPolarization.Text);

                    row["symbol_rate"] = tpchange.symbol_rate.Text.Trim();

                    if (tpchange.Controls.Find("cbFEC", true).Length != 0) row["fec"] = tpchange.cbFEC.Text;

                    string modulation_mode = ModulationModeUS(tpchange.cbModulation_mode.Text);

                    // The mode is copied to the program and favourites rows only when it actually
                    // changes; these rows are matched by tp_key and prefix.
                    if (row["modulation_mode"].ToString() != modulation_mode)
                    {
                        row["modulation_mode"] = modulation_mode;

                        string[] nameDB = { "progTV", "progRadio", "detailTV_FAV", "detailRadio_FAV" };

                        foreach (string name in nameDB)
                        {
                            using (DataTable tableDB = dataSet.Tables[name])
                            {
                                foreach (DataRow rowMod in tableDB.Select(
                                                                              "tp_key = '" + row["tp_key"] + "' AND " +
                                                                              "prefix = '" + tg[0] + "'"))
                                {
                                    rowMod["modulation_mode"] = modulation_mode;
                                }
                            }
                        }
                    }

                    // The node text is rebuilt from the updated row so the tree shows the new
                    // values.
                    tvServices.SelectedNode.Text = GetTransponder(row);

                    NodeImg(tvServices.SelectedNode, tpchange.cbModulation_mode.Text);
                }
                else 
                {
                    string[] tg;
                    TreeNode tn;

                    // A level-2 node under nodeSat is a satellite, and a level-3 node under it is
                    // a transponder whose parent is used. The cable node or any of its children
                    // resolves to nodeCable. Any other selection returns false with no message.
                    if (   tvServices.SelectedNode.Level == 2 
                        && tvServices.SelectedNode.Parent == nodeSat)
                    {
                        tg = GetTag(tvServices.SelectedNode.Tag.ToString());
                        tn = tvServices.SelectedNode;
                    }
                    else if (tvServices.SelectedNode.Level == 3 
                        && tvServices.SelectedNode.Parent.Parent == nodeSat)
                    {
                        tg = GetTag(tvServices.SelectedNode.Parent.Tag.ToString());
                        tn = tvServices.SelectedNode.Parent;
                    }
                    else if (tvServices.SelectedNode == nodeCable || tvServices.SelectedNode.Parent == nodeCable)
                    {
                        tg = GetTag(nodeCable.Tag.ToString());
                        tn = nodeCable;
                    }
                    else return false;

                    DataRow row = dataSet.Tables["transponder"].NewRow();

                    row["tp_key"] = tpchange.tp_key.Text.Trim();
                    row["sat_key"] = tg[1];
                    row["frequency"] = tpchange.frequency.Text.Trim();

                    if (tpchange.Controls.Find("cbPolarization", true).Length != 0) row["polarization"] = GetPolarization(tpchange.cbPolarization.Text);

                    row["symbol_rate"] = tpchange.symbol_rate.Text.Trim();

                    if (tpchange.Controls.Find("cbFEC", true).Length != 0) row["fec"] = tpchange.cbFEC.Text;

                    row["modulation_mode"] = ModulationModeUS(tpchange.cbModulation_mode.Text);

                    // New transponders start with transport stream and original network ids of
                    // "0".
                    row["transport_stream_id"] = "0";
                    row["original_network_id"] = "0";
                    row["prefix"] = tg[0];

                    // If a table constraint rejects the row here, ConstraintException is raised,
                    // so tvTpAdd never adds a node for it.
                    dataSet.Tables["transponder"].Rows.Add(row);

                    tvTpAdd(tn, row, tg[0]);
                }
            }
            catch (ConstraintException)
            {
                MessageBox.Show(SparkEditLang.TpAlreadyExistsRequest, SparkEditLang.NameProg,
                       MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                IsSave = false;
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message, SparkEditLang.NameProg,
                       MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                IsSave = false;
            }

            // Changed() runs only after a successful save.
            if (IsSave) Changed();

            return IsSave;
        }

        #endregion
    }
}
