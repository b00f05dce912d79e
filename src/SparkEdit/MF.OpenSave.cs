/*
 * Loads a folder of receiver XML settings (sat.xml, sat_t.xml, sat_c.xml, the TV and radio program
 * files and the TV and radio favourites) into one DataSet, and writes that DataSet back to the
 * same files. mOpen_Click checks the folder. LoadXML then merges the three satellite sources into
 * single sat and transponder tables told apart by a one-letter prefix, builds keys and relations,
 * and folds duplicate transponders together, after which the filter lists are refreshed. SaveXML
 * reverses this: it clears each file's root, refills it from the tables, and rewrites the line
 * endings. TMaket is shared between the two: LoadXML resets it and renames its satellite entries,
 * and ContainsColumn reads those entries while saving.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using System.Runtime.InteropServices;
namespace SparkEdit
{
	public partial class MF : System.Windows.Forms.Form
	{
		/// <summary>
		/// Rebuilds the whole DataSet from the files in MF.DirPath. The steps are ordered: tables
		/// are merged and prefixed before keys exist, orphan favourites are purged before their
		/// foreign keys are added, and duplicates are resolved before the unique constraint is
		/// enforced.
		/// </summary>
		private void LoadXML()
		{
			// Reset drops all tables, relations and constraints, so a second open starts from
			// nothing. TMaket is emptied as well, so column lists from an earlier folder cannot
			// leak into this one.
			this.dataSet.Reset();
			this.dataSet.DataSetName = "dataSet";
			this.TMaket = new MF.TableMaket[0];
			this.XmlToTable("sat_t.xml", "satellites", "sat", "sat_key,name,sat_type,tuner_type_idex", "transponder", "tp_key,sat_key,frequency,band,channel_no", "_t");
			this.XmlToTable("sat_c.xml", "satellites", "sat", "sat_key,name,sat_type,tuner_type_idex", "transponder", "tp_key,sat_key,frequency,symbol_rate,modulation_mode", "_c");
			this.XmlToTable("sat.xml", "satellites", "sat", "sat_key,name,longitude,sat_type,tuner_type_idex,lnb,k22,v12,diseqc1.0,diseqc1.1,power,motor,UserFreq", "transponder", "tp_key,sat_key,transport_stream_id,original_network_id,frequency,symbol_rate,fec,modulation_mode,polarization", "");
			this.XmlToTable("tv_prog.xml", "programs", "prog", "sat_key,tp_key,service_key,tuner_type_idex,sat_type,service_id,pmt_pid,video_pid,audio_pid,pcr_pid,block,bskip,audio_lang,audio_type,video_type,provider,encrypt,hd,name", "", "", "TV");
			this.XmlToTable("radio_prog.xml", "programs", "prog", "sat_key,tp_key,service_key,tuner_type_idex,sat_type,service_id,pmt_pid,video_pid,audio_pid,pcr_pid,block,bskip,audio_lang,audio_type,video_type,provider,encrypt,hd,name", "", "", "Radio");
			this.XmlToTable("tv_fav.xml", "favourites", "fav", "name,block", "prog", "service_key", "TV_FAV");
			// When the favourites table has no fav_Id, one is created as a unique column so it can
			// serve as the primary key below. When it already has one, the existing column is kept
			// and only passed to MaketRemoveColumn.
			if (!this.dataSet.Tables["favTV_FAV"].Columns.Contains("fav_Id"))
			{
				this.CreateUniqueColumn("favTV_FAV", "fav_Id");
			}
			else
			{
				this.MaketRemoveColumn("favTV_FAV", "fav_Id");
			}
			if (!this.dataSet.Tables["progTV_FAV"].Columns.Contains("fav_Id"))
			{
				// The program side of the favourites gets a plain int fav_Id, which becomes the
				// child column of FK_ProgTV_FAV1.
				this.dataSet.Tables["progTV_FAV"].Columns.Add("fav_Id", typeof(int));
			}
			else
			{
				this.MaketRemoveColumn("progTV_FAV", "fav_Id");
			}
			this.XmlToTable("radio_fav.xml", "favourites", "fav", "name,block", "prog", "service_key", "Radio_FAV");
			if (!this.dataSet.Tables["favRadio_FAV"].Columns.Contains("fav_Id"))
			{
				this.CreateUniqueColumn("favRadio_FAV", "fav_Id");
			}
			else
			{
				this.MaketRemoveColumn("favRadio_FAV", "fav_Id");
			}
			if (!this.dataSet.Tables["progRadio_FAV"].Columns.Contains("fav_Id"))
			{
				this.dataSet.Tables["progRadio_FAV"].Columns.Add("fav_Id", typeof(int));
			}
			else
			{
				this.MaketRemoveColumn("progRadio_FAV", "fav_Id");
			}
			this.RemoveColumn("satellites", "satellites_Id");
			this.RemoveColumn("sat", "sat_Id");
			this.RemoveColumn("sat", "satellites_Id");
			this.RemoveColumn("transponder", "sat_Id");
			this.RemoveColumn("satellites_t", "satellites_Id");
			this.RemoveColumn("sat_t", "sat_Id");
			this.RemoveColumn("sat_t", "satellites_Id");
			this.RemoveColumn("transponder_t", "sat_Id");
			this.RemoveColumn("satellites_c", "satellites_Id");
			this.RemoveColumn("sat_c", "sat_Id");
			this.RemoveColumn("sat_c", "satellites_Id");
			this.RemoveColumn("transponder_c", "sat_Id");
			this.RemoveColumn("programsTV", "programs_Id");
			this.RemoveColumn("progTV", "programs_Id");
			this.RemoveColumn("programsRadio", "programs_Id");
			this.RemoveColumn("progRadio", "programs_Id");
			this.RemoveColumn("favouritesTV_FAV", "favourites_Id");
			this.RemoveColumn("favTV_FAV", "favourites_Id");
			this.RemoveColumn("favouritesRadio_FAV", "favourites_Id");
			this.RemoveColumn("favRadio_FAV", "favourites_Id");
			string[] tables = new string[]
			{
				"sat",
				"transponder"
			};
			// Merges sat_t/sat_c into sat and transponder_t/transponder_c into transponder. Rows
			// from sat.xml get prefix "S", and rows from the suffixed tables get the upper-cased
			// suffix ("T" or "C"), so the same sat_key can exist once per source.
			foreach (string table in tables)
			{
				this.dataSet.Tables[table].Columns.Add("prefix", typeof(string));
				this.dataSet.Tables[table].Columns["prefix"].MaxLength = 1;
				foreach (DataRow dataRow in this.dataSet.Tables[table].Rows)
				{
					dataRow["prefix"] = "S";
				}
				string[] suffixes = new string[]
				{
					"t",
					"c"
				};
				foreach (string suffix in suffixes)
				{
					if (this.dataSet.Tables.Contains(table + "_" + suffix))
					{
						// Columns that exist only in the suffixed table are added to the merged
						// table first, so the copy below never writes to a missing column. Merged
						// rows leave columns that exist only in the main table as null.
						foreach (DataColumn dataColumn in this.dataSet.Tables[table + "_" + suffix].Columns)
						{
							if (!this.dataSet.Tables[table].Columns.Contains(dataColumn.ColumnName))
							{
								this.dataSet.Tables[table].Columns.Add(dataColumn.ColumnName, dataColumn.DataType);
							}
						}
						foreach (DataRow sourceRow in this.dataSet.Tables[table + "_" + suffix].Rows)
						{
							DataRow newRow = this.dataSet.Tables[table].NewRow();
							for (int k = 0; k < this.dataSet.Tables[table + "_" + suffix].Columns.Count; k++)
							{
								// Copies by column name, not by position, because the two tables
								// can order their columns differently.
								newRow[this.dataSet.Tables[table + "_" + suffix].Columns[k].ColumnName] = sourceRow[k];
							}
							newRow["prefix"] = suffix.ToUpper();
							this.dataSet.Tables[table].Rows.Add(newRow);
						}
						// The suffixed table is dropped once its rows are copied. Saving later
						// recovers the split by filtering on prefix.
						this.dataSet.Tables.Remove(table + "_" + suffix);
					}
				}
			}
			tables = new string[]
			{
				"progTV",
				"progRadio"
			};
			foreach (string table in tables)
			{
				this.dataSet.Tables[table].Columns.Add("prefix", typeof(string));
				this.dataSet.Tables[table].Columns["prefix"].MaxLength = 1;
				foreach (DataRow dataRow in this.dataSet.Tables[table].Rows)
				{
					// Program rows take their prefix from the first character of sat_type, so the
					// prefix+sat_key and prefix+tp_key foreign keys below can match them to the
					// merged sat and transponder rows.
					dataRow["prefix"] = dataRow["sat_type"].ToString()[0];
				}
			}
			this.AddModulation_modeInProg();
			this.CreatePrimaryKey("sat", "prefix,sat_key");
			this.CreatePrimaryKey("transponder", "prefix,tp_key");
			this.CreatePrimaryKey("progTV", "service_key");
			this.CreatePrimaryKey("progRadio", "service_key");
			this.CreatePrimaryKey("favTV_FAV", "fav_Id");
			this.CreatePrimaryKey("favRadio_FAV", "fav_Id");
			this.CreateForeignKey("FK_SatTp", "sat", "prefix,sat_key", "transponder", "prefix,sat_key");
			this.CreateForeignKey("FK_SatProgTV", "sat", "prefix,sat_key", "progTV", "prefix,sat_key");
			this.CreateForeignKey("FK_TpProgTV", "transponder", "prefix,tp_key", "progTV", "prefix,tp_key");
			this.CreateForeignKey("FK_SatProgRadio", "sat", "prefix,sat_key", "progRadio", "prefix,sat_key");
			this.CreateForeignKey("FK_TpProgRadio", "transponder", "prefix,tp_key", "progRadio", "prefix,tp_key");
			// Removes favourite entries whose service_key has no program row, because
			// FK_ProgTV_FAV and FK_ProgRadio_FAV cannot be added while such child rows exist.
			// Rows.Find relies on the service_key primary key created above. Select() returns an
			// array snapshot, so removing rows inside the loop does not disturb the iteration.
			foreach (string kind in new string[] { "TV", "Radio" })
			{
				foreach (DataRow favRow in this.dataSet.Tables["prog" + kind + "_FAV"].Select())
				{
					if (this.dataSet.Tables["prog" + kind].Rows.Find(favRow["service_key"]) == null)
					{
						this.dataSet.Tables["prog" + kind + "_FAV"].Rows.Remove(favRow);
					}
				}
			}
			// DataSet table lookup ignores case when the name is unambiguous, so "ProgTV" resolves
			// to progTV.
			this.CreateForeignKey("FK_ProgTV_FAV", "ProgTV", "service_key", "progTV_FAV", "service_key");
			this.CreateForeignKey("FK_ProgTV_FAV1", "favTV_FAV", "fav_Id", "progTV_FAV", "fav_Id");
			this.CreateForeignKey("FK_ProgRadio_FAV", "progRadio", "service_key", "progRadio_FAV", "service_key");
			this.CreateForeignKey("FK_ProgRadio_FAV1", "favRadio_FAV", "fav_Id", "progRadio_FAV", "fav_Id");
			MF.tabfav[] tabfavs = new MF.tabfav[]
			{
				new MF.tabfav("detailTV_FAV", "progTV_FAV", "progTV"),
				new MF.tabfav("detailRadio_FAV", "progRadio_FAV", "progRadio")
			};
			// Builds detailTV_FAV and detailRadio_FAV: for every favourite entry, a full copy of
			// the matching program row plus its fav_id, which gives the grid a readable favourites
			// view.
			foreach (MF.tabfav tabfav in tabfavs)
			{
				DataTable favTable = this.dataSet.Tables[tabfav.progFAV];
				DataTable progTable = this.dataSet.Tables[tabfav.prog];
				IEnumerable<DataRow> source = from FAV in favTable.AsEnumerable()
				join Prog in progTable.AsEnumerable() on FAV.Field<string>("service_key") equals Prog.Field<string>("service_key")
				select Prog;
				DataTable detailTable = new DataTable();
				if (source.Count<DataRow>() != 0)
				{
					// CopyToDataTable throws on an empty sequence, which is why it is only called
					// when the join produced rows.
					detailTable = source.CopyToDataTable<DataRow>();
				}
				detailTable.TableName = tabfav.TableName;
				DataColumn favIdColumn = new DataColumn();
				// Column lookup by name ignores case, so "fav_id" finds the fav_Id column.
				favIdColumn.ColumnName = favTable.Columns["fav_id"].ColumnName;
				favIdColumn.DataType = favTable.Columns["fav_id"].DataType;
				detailTable.Columns.Add(favIdColumn);
				int rowIndex = 0;
				// Row i of favTable gives its fav_id to row i of the joined copy. This pairing
				// relies on the join producing one row per favTable row, in favTable's order.
				foreach (DataRow favRow in favTable.Rows)
				{
					detailTable.Rows[rowIndex]["fav_id"] = favRow["fav_id"];
					rowIndex++;
				}
				if (detailTable.Rows.Count != 0)
				{
					this.dataSet.Tables.Add(detailTable);
				}
				else
				{
					// With no favourites, an empty detail table is still created, with the program
					// columns plus a unique fav_Id. This keeps the FK_detail relations below and
					// the tab bound to this table valid. When the program table has no columns, a
					// fixed column list is used instead.
					string columns = string.Empty;
					if (progTable.Columns.Count > 0)
					{
						for (int i = 0; i < progTable.Columns.Count; i++)
						{
							if (columns != string.Empty)
							{
								columns += ", ";
							}
							columns += progTable.Columns[i].ColumnName;
						}
					}
					else
					{
						columns = "sat_key,tp_key,service_key,tuner_type_idex,sat_type,service_id,pmt_pid,video_pid,audio_pid,pcr_pid,block,bskip,audio_lang,audio_type,video_type,provider,encrypt,hd,name, modulation_mode";
					}
					this.CreateTable(tabfav.TableName, columns);
					this.CreateUniqueColumn(tabfav.TableName, "fav_Id");
				}
			}
			this.CreateForeignKey("FK_detailTV_FAV", "ProgTV", "service_key", "detailTV_FAV", "service_key");
			this.CreateForeignKey("FK_detailTV_FAV1", "favTV_FAV", "fav_Id", "detailTV_FAV", "fav_Id");
			this.CreateForeignKey("FK_detailRadio_FAV", "progRadio", "service_key", "detailRadio_FAV", "service_key");
			this.CreateForeignKey("FK_detailRadio_FAV1", "favRadio_FAV", "fav_Id", "detailRadio_FAV", "fav_Id");
			// Finds transponders that are identical in sat_key, frequency, polarization,
			// symbol_rate, modulation_mode and prefix. The sort puts such rows next to each other,
			// so comparing each row with the next one finds every group.
			System.Collections.ArrayList duplicates = new System.Collections.ArrayList();
			using (DataView dataView = new DataView(this.dataSet.Tables["transponder"]))
			{
				dataView.Sort = "sat_key ASC, frequency ASC, polarization ASC, symbol_rate ASC, modulation_mode ASC, prefix ASC";
				for (int i = 0; i < dataView.Count - 1; i++)
				{
					if (dataView[i]["sat_key"].ToString() == dataView[i + 1]["sat_key"].ToString() && dataView[i]["frequency"].ToString() == dataView[i + 1]["frequency"].ToString() && dataView[i]["polarization"].ToString() == dataView[i + 1]["polarization"].ToString() && dataView[i]["symbol_rate"].ToString() == dataView[i + 1]["symbol_rate"].ToString() && dataView[i]["modulation_mode"].ToString() == dataView[i + 1]["modulation_mode"].ToString() && dataView[i]["prefix"].ToString() == dataView[i + 1]["prefix"].ToString())
					{
						string tp_key = dataView[i]["tp_key"].ToString();
						// For a run of three equal rows A, B, C, the pair (B, C) sees that the
						// previous record's Dtp_key is B and reuses that record's Tp_key (A).
						// Every record in the run therefore carries A.
						if (duplicates.Count > 0 && ((MF.DoubleRec)duplicates[duplicates.Count - 1]).Dtp_key == dataView[i]["tp_key"].ToString())
						{
							tp_key = ((MF.DoubleRec)duplicates[duplicates.Count - 1]).Tp_key;
						}
						duplicates.Add(new MF.DoubleRec(tp_key, dataView[i + 1]["tp_key"].ToString(), dataView[i + 1]["sat_key"].ToString(), dataView[i + 1]["prefix"].ToString()));
					}
				}
			}
			if (duplicates.Count > 0)
			{
				string message = SparkEditLang.FoundDuplicateTp + ":\n";
				// For each duplicate, the satellite and transponder are described in the message,
				// every TV and radio service on the duplicate tp_key is moved to the kept key, and
				// the duplicate transponder row is deleted.
				foreach (MF.DoubleRec doubleRec in duplicates)
				{
					DataRow[] satRows = this.dataSet.Tables["sat"].Select("sat_key = '" + doubleRec.Sat_key + "' AND prefix = '" + doubleRec.Prefix + "'");
					DataRow[] tpRows = this.dataSet.Tables["transponder"].Select("tp_key = '" + doubleRec.Dtp_key + "' AND prefix = '" + doubleRec.Prefix + "'");
					message = message + satRows[0]["name"].ToString() + " " + this.GetTransponder(tpRows[0]) + " Index - " + doubleRec.Dtp_key + "\n";
					for (int i = 1; i <= 2; i++)
					{
						string tableName;
						if (i == 1)
						{
							tableName = "progTV";
						}
						else
						{
							tableName = "progRadio";
						}
						DataRow[] services = this.dataSet.Tables[tableName].Select("tp_key = '" + doubleRec.Dtp_key + "' AND prefix = '" + doubleRec.Prefix + "'");
						foreach (DataRow service in services)
						{
							service["tp_key"] = doubleRec.Tp_key;
						}
					}
					tpRows[0].Delete();
				}
				// The merge edits the loaded data, so the document is marked changed and the user
				// is told that changes were made.
				this.Changed();
				message += SparkEditLang.ChangesHaveBeenMade;
				MessageBox.Show(message, SparkEditLang.NameProg, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			}
			// The same six columns used for duplicate detection become a unique constraint, so
			// later edits cannot recreate a duplicate transponder.
			UniqueConstraint uniqueConstraint = new UniqueConstraint(new DataColumn[]
			{
				this.dataSet.Tables["transponder"].Columns["sat_key"],
				this.dataSet.Tables["transponder"].Columns["frequency"],
				this.dataSet.Tables["transponder"].Columns["polarization"],
				this.dataSet.Tables["transponder"].Columns["symbol_rate"],
				this.dataSet.Tables["transponder"].Columns["modulation_mode"],
				this.dataSet.Tables["transponder"].Columns["prefix"]
			});
			this.dataSet.Tables["transponder"].Constraints.Add(uniqueConstraint);
			this.dataSet.EnforceConstraints = true;
			// Accepting changes here makes the freshly loaded state, including the duplicate
			// merge, the baseline row state.
			this.dataSet.AcceptChanges();
			this.ServicesFill();
			// Satellite entries in TMaket are renamed with "_s". SaveXML passes prefix "S" for
			// sat.xml, and ContainsColumn turns that into "_s", so "sat" plus "_s" finds the
			// column list read from sat.xml.
			for (int i = 0; i < this.TMaket.Length; i++)
			{
				if (this.TMaket[i].tablename == "satellites" || this.TMaket[i].tablename == "sat" || this.TMaket[i].tablename == "transponder")
				{
					this.TMaket[i].tablename += "_s";
				}
			}
		}
		/// <summary>
		/// Item 0 is the placeholder label. Standards are only offered when the matching tree node
		/// (satellite, terrestrial or cable) is non-null.
		/// </summary>
		private void FilterSRList()
		{
			this.cbFilterSR.Items.Clear();
			this.cbFilterSR.Items.Add(SparkEditLang.fModulation_mode);
			if (this.nodeSat != null)
			{
				this.cbFilterSR.Items.Add("DVB-S");
				this.cbFilterSR.Items.Add("DVB-S2");
			}
			if (this.nodeTer != null)
			{
				this.cbFilterSR.Items.Add("DVB-T");
			}
			if (this.nodeCable != null)
			{
				this.cbFilterSR.Items.Add("DVB-C");
			}
		}
		/// <summary>
		/// Fills the provider filter with the distinct trimmed providers of the TV and radio
		/// tables, keeping the placeholder at index 0.
		/// </summary>
		private void ProviderList()
		{
			this.cbFilterProvider.Items.Clear();
			this.cbFilterProvider.Items.Add(SparkEditLang.fProvider);
			this.cbFilterProvider.SelectedIndex = 0;
			string[] tables = new string[]
			{
				"progTV",
				"progRadio"
			};
			foreach (string tableName in tables)
			{
				using (DataView dataView = new DataView(this.dataSet.Tables[tableName]))
				{
					if (dataView.Count != 0)
					{
						using (DataTable dataTable = dataView.ToTable(true, new string[]
						{
							"provider"
						}))
						{
							foreach (DataRow dataRow in dataTable.Rows)
							{
								bool isNew = true;
								foreach (string item in this.cbFilterProvider.Items)
								{
									// The index test combined with equal trimmed length amounts to
									// a case-insensitive equality test. For example, "Sky " and
									// "SKY" count as one provider, and the first spelling seen is
									// kept.
									if (item.Trim().ToUpper().IndexOf(dataRow["provider"].ToString().Trim().ToUpper()) >= 0 && item.Trim().Length == dataRow["provider"].ToString().Trim().Length)
									{
										isNew = false;
									}
								}
								if (isNew)
								{
									this.cbFilterProvider.Items.Add(dataRow["provider"].ToString().Trim());
								}
							}
						}
					}
				}
			}
		}
		/// <summary>
		/// Opens a settings folder. Unsaved edits are offered for saving first, and Cancel aborts
		/// the open without choosing a folder.
		/// </summary>
		private void mOpen_Click(object sender, EventArgs e)
		{
			if (this.Modified)
			{
				DialogResult dialogResult = MessageBox.Show(SparkEditLang.SaveChanges + " " + SparkEditLang.BeforeOpening + "?", SparkEditLang.NameProg, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Asterisk);
				if (dialogResult == DialogResult.Yes)
				{
					this.SaveXML(false);
				}
				else if (dialogResult == DialogResult.Cancel)
				{
					return;
				}
			}
			using (FolderBrowserDialog folderBrowserDialog = new FolderBrowserDialog())
			{
				folderBrowserDialog.Description = SparkEditLang.SelectFolderSettingsService;
				folderBrowserDialog.ShowNewFolderButton = false;
				folderBrowserDialog.SelectedPath = MF.DirPath;
				if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
				{
					MF.DirPath = folderBrowserDialog.SelectedPath;
				}
				else
				{
					return;
				}
				// Looks for the picture folder in the order picon, picons, icon, icons. When none
				// of them exists, "/picon/" is still used.
				string piconFolder = "/picon/";
				if (Directory.Exists(MF.DirPath + "/picon"))
				{
					piconFolder = "/picon/";
				}
				else if (Directory.Exists(MF.DirPath + "/picons"))
				{
					piconFolder = "/picons/";
				}
				else if (Directory.Exists(MF.DirPath + "/icon"))
				{
					piconFolder = "/icon/";
				}
				else if (Directory.Exists(MF.DirPath + "/icons"))
				{
					piconFolder = "/icons/";
				}
				MF.DirPathPic = MF.DirPath + piconFolder;
				MF.DirPathPicOFD = MF.DirPathPic;
			}
			bool allFound = true;
			string missing = "";
			// These five files are required. sat_t.xml and sat_c.xml are not checked here, and
			// saving only writes them when they exist.
			if (!File.Exists(MF.DirPath + "/sat.xml"))
			{
				allFound = false;
				missing += ", sat.xml";
			}
			if (!File.Exists(MF.DirPath + "/tv_prog.xml"))
			{
				allFound = false;
				missing += ", tv_prog.xml";
			}
			if (!File.Exists(MF.DirPath + "/radio_prog.xml"))
			{
				allFound = false;
				missing += ", radio_prog.xml";
			}
			if (!File.Exists(MF.DirPath + "/tv_fav.xml"))
			{
				allFound = false;
				missing += ", tv_fav.xml";
			}
			if (!File.Exists(MF.DirPath + "/radio_fav.xml"))
			{
				allFound = false;
				missing += ", radio_fav.xml";
			}
			if (!allFound)
			{
				// Drops the leading ", " added by the first missing name. For example, ", sat.xml,
				// tv_fav.xml" becomes "sat.xml, tv_fav.xml".
				missing = missing.Substring(2, missing.Length - 2);
				MessageBox.Show(SparkEditLang.SelectedFolder + " " + MF.DirPath + " " + SparkEditLang.NoFile + "\r" + missing + ".", SparkEditLang.NameProg, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				return;
			}
			this.Modified = false;
			this.EnableMenuButton(true);
			this.LoadXML();
			this.FilterCh.Enabled = true;
			this.tsInfoCh.Text = "";
			this.FilterSRList();
			this.cbFilterSR.SelectedIndex = 0;
			this.cbFilterSR.Enabled = true;
			this.ProviderList();
			this.cbFilterProvider.Enabled = true;
			// Setting DataSource to null first forces the binding source to rebind to the rebuilt
			// DataSet. DataMember is the selected tab's Name, so tab names must equal table names.
			this.bindingSource.DataSource = null;
			this.bindingSource.DataSource = this.dataSet;
			this.bindingSource.DataMember = this.tabControl.SelectedTab.Name;
			this.dgv.DataSource = this.bindingSource;
			this.dgv.Focus();
		}
		/// <summary>
		/// Rewrites a file with "\n" line breaks only, and inserts a newline right after the first
		/// occurrence of tag, normally the closing root tag, so the file ends with a line break.
		/// </summary>
		private void ReplaceWinToUnix(string filename, string tag)
		{
			string content = string.Empty;
			using (StreamReader streamReader = File.OpenText(filename))
			{
				content = streamReader.ReadToEnd();
			}
			content = content.Replace("\r\n", "\n");
			if (content.IndexOf(tag) != -1)
			{
				content = content.Insert(content.IndexOf(tag) + tag.Length, "\n");
			}
			using (StreamWriter streamWriter = new StreamWriter(filename))
			{
				streamWriter.Write(content);
			}
		}
		/// <summary>
		/// Copies the root table's values as attributes of the document element. Prefix "S" maps to
		/// the unsuffixed table and "T"/"C" map to the _t/_c tables, matching the names used when
		/// loading. Appending a same-named attribute replaces the earlier one, so with several rows
		/// the last row's values are written.
		/// </summary>
		private void RootAttrFill(XmlDocument xmlDoc, string tablename, string prefix = "")
		{
			XmlElement documentElement = xmlDoc.DocumentElement;
			if (prefix == "S")
			{
				prefix = string.Empty;
			}
			else if (prefix != string.Empty)
			{
				prefix = "_" + prefix.ToLower();
			}
			foreach (DataRow dataRow in this.dataSet.Tables[tablename + prefix].Rows)
			{
				foreach (DataColumn dataColumn in this.dataSet.Tables[tablename + prefix].Columns)
				{
					XmlAttribute xmlAttribute = xmlDoc.CreateAttribute(dataColumn.ColumnName);
					xmlAttribute.Value = dataRow[dataColumn.ColumnName].ToString();
					documentElement.Attributes.Append(xmlAttribute);
				}
			}
		}
		/// <summary>
		/// Returns whether the column was among those read for this table. The table's TMaket entry
		/// is found by name plus "_" and the lower-cased prefix. The check is a substring test on
		/// that entry's column list, and the result is false when no entry matches.
		/// </summary>
		private bool ContainsColumn(string tablename, string columnname, string prefix)
		{
			bool result = false;
			if (prefix != string.Empty)
			{
				prefix = "_" + prefix.ToLower();
			}
			foreach (MF.TableMaket tableMaket in this.TMaket)
			{
				if (tableMaket.tablename == tablename + prefix)
				{
					if (tableMaket.columns.IndexOf(columnname) != -1)
					{
						result = true;
					}
					break;
				}
			}
			return result;
		}
		/// <summary>
		/// Appends one element per row of tablename under the document element. When a prefix is
		/// given, only rows with that prefix are written. Only columns that pass ContainsColumn
		/// become attributes, so added columns such as prefix are not written unless they were read
		/// from the file.
		/// </summary>
		private void CreateElements(XmlDocument xmlDoc, string tablename, string elementname = "", string addtablename = "", string prefix = "")
		{
			if (elementname == "")
			{
				elementname = tablename;
			}
			XmlElement documentElement = xmlDoc.DocumentElement;
			using (DataView dataView = new DataView(this.dataSet.Tables[tablename]))
			{
				if (prefix != string.Empty)
				{
					dataView.RowFilter = "prefix = '" + prefix + "'";
				}
				foreach (System.Data.DataRowView dataRowView in dataView)
				{
					XmlNode xmlNode = xmlDoc.CreateElement(elementname);
					documentElement.AppendChild(xmlNode);
					foreach (System.Data.DataColumn dataColumn in this.dataSet.Tables[tablename].Columns)
					{
						if (this.ContainsColumn(tablename, dataColumn.ColumnName, prefix))
						{
							XmlAttribute xmlAttribute = xmlDoc.CreateAttribute(dataColumn.ColumnName);
							xmlAttribute.Value = dataRowView[dataColumn.ColumnName].ToString();
							xmlNode.Attributes.Append(xmlAttribute);
						}
					}
					// A sat element gets its transponders as children, filtered by sat_key and the
					// same prefix. Without a prefix no filter is set, and every transponder would
					// be written under every satellite.
					if (tablename == "sat")
					{
						using (DataView tpView = new DataView(this.dataSet.Tables["transponder"]))
						{
							if (prefix != string.Empty)
							{
								tpView.RowFilter = "sat_key= '" + dataRowView["sat_key"].ToString() + "' AND prefix = '" + prefix + "'";
							}
							foreach (System.Data.DataRowView tpRowView in tpView)
							{
								XmlNode tpNode = xmlDoc.CreateElement("transponder");
								xmlNode.AppendChild(tpNode);
								foreach (System.Data.DataColumn tpColumn in tpView.Table.Columns)
								{
									if (this.ContainsColumn("transponder", tpColumn.ColumnName, prefix))
									{
										XmlAttribute tpAttribute = xmlDoc.CreateAttribute(tpColumn.ColumnName);
										tpAttribute.Value = tpRowView[tpColumn.ColumnName].ToString();
										tpNode.Attributes.Append(tpAttribute);
									}
								}
							}
							// Leaves the using block and moves on to the next row, skipping the
							// favourites branch, which never applies to sat.
							continue;
						}
					}
					// A favourites element gets one prog child per entry of addtablename with the
					// same fav_Id. Every column except the link column fav_Id is written.
					if ((tablename == "favTV_FAV" || tablename == "favRadio_FAV") && addtablename != "")
					{
						using (DataView progView = new DataView(this.dataSet.Tables[addtablename]))
						{
							progView.RowFilter = "fav_Id=" + dataRowView["fav_Id"].ToString();
							foreach (System.Data.DataRowView progRowView in progView)
							{
								XmlNode progNode = xmlDoc.CreateElement("prog");
								xmlNode.AppendChild(progNode);
								foreach (System.Data.DataColumn progColumn in progView.Table.Columns)
								{
									if ("fav_Id" != progColumn.ColumnName)
									{
										XmlAttribute progAttribute = xmlDoc.CreateAttribute(progColumn.ColumnName);
										progAttribute.Value = progRowView[progColumn.ColumnName].ToString();
										progNode.Attributes.Append(progAttribute);
									}
								}
							}
						}
					}
				}
			}
		}
		/// <summary>
		/// Writes the DataSet back to the files it was loaded from. flClose is true when called
		/// while the form closes, which skips restoring the grid selection and the save state
		/// afterwards.
		/// </summary>
		private void SaveXML(bool flClose = false)
		{
			// The current column and any multi-row selection are captured first so they can be
			// restored after saving.
			int columnIndex = -1;
			if (this.dgv.SelectedRows.Count > 0)
			{
				columnIndex = this.dgv.CurrentCell.ColumnIndex;
			}
			int[] selectedRows = null;
			if (this.dgv.SelectedRows.Count > 1)
			{
				selectedRows = this.SelectedRowsIndex();
			}
			string satFile = MF.DirPath + "/sat.xml";
			string terFile = MF.DirPath + "/sat_t.xml";
			string cableFile = MF.DirPath + "/sat_c.xml";
			string tvProgFile = MF.DirPath + "/tv_prog.xml";
			string radioProgFile = MF.DirPath + "/radio_prog.xml";
			string tvFavFile = MF.DirPath + "/tv_fav.xml";
			string radioFavFile = MF.DirPath + "/radio_fav.xml";
			// AcceptChanges commits pending edits and drops rows marked Deleted, so they are not
			// written out.
			this.dataSet.AcceptChanges();
			XmlDocument xmlDocument = new XmlDocument();
			// Pairs of file path and prefix. A sat file is rewritten only when it exists, with the
			// sat and transponder rows of its own prefix.
			string[] satFiles = new string[]
			{
				satFile,
				"S",
				terFile,
				"T",
				cableFile,
				"C"
			};
			for (int i = 0; i < satFiles.Length; i += 2)
			{
				if (File.Exists(satFiles[i]))
				{
					xmlDocument.Load(satFiles[i]);
					// Load followed by RemoveAll keeps the existing declaration and root element
					// name, but clears the root's attributes and children before they are refilled
					// from the tables.
					xmlDocument.DocumentElement.RemoveAll();
					this.RootAttrFill(xmlDocument, "satellites", satFiles[i + 1]);
					this.CreateElements(xmlDocument, "sat", "", "", satFiles[i + 1]);
					xmlDocument.Save(satFiles[i]);
					this.ReplaceWinToUnix(satFiles[i], "</satellites>");
				}
			}
			// The program and favourites files are loaded without an existence check, because
			// opening a folder requires them.
			xmlDocument.Load(tvProgFile);
			xmlDocument.DocumentElement.RemoveAll();
			this.RootAttrFill(xmlDocument, "programsTV", "");
			this.CreateElements(xmlDocument, "progTV", "prog", "", "");
			xmlDocument.Save(tvProgFile);
			this.ReplaceWinToUnix(tvProgFile, "</programs>");
			xmlDocument.Load(radioProgFile);
			xmlDocument.DocumentElement.RemoveAll();
			this.RootAttrFill(xmlDocument, "programsRadio", "");
			this.CreateElements(xmlDocument, "progRadio", "prog", "", "");
			xmlDocument.Save(radioProgFile);
			this.ReplaceWinToUnix(radioProgFile, "</programs>");
			xmlDocument.Load(tvFavFile);
			xmlDocument.DocumentElement.RemoveAll();
			this.RootAttrFill(xmlDocument, "favouritesTV_FAV", "");
			this.CreateElements(xmlDocument, "favTV_FAV", "fav", "progTV_FAV", "");
			xmlDocument.Save(tvFavFile);
			this.ReplaceWinToUnix(tvFavFile, "</favourites>");
			xmlDocument.Load(radioFavFile);
			xmlDocument.DocumentElement.RemoveAll();
			this.RootAttrFill(xmlDocument, "favouritesRadio_FAV", "");
			this.CreateElements(xmlDocument, "favRadio_FAV", "fav", "progRadio_FAV", "");
			xmlDocument.Save(radioFavFile);
			this.ReplaceWinToUnix(radioFavFile, "</favourites>");
			if (!flClose)
			{
				this.mSave.Enabled = false;
				this.Modified = false;
				if (selectedRows != null)
				{
					this.dgv.ClearSelection();
					foreach (int index in selectedRows)
					{
						this.dgv.Rows[index].Selected = true;
					}
					return;
				}
				if (columnIndex >= 0)
				{
					// With a single or no selection, the current row keeps the column that was
					// current before saving.
					this.dgv.CurrentCell = this.dgv.Rows[this.dgv.CurrentRow.Index].Cells[columnIndex];
				}
			}
		}
		private void mSave_Click(object sender, EventArgs e)
		{
			this.SaveXML(false);
		}
		private void mExit_Click(object sender, EventArgs e)
		{
			base.Close();
		}
		/// <summary>
		/// Keeps the toolbar Save button in step with the menu item.
		/// </summary>
		private void mSave_EnabledChanged(object sender, EventArgs e)
		{
			this.tbSave.Enabled = this.mSave.Enabled;
		}
		/// <summary>
		/// Closing is refused while the progress bar is visible. Otherwise unsaved changes can be
		/// saved, discarded, or the close can be cancelled.
		/// </summary>
		private void MF_FormClosing(object sender, FormClosingEventArgs e)
		{
			if (this.ProgressBar.Visible)
			{
				e.Cancel = true;
				return;
			}
			if (this.Modified)
			{
				DialogResult dialogResult = MessageBox.Show(SparkEditLang.SaveChangesRequest, SparkEditLang.NameProg, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Asterisk);
				if (dialogResult == DialogResult.Yes)
				{
					this.SaveXML(true);
				}
				else if (dialogResult == DialogResult.Cancel)
				{
					e.Cancel = true;
					return;
				}
			}
			// Location and size are stored only in the normal state, so maximized or minimized
			// bounds do not overwrite the restore size. A minimized window is stored as Normal so
			// it does not reopen minimized.
			if (base.WindowState != FormWindowState.Maximized && base.WindowState != FormWindowState.Minimized)
			{
				Properties.Settings.Default.w_location = new Point(base.Location.X, base.Location.Y);
				Properties.Settings.Default.w_size = new Size(base.Width, base.Height);
			}
			if (base.WindowState != FormWindowState.Minimized)
			{
				Properties.Settings.Default.w_state = base.WindowState;
			}
			else
			{
				Properties.Settings.Default.w_state = FormWindowState.Normal;
			}
			Properties.Settings.Default.w_path = MF.DirPath;
			Properties.Settings.Default.Save();
		}
		/// <summary>
		/// DoubleBuffered is a protected property of Control, so it is set through reflection.
		/// Nothing happens if the property is not found.
		/// </summary>
		private void SetDoubleBuffered(Control c, bool value)
		{
			PropertyInfo property = typeof(Control).GetProperty("DoubleBuffered", BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.SetProperty);
			if (property != null)
			{
				property.SetValue(c, value, null);
			}
		}
		/// <summary>
		/// Save is always disabled here, whatever the flag, and stays disabled until an edit
		/// enables it. The other menu items follow the flag.
		/// </summary>
		private void EnableMenuButton(bool flag)
		{
			this.mSave.Enabled = false;
			this.mImportPicons.Enabled = flag;
			this.mImport.Enabled = flag;
			this.mDelNotUsePicons.Enabled = flag;
			this.mResizePicons.Enabled = flag;
			this.mPrint.Enabled = flag;
			this.mSortPoName.Enabled = flag;
			this.mSortPoTP.Enabled = flag;
		}
	}
}
