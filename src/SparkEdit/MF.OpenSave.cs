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
		private void LoadXML()
		{
			this.dataSet.Reset();
			this.dataSet.DataSetName = "dataSet";
			this.TMaket = new MF.TableMaket[0];
			int num = 0;
			num += this.XmlToTable("sat_t.xml", "satellites", "sat", "sat_key,name,sat_type,tuner_type_idex", "transponder", "tp_key,sat_key,frequency,band,channel_no", "_t");
			num += this.XmlToTable("sat_c.xml", "satellites", "sat", "sat_key,name,sat_type,tuner_type_idex", "transponder", "tp_key,sat_key,frequency,symbol_rate,modulation_mode", "_c");
			num += this.XmlToTable("sat.xml", "satellites", "sat", "sat_key,name,longitude,sat_type,tuner_type_idex,lnb,k22,v12,diseqc1.0,diseqc1.1,power,motor,UserFreq", "transponder", "tp_key,sat_key,transport_stream_id,original_network_id,frequency,symbol_rate,fec,modulation_mode,polarization", "");
			num += this.XmlToTable("tv_prog.xml", "programs", "prog", "sat_key,tp_key,service_key,tuner_type_idex,sat_type,service_id,pmt_pid,video_pid,audio_pid,pcr_pid,block,bskip,audio_lang,audio_type,video_type,provider,encrypt,hd,name", "", "", "TV");
			num += this.XmlToTable("radio_prog.xml", "programs", "prog", "sat_key,tp_key,service_key,tuner_type_idex,sat_type,service_id,pmt_pid,video_pid,audio_pid,pcr_pid,block,bskip,audio_lang,audio_type,video_type,provider,encrypt,hd,name", "", "", "Radio");
			num += this.XmlToTable("tv_fav.xml", "favourites", "fav", "name,block", "prog", "service_key", "TV_FAV");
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
				this.dataSet.Tables["progTV_FAV"].Columns.Add("fav_Id", typeof(int));
			}
			else
			{
				this.MaketRemoveColumn("progTV_FAV", "fav_Id");
			}
			num += this.XmlToTable("radio_fav.xml", "favourites", "fav", "name,block", "prog", "service_key", "Radio_FAV");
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
			string[] array = new string[]
			{
				"sat",
				"transponder"
			};
			string[] array2 = array;
			for (int i = 0; i < array2.Length; i++)
			{
				string text = array2[i];
				this.dataSet.Tables[text].Columns.Add("prefix", typeof(string));
				this.dataSet.Tables[text].Columns["prefix"].MaxLength = 1;
				foreach (DataRow dataRow in this.dataSet.Tables[text].Rows)
				{
					dataRow["prefix"] = "S";
				}
				array = new string[]
				{
					"t",
					"c"
				};
				string[] array3 = array;
				for (int j = 0; j < array3.Length; j++)
				{
					string str = array3[j];
					if (this.dataSet.Tables.Contains(text + "_" + str))
					{
						foreach (DataColumn dataColumn in this.dataSet.Tables[text + "_" + str].Columns)
						{
							if (!this.dataSet.Tables[text].Columns.Contains(dataColumn.ColumnName))
							{
								this.dataSet.Tables[text].Columns.Add(dataColumn.ColumnName, dataColumn.DataType);
							}
						}
						foreach (DataRow dataRow2 in this.dataSet.Tables[text + "_" + str].Rows)
						{
							DataRow dataRow3 = this.dataSet.Tables[text].NewRow();
							for (int k = 0; k < this.dataSet.Tables[text + "_" + str].Columns.Count; k++)
							{
								dataRow3[this.dataSet.Tables[text + "_" + str].Columns[k].ColumnName] = dataRow2[k];
							}
							dataRow3["prefix"] = str.ToUpper();
							this.dataSet.Tables[text].Rows.Add(dataRow3);
						}
						this.dataSet.Tables.Remove(text + "_" + str);
					}
				}
			}
			array = new string[]
			{
				"progTV",
				"progRadio"
			};
			string[] array4 = array;
			for (int k = 0; k < array4.Length; k++)
			{
				string text2 = array4[k];
				this.dataSet.Tables[text2].Columns.Add("prefix", typeof(string));
				this.dataSet.Tables[text2].Columns["prefix"].MaxLength = 1;
				foreach (DataRow dataRow4 in this.dataSet.Tables[text2].Rows)
				{
					dataRow4["prefix"] = dataRow4["sat_type"].ToString()[0];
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
			foreach (string text5 in new string[] { "TV", "Radio" })
			{
				foreach (DataRow dataRow7 in this.dataSet.Tables["prog" + text5 + "_FAV"].Select())
				{
					if (this.dataSet.Tables["prog" + text5].Rows.Find(dataRow7["service_key"]) == null)
					{
						this.dataSet.Tables["prog" + text5 + "_FAV"].Rows.Remove(dataRow7);
					}
				}
			}
			this.CreateForeignKey("FK_ProgTV_FAV", "ProgTV", "service_key", "progTV_FAV", "service_key");
			this.CreateForeignKey("FK_ProgTV_FAV1", "favTV_FAV", "fav_Id", "progTV_FAV", "fav_Id");
			this.CreateForeignKey("FK_ProgRadio_FAV", "progRadio", "service_key", "progRadio_FAV", "service_key");
			this.CreateForeignKey("FK_ProgRadio_FAV1", "favRadio_FAV", "fav_Id", "progRadio_FAV", "fav_Id");
			MF.tabfav[] array5 = new MF.tabfav[]
			{
				new MF.tabfav("detailTV_FAV", "progTV_FAV", "progTV"),
				new MF.tabfav("detailRadio_FAV", "progRadio_FAV", "progRadio")
			};
			MF.tabfav[] array6 = array5;
			for (int l = 0; l < array6.Length; l++)
			{
				MF.tabfav tabfav = array6[l];
				DataTable dataTable = this.dataSet.Tables[tabfav.progFAV];
				DataTable dataTable2 = this.dataSet.Tables[tabfav.prog];
				IEnumerable<DataRow> source = from FAV in dataTable.AsEnumerable()
				join Prog in dataTable2.AsEnumerable() on FAV.Field<string>("service_key") equals Prog.Field<string>("service_key")
				select Prog;
				DataTable dataTable3 = new DataTable();
				if (source.Count<DataRow>() != 0)
				{
					dataTable3 = source.CopyToDataTable<DataRow>();
				}
				dataTable3.TableName = tabfav.TableName;
				DataColumn dataColumn2 = new DataColumn();
				dataColumn2.ColumnName = dataTable.Columns["fav_id"].ColumnName;
				dataColumn2.DataType = dataTable.Columns["fav_id"].DataType;
				dataTable3.Columns.Add(dataColumn2);
				int num2 = 0;
				foreach (DataRow dataRow5 in dataTable.Rows)
				{
					dataTable3.Rows[num2]["fav_id"] = dataRow5["fav_id"];
					num2++;
				}
				if (dataTable3.Rows.Count != 0)
				{
					this.dataSet.Tables.Add(dataTable3);
				}
				else
				{
					string text3 = string.Empty;
					if (dataTable2.Columns.Count > 0)
					{
						for (int num3 = 0; num3 < dataTable2.Columns.Count; num3++)
						{
							if (text3 != string.Empty)
							{
								text3 += ", ";
							}
							text3 += dataTable2.Columns[num3].ColumnName;
						}
					}
					else
					{
						text3 = "sat_key,tp_key,service_key,tuner_type_idex,sat_type,service_id,pmt_pid,video_pid,audio_pid,pcr_pid,block,bskip,audio_lang,audio_type,video_type,provider,encrypt,hd,name, modulation_mode";
					}
					this.CreateTable(tabfav.TableName, text3);
					this.CreateUniqueColumn(tabfav.TableName, "fav_Id");
				}
			}
			this.CreateForeignKey("FK_detailTV_FAV", "ProgTV", "service_key", "detailTV_FAV", "service_key");
			this.CreateForeignKey("FK_detailTV_FAV1", "favTV_FAV", "fav_Id", "detailTV_FAV", "fav_Id");
			this.CreateForeignKey("FK_detailRadio_FAV", "progRadio", "service_key", "detailRadio_FAV", "service_key");
			this.CreateForeignKey("FK_detailRadio_FAV1", "favRadio_FAV", "fav_Id", "detailRadio_FAV", "fav_Id");
			System.Collections.ArrayList arrayList = new System.Collections.ArrayList();
			using (DataView dataView = new DataView(this.dataSet.Tables["transponder"]))
			{
				dataView.Sort = "sat_key ASC, frequency ASC, polarization ASC, symbol_rate ASC, modulation_mode ASC, prefix ASC";
				for (int i = 0; i < dataView.Count - 1; i++)
				{
					if (dataView[i]["sat_key"].ToString() == dataView[i + 1]["sat_key"].ToString() && dataView[i]["frequency"].ToString() == dataView[i + 1]["frequency"].ToString() && dataView[i]["polarization"].ToString() == dataView[i + 1]["polarization"].ToString() && dataView[i]["symbol_rate"].ToString() == dataView[i + 1]["symbol_rate"].ToString() && dataView[i]["modulation_mode"].ToString() == dataView[i + 1]["modulation_mode"].ToString() && dataView[i]["prefix"].ToString() == dataView[i + 1]["prefix"].ToString())
					{
						string tp_key = dataView[i]["tp_key"].ToString();
						string prefix2 = dataView[i]["prefix"].ToString();
						if (arrayList.Count > 0 && ((MF.DoubleRec)arrayList[arrayList.Count - 1]).Dtp_key == dataView[i]["tp_key"].ToString())
						{
							tp_key = ((MF.DoubleRec)arrayList[arrayList.Count - 1]).Tp_key;
						}
						arrayList.Add(new MF.DoubleRec(tp_key, dataView[i + 1]["tp_key"].ToString(), dataView[i + 1]["sat_key"].ToString(), dataView[i + 1]["prefix"].ToString()));
					}
				}
			}
			if (arrayList.Count > 0)
			{
				string str2 = SparkEditLang.FoundDuplicateTp + ":\n";
				foreach (MF.DoubleRec doubleRec in arrayList)
				{
					DataRow[] array7 = this.dataSet.Tables["sat"].Select(string.Concat(new string[]
					{
						"sat_key = '",
						doubleRec.Sat_key,
						"' AND prefix = '",
						doubleRec.Prefix,
						"'"
					}));
					DataRow[] array8 = this.dataSet.Tables["transponder"].Select(string.Concat(new string[]
					{
						"tp_key = '",
						doubleRec.Dtp_key,
						"' AND prefix = '",
						doubleRec.Prefix,
						"'"
					}));
					str2 = str2 + array7[0]["name"].ToString() + " " + this.GetTransponder(array8[0]) + " Index - " + doubleRec.Dtp_key + "\n";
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
						DataRow[] array9 = this.dataSet.Tables[tableName].Select(string.Concat(new string[]
						{
							"tp_key = '",
							doubleRec.Dtp_key,
							"' AND prefix = '",
							doubleRec.Prefix,
							"'"
						}));
						DataRow[] array10 = array9;
						for (int j = 0; j < array10.Length; j++)
						{
							DataRow dataRow6 = array10[j];
							dataRow6["tp_key"] = doubleRec.Tp_key;
						}
					}
					array8[0].Delete();
				}
				this.Changed();
				str2 += SparkEditLang.ChangesHaveBeenMade;
				MessageBox.Show(str2, SparkEditLang.NameProg, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			}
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
			this.dataSet.AcceptChanges();
			this.ServicesFill();
			for (int i = 0; i < this.TMaket.Length; i++)
			{
				if (this.TMaket[i].tablename == "satellites" || this.TMaket[i].tablename == "sat" || this.TMaket[i].tablename == "transponder")
				{
					this.TMaket[i].tablename += "_s";
				}
			}
		}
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
		private void ProviderList()
		{
			this.cbFilterProvider.Items.Clear();
			this.cbFilterProvider.Items.Add(SparkEditLang.fProvider);
			this.cbFilterProvider.SelectedIndex = 0;
			string[] array = new string[]
			{
				"progTV",
				"progRadio"
			};
			string[] array2 = array;
			for (int i = 0; i < array2.Length; i++)
			{
				string tableName = array2[i];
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
								bool flag = true;
								foreach (string text in this.cbFilterProvider.Items)
								{
									if (text.Trim().ToUpper().IndexOf(dataRow["provider"].ToString().Trim().ToUpper()) >= 0 && text.Trim().Length == dataRow["provider"].ToString().Trim().Length)
									{
										flag = false;
									}
								}
								if (flag)
								{
									this.cbFilterProvider.Items.Add(dataRow["provider"].ToString().Trim());
								}
							}
						}
					}
				}
			}
		}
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
				string str2 = "/picon/";
				if (Directory.Exists(MF.DirPath + "/picon"))
				{
					str2 = "/picon/";
				}
				else if (Directory.Exists(MF.DirPath + "/picons"))
				{
					str2 = "/picons/";
				}
				else if (Directory.Exists(MF.DirPath + "/icon"))
				{
					str2 = "/icon/";
				}
				else if (Directory.Exists(MF.DirPath + "/icons"))
				{
					str2 = "/icons/";
				}
				MF.DirPathPic = MF.DirPath + str2;
				MF.DirPathPicOFD = MF.DirPathPic;
			}
			bool flag = true;
			string text = "";
			if (!File.Exists(MF.DirPath + "/sat.xml"))
			{
				flag = false;
				text += ", sat.xml";
			}
			if (!File.Exists(MF.DirPath + "/tv_prog.xml"))
			{
				flag = false;
				text += ", tv_prog.xml";
			}
			if (!File.Exists(MF.DirPath + "/radio_prog.xml"))
			{
				flag = false;
				text += ", radio_prog.xml";
			}
			if (!File.Exists(MF.DirPath + "/tv_fav.xml"))
			{
				flag = false;
				text += ", tv_fav.xml";
			}
			if (!File.Exists(MF.DirPath + "/radio_fav.xml"))
			{
				flag = false;
				text += ", radio_fav.xml";
			}
			if (!flag)
			{
				text = text.Substring(2, text.Length - 2);
				MessageBox.Show(string.Concat(new string[]
				{
					SparkEditLang.SelectedFolder," ",
					MF.DirPath," ",
					SparkEditLang.NoFile,"\r",
					text,"."
				}), SparkEditLang.NameProg, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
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
			this.bindingSource.DataSource = null;
			this.bindingSource.DataSource = this.dataSet;
			this.bindingSource.DataMember = this.tabControl.SelectedTab.Name;
			this.dgv.DataSource = this.bindingSource;
			this.dgv.Focus();
		}
		private void ReplaceWinToUnix(string filename, string tag)
		{
			string text = string.Empty;
			using (StreamReader streamReader = File.OpenText(filename))
			{
				text = streamReader.ReadToEnd();
			}
			text = text.Replace("\r\n", "\n");
			if (text.IndexOf(tag) != -1)
			{
				text = text.Insert(text.IndexOf(tag) + tag.Length, "\n");
			}
			using (StreamWriter streamWriter = new StreamWriter(filename))
			{
				streamWriter.Write(text);
			}
		}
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
		private bool ContainsColumn(string tablename, string columnname, string prefix)
		{
			bool result = false;
			if (prefix != string.Empty)
			{
				prefix = "_" + prefix.ToLower();
			}
			MF.TableMaket[] tMaket = this.TMaket;
			for (int i = 0; i < tMaket.Length; i++)
			{
				MF.TableMaket tableMaket = tMaket[i];
				if (!(tableMaket.tablename != tablename + prefix))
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
					if (tablename == "sat")
					{
						using (DataView dataView2 = new DataView(this.dataSet.Tables["transponder"]))
						{
							if (prefix != string.Empty)
							{
								dataView2.RowFilter = "sat_key= '" + dataRowView["sat_key"].ToString() + "' AND prefix = '" + prefix + "'";
							}
							foreach (System.Data.DataRowView dataRowView2 in dataView2)
							{
								XmlNode xmlNode2 = xmlDoc.CreateElement("transponder");
								xmlNode.AppendChild(xmlNode2);
								foreach (System.Data.DataColumn dataColumn2 in dataView2.Table.Columns)
								{
									if (this.ContainsColumn("transponder", dataColumn2.ColumnName, prefix))
									{
										XmlAttribute xmlAttribute2 = xmlDoc.CreateAttribute(dataColumn2.ColumnName);
										xmlAttribute2.Value = dataRowView2[dataColumn2.ColumnName].ToString();
										xmlNode2.Attributes.Append(xmlAttribute2);
									}
								}
							}
							continue;
						}
					}
					if ((tablename == "favTV_FAV" || tablename == "favRadio_FAV") && addtablename != "")
					{
						using (DataView dataView3 = new DataView(this.dataSet.Tables[addtablename]))
						{
							dataView3.RowFilter = "fav_Id=" + dataRowView["fav_Id"].ToString();
							foreach (System.Data.DataRowView dataRowView3 in dataView3)
							{
								XmlNode xmlNode3 = xmlDoc.CreateElement("prog");
								xmlNode.AppendChild(xmlNode3);
								foreach (System.Data.DataColumn dataColumn3 in dataView3.Table.Columns)
								{
									if (!("fav_Id" == dataColumn3.ColumnName.ToString()))
									{
										XmlAttribute xmlAttribute3 = xmlDoc.CreateAttribute(dataColumn3.ColumnName.ToString());
										xmlAttribute3.Value = dataRowView3[dataColumn3.ColumnName.ToString()].ToString();
										xmlNode3.Attributes.Append(xmlAttribute3);
									}
								}
							}
						}
					}
				}
			}
		}
		private void SaveXML(bool flClose = false)
		{
			int num = -1;
			if (this.dgv.SelectedRows.Count > 0)
			{
				num = this.dgv.CurrentCell.ColumnIndex;
			}
			int[] array = null;
			if (this.dgv.SelectedRows.Count > 1)
			{
				array = this.SelectedRowsIndex();
			}
			string text = MF.DirPath + "/sat.xml";
			string text2 = MF.DirPath + "/sat_t.xml";
			string text3 = MF.DirPath + "/sat_c.xml";
			string text4 = MF.DirPath + "/tv_prog.xml";
			string text5 = MF.DirPath + "/radio_prog.xml";
			string text6 = MF.DirPath + "/tv_fav.xml";
			string text7 = MF.DirPath + "/radio_fav.xml";
			this.dataSet.AcceptChanges();
			XmlDocument xmlDocument = new XmlDocument();
			string[] array2 = new string[]
			{
				text,
				"S",
				text2,
				"T",
				text3,
				"C"
			};
			byte b = 2;
			for (byte b2 = 0; b2 <= 2; b2 += 1)
			{
				if (File.Exists(array2[(int)(b * b2)]))
				{
					xmlDocument.Load(array2[(int)(b * b2)]);
					xmlDocument.DocumentElement.RemoveAll();
					this.RootAttrFill(xmlDocument, "satellites", array2[(int)(b * b2 + 1)]);
					this.CreateElements(xmlDocument, "sat", "", "", array2[(int)(b * b2 + 1)]);
					xmlDocument.Save(array2[(int)(b * b2)]);
					this.ReplaceWinToUnix(array2[(int)(b * b2)], "</satellites>");
				}
			}
			xmlDocument.Load(text4);
			xmlDocument.DocumentElement.RemoveAll();
			this.RootAttrFill(xmlDocument, "programsTV", "");
			this.CreateElements(xmlDocument, "progTV", "prog", "", "");
			xmlDocument.Save(text4);
			this.ReplaceWinToUnix(text4, "</programs>");
			xmlDocument.Load(text5);
			xmlDocument.DocumentElement.RemoveAll();
			this.RootAttrFill(xmlDocument, "programsRadio", "");
			this.CreateElements(xmlDocument, "progRadio", "prog", "", "");
			xmlDocument.Save(text5);
			this.ReplaceWinToUnix(text5, "</programs>");
			xmlDocument.Load(text6);
			xmlDocument.DocumentElement.RemoveAll();
			this.RootAttrFill(xmlDocument, "favouritesTV_FAV", "");
			this.CreateElements(xmlDocument, "favTV_FAV", "fav", "progTV_FAV", "");
			xmlDocument.Save(text6);
			this.ReplaceWinToUnix(text6, "</favourites>");
			xmlDocument.Load(text7);
			xmlDocument.DocumentElement.RemoveAll();
			this.RootAttrFill(xmlDocument, "favouritesRadio_FAV", "");
			this.CreateElements(xmlDocument, "favRadio_FAV", "fav", "progRadio_FAV", "");
			xmlDocument.Save(text7);
			this.ReplaceWinToUnix(text7, "</favourites>");
			if (!flClose)
			{
				this.mSave.Enabled = false;
				this.Modified = false;
				if (array != null)
				{
					this.dgv.ClearSelection();
					int[] array3 = array;
					for (int num2 = 0; num2 < array3.Length; num2++)
					{
						int num3 = array3[num2];
						this.dgv.Rows[num3].Selected = true;
					}
					return;
				}
				if (num >= 0)
				{
					this.dgv.CurrentCell = this.dgv.Rows[this.dgv.CurrentRow.Index].Cells[num];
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
		private void mSave_EnabledChanged(object sender, EventArgs e)
		{
			this.tbSave.Enabled = this.mSave.Enabled;
		}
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
		private void SetDoubleBuffered(Control c, bool value)
		{
			PropertyInfo property = typeof(Control).GetProperty("DoubleBuffered", BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.SetProperty);
			if (property != null)
			{
				property.SetValue(c, value, null);
			}
		}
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
