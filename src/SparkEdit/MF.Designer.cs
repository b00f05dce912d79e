namespace SparkEdit
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Text;
    using System.Windows.Forms;
    partial class MF
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MF));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            this.StatusBar = new System.Windows.Forms.StatusStrip();
            this.tsInfoCh = new System.Windows.Forms.ToolStripStatusLabel();
            this.tsSID = new System.Windows.Forms.ToolStripStatusLabel();
            this.tsVPID = new System.Windows.Forms.ToolStripStatusLabel();
            this.tsAPID = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel2 = new System.Windows.Forms.ToolStripStatusLabel();
            this.tsdd_Lang = new System.Windows.Forms.ToolStripDropDownButton();
            this.tsmi_ru = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmi_us = new System.Windows.Forms.ToolStripMenuItem();
            this.pTop = new System.Windows.Forms.Panel();
            this.cbFilterProvider = new System.Windows.Forms.ComboBox();
            this.bCleanFilterCh = new System.Windows.Forms.Button();
            this.cbFilterSR = new System.Windows.Forms.ComboBox();
            this.FilterCh = new System.Windows.Forms.TextBox();
            this.pbPicon = new System.Windows.Forms.PictureBox();
            this.ToolBar = new System.Windows.Forms.ToolStrip();
            this.tbOpen = new System.Windows.Forms.ToolStripButton();
            this.tbSave = new System.Windows.Forms.ToolStripButton();
            this.tbPrint = new System.Windows.Forms.ToolStripButton();
            this.MainMenu = new System.Windows.Forms.MenuStrip();
            this.mFile = new System.Windows.Forms.ToolStripMenuItem();
            this.mOpen = new System.Windows.Forms.ToolStripMenuItem();
            this.mSave = new System.Windows.Forms.ToolStripMenuItem();
            this.mPrint = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.mImportPicons = new System.Windows.Forms.ToolStripMenuItem();
            this.mImportPiconsFAV = new System.Windows.Forms.ToolStripMenuItem();
            this.mImportPiconsAll = new System.Windows.Forms.ToolStripMenuItem();
            this.mImport = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.mExit = new System.Windows.Forms.ToolStripMenuItem();
            this.mData = new System.Windows.Forms.ToolStripMenuItem();
            this.mSortPoName = new System.Windows.Forms.ToolStripMenuItem();
            this.mSortPoTP = new System.Windows.Forms.ToolStripMenuItem();
            this.mService = new System.Windows.Forms.ToolStripMenuItem();
            this.mDelNotUsePicons = new System.Windows.Forms.ToolStripMenuItem();
            this.mResizePicons = new System.Windows.Forms.ToolStripMenuItem();
            this.mHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.mAbout = new System.Windows.Forms.ToolStripMenuItem();
            this.pServices = new System.Windows.Forms.Panel();
            this.tvServices = new System.Windows.Forms.TreeView();
            this.cmTvService = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.cmEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.cmLineAddDel = new System.Windows.Forms.ToolStripSeparator();
            this.cmAdd = new System.Windows.Forms.ToolStripMenuItem();
            this.cmDel = new System.Windows.Forms.ToolStripMenuItem();
            this.cmLineMove = new System.Windows.Forms.ToolStripSeparator();
            this.cmMoveUp = new System.Windows.Forms.ToolStripMenuItem();
            this.cmMoveDown = new System.Windows.Forms.ToolStripMenuItem();
            this.cmSort = new System.Windows.Forms.ToolStripMenuItem();
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.pDGV = new System.Windows.Forms.Panel();
            this.dgv = new System.Windows.Forms.DataGridView();
            this.name = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.provider = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.encrypt = new System.Windows.Forms.DataGridViewImageColumn();
            this.block = new System.Windows.Forms.DataGridViewImageColumn();
            this.bskip = new System.Windows.Forms.DataGridViewImageColumn();
            this.FAV = new System.Windows.Forms.DataGridViewImageColumn();
            this.service_id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.video_pid = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.audio_pid = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pcr_pid = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.service_key = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cmDGV = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.cmDGV_Edit = new System.Windows.Forms.ToolStripMenuItem();
            this.cmDGV_Del = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripSeparator();
            this.cmDGV_MoveUp = new System.Windows.Forms.ToolStripMenuItem();
            this.cmDGV_MoveDown = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripSeparator();
            this.cmSkip = new System.Windows.Forms.ToolStripMenuItem();
            this.cmLock = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem5 = new System.Windows.Forms.ToolStripSeparator();
            this.cmDGV_AddFAV = new System.Windows.Forms.ToolStripMenuItem();
            this.bindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.panelTabControl = new System.Windows.Forms.Panel();
            this.tabControl = new System.Windows.Forms.TabControl();
            this.progTV = new System.Windows.Forms.TabPage();
            this.progRadio = new System.Windows.Forms.TabPage();
            this.dataSet = new System.Data.DataSet();
            this.IncSearch = new System.Windows.Forms.TextBox();
            this.pBottom = new System.Windows.Forms.Panel();
            this.ProgressBar = new System.Windows.Forms.ProgressBar();
            this.StatusBar.SuspendLayout();
            this.pTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbPicon)).BeginInit();
            this.ToolBar.SuspendLayout();
            this.MainMenu.SuspendLayout();
            this.pServices.SuspendLayout();
            this.cmTvService.SuspendLayout();
            this.pDGV.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv)).BeginInit();
            this.cmDGV.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource)).BeginInit();
            this.panelTabControl.SuspendLayout();
            this.tabControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataSet)).BeginInit();
            this.pBottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // StatusBar
            // 
            resources.ApplyResources(this.StatusBar, "StatusBar");
            this.StatusBar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsInfoCh,
            this.tsSID,
            this.tsVPID,
            this.tsAPID,
            this.toolStripStatusLabel1,
            this.toolStripStatusLabel2,
            this.tsdd_Lang});
            this.StatusBar.Name = "StatusBar";
            // 
            // tsInfoCh
            // 
            resources.ApplyResources(this.tsInfoCh, "tsInfoCh");
            this.tsInfoCh.BorderSides = ((System.Windows.Forms.ToolStripStatusLabelBorderSides)((System.Windows.Forms.ToolStripStatusLabelBorderSides.Right)));
            this.tsInfoCh.Name = "tsInfoCh";
            // 
            // tsSID
            // 
            resources.ApplyResources(this.tsSID, "tsSID");
            this.tsSID.BorderSides = ((System.Windows.Forms.ToolStripStatusLabelBorderSides)((System.Windows.Forms.ToolStripStatusLabelBorderSides.Right)));
            this.tsSID.Name = "tsSID";
            // 
            // tsVPID
            // 
            resources.ApplyResources(this.tsVPID, "tsVPID");
            this.tsVPID.BorderSides = ((System.Windows.Forms.ToolStripStatusLabelBorderSides)((System.Windows.Forms.ToolStripStatusLabelBorderSides.Right)));
            this.tsVPID.Name = "tsVPID";
            // 
            // tsAPID
            // 
            resources.ApplyResources(this.tsAPID, "tsAPID");
            this.tsAPID.BorderSides = ((System.Windows.Forms.ToolStripStatusLabelBorderSides)((System.Windows.Forms.ToolStripStatusLabelBorderSides.Right)));
            this.tsAPID.Name = "tsAPID";
            // 
            // toolStripStatusLabel1
            // 
            resources.ApplyResources(this.toolStripStatusLabel1, "toolStripStatusLabel1");
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Spring = true;
            // 
            // toolStripStatusLabel2
            // 
            resources.ApplyResources(this.toolStripStatusLabel2, "toolStripStatusLabel2");
            this.toolStripStatusLabel2.Name = "toolStripStatusLabel2";
            // 
            // tsdd_Lang
            // 
            resources.ApplyResources(this.tsdd_Lang, "tsdd_Lang");
            this.tsdd_Lang.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsdd_Lang.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmi_ru,
            this.tsmi_us});
            this.tsdd_Lang.Name = "tsdd_Lang";
            // 
            // tsmi_ru
            // 
            resources.ApplyResources(this.tsmi_ru, "tsmi_ru");
            this.tsmi_ru.Name = "tsmi_ru";
            this.tsmi_ru.Click += new System.EventHandler(this.tsmi_ru_Click);
            // 
            // tsmi_us
            // 
            resources.ApplyResources(this.tsmi_us, "tsmi_us");
            this.tsmi_us.Name = "tsmi_us";
            this.tsmi_us.Click += new System.EventHandler(this.tsmi_us_Click);
            // 
            // pTop
            // 
            resources.ApplyResources(this.pTop, "pTop");
            this.pTop.Controls.Add(this.cbFilterProvider);
            this.pTop.Controls.Add(this.bCleanFilterCh);
            this.pTop.Controls.Add(this.cbFilterSR);
            this.pTop.Controls.Add(this.FilterCh);
            this.pTop.Controls.Add(this.pbPicon);
            this.pTop.Controls.Add(this.ToolBar);
            this.pTop.Controls.Add(this.MainMenu);
            this.pTop.Name = "pTop";
            // 
            // cbFilterProvider
            // 
            resources.ApplyResources(this.cbFilterProvider, "cbFilterProvider");
            this.cbFilterProvider.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbFilterProvider.FormattingEnabled = true;
            this.cbFilterProvider.Items.AddRange(new object[] {
            resources.GetString("cbFilterProvider.Items")});
            this.cbFilterProvider.Name = "cbFilterProvider";
            this.cbFilterProvider.Sorted = true;
            this.cbFilterProvider.SelectedIndexChanged += new System.EventHandler(this.cbFilterSR_SelectedIndexChanged);
            // 
            // bCleanFilterCh
            // 
            resources.ApplyResources(this.bCleanFilterCh, "bCleanFilterCh");
            this.bCleanFilterCh.Name = "bCleanFilterCh";
            this.bCleanFilterCh.UseVisualStyleBackColor = true;
            this.bCleanFilterCh.Click += new System.EventHandler(this.bCleanFilterCh_Click);
            // 
            // cbFilterSR
            // 
            resources.ApplyResources(this.cbFilterSR, "cbFilterSR");
            this.cbFilterSR.BackColor = System.Drawing.SystemColors.Window;
            this.cbFilterSR.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbFilterSR.FormattingEnabled = true;
            this.cbFilterSR.Name = "cbFilterSR";
            this.cbFilterSR.SelectedIndexChanged += new System.EventHandler(this.cbFilterSR_SelectedIndexChanged);
            // 
            // FilterCh
            // 
            resources.ApplyResources(this.FilterCh, "FilterCh");
            this.FilterCh.ForeColor = System.Drawing.Color.LightGray;
            this.FilterCh.Name = "FilterCh";
            this.FilterCh.TextChanged += new System.EventHandler(this.FilterCh_TextChanged);
            this.FilterCh.Enter += new System.EventHandler(this.FilterCh_Enter);
            this.FilterCh.Leave += new System.EventHandler(this.FilterCh_Leave);
            // 
            // pbPicon
            // 
            resources.ApplyResources(this.pbPicon, "pbPicon");
            this.pbPicon.Name = "pbPicon";
            this.pbPicon.TabStop = false;
            // 
            // ToolBar
            // 
            resources.ApplyResources(this.ToolBar, "ToolBar");
            this.ToolBar.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.ToolBar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tbOpen,
            this.tbSave,
            this.tbPrint});
            this.ToolBar.Name = "ToolBar";
            // 
            // tbOpen
            // 
            resources.ApplyResources(this.tbOpen, "tbOpen");
            this.tbOpen.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tbOpen.Name = "tbOpen";
            this.tbOpen.Click += new System.EventHandler(this.mOpen_Click);
            // 
            // tbSave
            // 
            resources.ApplyResources(this.tbSave, "tbSave");
            this.tbSave.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tbSave.Name = "tbSave";
            this.tbSave.Click += new System.EventHandler(this.mSave_Click);
            // 
            // tbPrint
            // 
            resources.ApplyResources(this.tbPrint, "tbPrint");
            this.tbPrint.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tbPrint.Name = "tbPrint";
            this.tbPrint.Click += new System.EventHandler(this.mPrint_Click);
            // 
            // MainMenu
            // 
            resources.ApplyResources(this.MainMenu, "MainMenu");
            this.MainMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mFile,
            this.mData,
            this.mService,
            this.mHelp});
            this.MainMenu.Name = "MainMenu";
            // 
            // mFile
            // 
            resources.ApplyResources(this.mFile, "mFile");
            this.mFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mOpen,
            this.mSave,
            this.mPrint,
            this.toolStripSeparator1,
            this.mImportPicons,
            this.mImport,
            this.toolStripSeparator2,
            this.mExit});
            this.mFile.Name = "mFile";
            // 
            // mOpen
            // 
            resources.ApplyResources(this.mOpen, "mOpen");
            this.mOpen.Name = "mOpen";
            this.mOpen.Click += new System.EventHandler(this.mOpen_Click);
            // 
            // mSave
            // 
            resources.ApplyResources(this.mSave, "mSave");
            this.mSave.Name = "mSave";
            this.mSave.Click += new System.EventHandler(this.mSave_Click);
            this.mSave.EnabledChanged += new System.EventHandler(this.mSave_EnabledChanged);
            // 
            // mPrint
            // 
            resources.ApplyResources(this.mPrint, "mPrint");
            this.mPrint.Name = "mPrint";
            this.mPrint.Click += new System.EventHandler(this.mPrint_Click);
            this.mPrint.EnabledChanged += new System.EventHandler(this.mPrint_EnabledChanged);
            // 
            // toolStripSeparator1
            // 
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            // 
            // mImportPicons
            // 
            resources.ApplyResources(this.mImportPicons, "mImportPicons");
            this.mImportPicons.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mImportPiconsFAV,
            this.mImportPiconsAll});
            this.mImportPicons.Name = "mImportPicons";
            // 
            // mImportPiconsFAV
            // 
            resources.ApplyResources(this.mImportPiconsFAV, "mImportPiconsFAV");
            this.mImportPiconsFAV.Name = "mImportPiconsFAV";
            this.mImportPiconsFAV.Click += new System.EventHandler(this.mImportPiconsFAV_Click);
            // 
            // mImportPiconsAll
            // 
            resources.ApplyResources(this.mImportPiconsAll, "mImportPiconsAll");
            this.mImportPiconsAll.Name = "mImportPiconsAll";
            this.mImportPiconsAll.Click += new System.EventHandler(this.mImportPiconsAll_Click);
            // 
            // mImport
            // 
            resources.ApplyResources(this.mImport, "mImport");
            this.mImport.Name = "mImport";
            this.mImport.Click += new System.EventHandler(this.mImport_Click);
            // 
            // toolStripSeparator2
            // 
            resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            // 
            // mExit
            // 
            resources.ApplyResources(this.mExit, "mExit");
            this.mExit.Name = "mExit";
            this.mExit.Click += new System.EventHandler(this.mExit_Click);
            // 
            // mData
            // 
            resources.ApplyResources(this.mData, "mData");
            this.mData.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mSortPoName,
            this.mSortPoTP});
            this.mData.Name = "mData";
            // 
            // mSortPoName
            // 
            resources.ApplyResources(this.mSortPoName, "mSortPoName");
            this.mSortPoName.Name = "mSortPoName";
            this.mSortPoName.Click += new System.EventHandler(this.mSortPoName_Click);
            // 
            // mSortPoTP
            // 
            resources.ApplyResources(this.mSortPoTP, "mSortPoTP");
            this.mSortPoTP.Name = "mSortPoTP";
            this.mSortPoTP.Click += new System.EventHandler(this.mSortPoTP_Click);
            // 
            // mService
            // 
            resources.ApplyResources(this.mService, "mService");
            this.mService.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mDelNotUsePicons,
            this.mResizePicons});
            this.mService.Name = "mService";
            // 
            // mDelNotUsePicons
            // 
            resources.ApplyResources(this.mDelNotUsePicons, "mDelNotUsePicons");
            this.mDelNotUsePicons.Name = "mDelNotUsePicons";
            this.mDelNotUsePicons.Click += new System.EventHandler(this.mDelNotUsePicon_Click);
            // 
            // mResizePicons
            // 
            resources.ApplyResources(this.mResizePicons, "mResizePicons");
            this.mResizePicons.Name = "mResizePicons";
            this.mResizePicons.Click += new System.EventHandler(this.mResizePicons_Click);
            // 
            // mHelp
            // 
            resources.ApplyResources(this.mHelp, "mHelp");
            this.mHelp.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mAbout});
            this.mHelp.Name = "mHelp";
            // 
            // mAbout
            // 
            resources.ApplyResources(this.mAbout, "mAbout");
            this.mAbout.Name = "mAbout";
            this.mAbout.Click += new System.EventHandler(this.mAbout_Click);
            // 
            // pServices
            // 
            resources.ApplyResources(this.pServices, "pServices");
            this.pServices.Controls.Add(this.tvServices);
            this.pServices.Name = "pServices";
            // 
            // tvServices
            // 
            resources.ApplyResources(this.tvServices, "tvServices");
            this.tvServices.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tvServices.ContextMenuStrip = this.cmTvService;
            this.tvServices.HideSelection = false;
            this.tvServices.ImageList = this.imageList;
            this.tvServices.Name = "tvServices";
            this.tvServices.AfterLabelEdit += new System.Windows.Forms.NodeLabelEditEventHandler(this.tvServices_AfterLabelEdit);
            this.tvServices.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvServices_AfterSelect);
            this.tvServices.DoubleClick += new System.EventHandler(this.tvServices_DoubleClick);
            this.tvServices.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tvServices_KeyDown);
            this.tvServices.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tvServices_KeyPress);
            this.tvServices.MouseDown += new System.Windows.Forms.MouseEventHandler(this.tvServices_MouseDown);
            // 
            // cmTvService
            // 
            resources.ApplyResources(this.cmTvService, "cmTvService");
            this.cmTvService.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cmEdit,
            this.cmLineAddDel,
            this.cmAdd,
            this.cmDel,
            this.cmLineMove,
            this.cmMoveUp,
            this.cmMoveDown,
            this.cmSort});
            this.cmTvService.Name = "cmTvService";
            this.cmTvService.Opening += new System.ComponentModel.CancelEventHandler(this.cmTvService_Opening);
            // 
            // cmEdit
            // 
            resources.ApplyResources(this.cmEdit, "cmEdit");
            this.cmEdit.Name = "cmEdit";
            this.cmEdit.Click += new System.EventHandler(this.cmEdit_Click);
            // 
            // cmLineAddDel
            // 
            resources.ApplyResources(this.cmLineAddDel, "cmLineAddDel");
            this.cmLineAddDel.Name = "cmLineAddDel";
            // 
            // cmAdd
            // 
            resources.ApplyResources(this.cmAdd, "cmAdd");
            this.cmAdd.Name = "cmAdd";
            this.cmAdd.Click += new System.EventHandler(this.cmAdd_Click);
            // 
            // cmDel
            // 
            resources.ApplyResources(this.cmDel, "cmDel");
            this.cmDel.Name = "cmDel";
            this.cmDel.Click += new System.EventHandler(this.cmDel_Click);
            // 
            // cmLineMove
            // 
            resources.ApplyResources(this.cmLineMove, "cmLineMove");
            this.cmLineMove.Name = "cmLineMove";
            // 
            // cmMoveUp
            // 
            resources.ApplyResources(this.cmMoveUp, "cmMoveUp");
            this.cmMoveUp.Name = "cmMoveUp";
            this.cmMoveUp.Click += new System.EventHandler(this.cmMoveUp_Click);
            // 
            // cmMoveDown
            // 
            resources.ApplyResources(this.cmMoveDown, "cmMoveDown");
            this.cmMoveDown.Name = "cmMoveDown";
            this.cmMoveDown.Click += new System.EventHandler(this.cmMoveDown_Click);
            // 
            // cmSort
            // 
            resources.ApplyResources(this.cmSort, "cmSort");
            this.cmSort.Name = "cmSort";
            this.cmSort.Click += new System.EventHandler(this.cmSort_Click);
            // 
            // imageList
            // 
            this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
            this.imageList.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList.Images.SetKeyName(0, "Clear.png");
            this.imageList.Images.SetKeyName(1, "DVB-S2.ico");
            this.imageList.Images.SetKeyName(2, "TV.png");
            this.imageList.Images.SetKeyName(3, "Radio.png");
            this.imageList.Images.SetKeyName(4, "encrypt.ico");
            this.imageList.Images.SetKeyName(5, "encryptSelect.ico");
            this.imageList.Images.SetKeyName(6, "lock.ico");
            this.imageList.Images.SetKeyName(7, "lockSelect.ico");
            this.imageList.Images.SetKeyName(8, "skip.ico");
            this.imageList.Images.SetKeyName(9, "skipSelect.ico");
            this.imageList.Images.SetKeyName(10, "heart.ico");
            this.imageList.Images.SetKeyName(11, "heartSelect.ico");
            // 
            // splitter1
            // 
            resources.ApplyResources(this.splitter1, "splitter1");
            this.splitter1.Name = "splitter1";
            this.splitter1.TabStop = false;
            // 
            // pDGV
            // 
            resources.ApplyResources(this.pDGV, "pDGV");
            this.pDGV.Controls.Add(this.dgv);
            this.pDGV.Controls.Add(this.panelTabControl);
            this.pDGV.Name = "pDGV";
            // 
            // dgv
            // 
            resources.ApplyResources(this.dgv, "dgv");
            this.dgv.AllowUserToAddRows = false;
            this.dgv.AllowUserToDeleteRows = false;
            this.dgv.AllowUserToResizeRows = false;
            this.dgv.AutoGenerateColumns = false;
            this.dgv.BorderStyle = System.Windows.Forms.BorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgv.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgv.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgv.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.name,
            this.provider,
            this.encrypt,
            this.block,
            this.bskip,
            this.FAV,
            this.service_id,
            this.video_pid,
            this.audio_pid,
            this.pcr_pid,
            this.service_key});
            this.dgv.ContextMenuStrip = this.cmDGV;
            this.dgv.DataSource = this.bindingSource;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.SteelBlue;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgv.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgv.EnableHeadersVisualStyles = false;
            this.dgv.Name = "dgv";
            this.dgv.ReadOnly = true;
            this.dgv.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            this.dgv.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dgv.RowTemplate.Height = 18;
            this.dgv.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgv.ShowCellToolTips = false;
            this.dgv.ShowEditingIcon = false;
            this.dgv.ShowRowErrors = false;
            this.dgv.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dgv_CellFormatting);
            this.dgv.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.dgv_CellPainting);
            this.dgv.RowPrePaint += new System.Windows.Forms.DataGridViewRowPrePaintEventHandler(this.dgv_RowPrePaint);
            this.dgv.SelectionChanged += new System.EventHandler(this.dgv_SelectionChanged);
            this.dgv.DoubleClick += new System.EventHandler(this.dgv_DoubleClick);
            this.dgv.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgv_KeyDown);
            this.dgv.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.dgv_KeyPress);
            // 
            // name
            // 
            this.name.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.name.DataPropertyName = "name";
            resources.ApplyResources(this.name, "name");
            this.name.Name = "name";
            this.name.ReadOnly = true;
            this.name.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // provider
            // 
            this.provider.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.provider.DataPropertyName = "provider";
            resources.ApplyResources(this.provider, "provider");
            this.provider.Name = "provider";
            this.provider.ReadOnly = true;
            this.provider.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // encrypt
            // 
            this.encrypt.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
            this.encrypt.DataPropertyName = "encrypt";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.NullValue = "System.Drawing.Bitmap";
            this.encrypt.DefaultCellStyle = dataGridViewCellStyle3;
            resources.ApplyResources(this.encrypt, "encrypt");
            this.encrypt.Name = "encrypt";
            this.encrypt.ReadOnly = true;
            this.encrypt.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // block
            // 
            this.block.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
            this.block.DataPropertyName = "block";
            resources.ApplyResources(this.block, "block");
            this.block.Name = "block";
            this.block.ReadOnly = true;
            this.block.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // bskip
            // 
            this.bskip.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
            this.bskip.DataPropertyName = "bskip";
            resources.ApplyResources(this.bskip, "bskip");
            this.bskip.Name = "bskip";
            this.bskip.ReadOnly = true;
            this.bskip.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // FAV
            // 
            this.FAV.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
            resources.ApplyResources(this.FAV, "FAV");
            this.FAV.Name = "FAV";
            this.FAV.ReadOnly = true;
            // 
            // service_id
            // 
            this.service_id.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.service_id.DataPropertyName = "service_id";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.service_id.DefaultCellStyle = dataGridViewCellStyle4;
            resources.ApplyResources(this.service_id, "service_id");
            this.service_id.Name = "service_id";
            this.service_id.ReadOnly = true;
            this.service_id.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // video_pid
            // 
            this.video_pid.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.video_pid.DataPropertyName = "video_pid";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.video_pid.DefaultCellStyle = dataGridViewCellStyle5;
            resources.ApplyResources(this.video_pid, "video_pid");
            this.video_pid.Name = "video_pid";
            this.video_pid.ReadOnly = true;
            this.video_pid.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // audio_pid
            // 
            this.audio_pid.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.audio_pid.DataPropertyName = "audio_pid";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.audio_pid.DefaultCellStyle = dataGridViewCellStyle6;
            resources.ApplyResources(this.audio_pid, "audio_pid");
            this.audio_pid.Name = "audio_pid";
            this.audio_pid.ReadOnly = true;
            this.audio_pid.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // pcr_pid
            // 
            this.pcr_pid.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.pcr_pid.DataPropertyName = "pcr_pid";
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.pcr_pid.DefaultCellStyle = dataGridViewCellStyle7;
            resources.ApplyResources(this.pcr_pid, "pcr_pid");
            this.pcr_pid.Name = "pcr_pid";
            this.pcr_pid.ReadOnly = true;
            this.pcr_pid.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // service_key
            // 
            this.service_key.DataPropertyName = "service_key";
            resources.ApplyResources(this.service_key, "service_key");
            this.service_key.Name = "service_key";
            this.service_key.ReadOnly = true;
            // 
            // cmDGV
            // 
            resources.ApplyResources(this.cmDGV, "cmDGV");
            this.cmDGV.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cmDGV_Edit,
            this.cmDGV_Del,
            this.toolStripMenuItem3,
            this.cmDGV_MoveUp,
            this.cmDGV_MoveDown,
            this.toolStripMenuItem4,
            this.cmSkip,
            this.cmLock,
            this.toolStripMenuItem5,
            this.cmDGV_AddFAV});
            this.cmDGV.Name = "cmDGV";
            this.cmDGV.Opening += new System.ComponentModel.CancelEventHandler(this.cmDGV_Opening);
            // 
            // cmDGV_Edit
            // 
            resources.ApplyResources(this.cmDGV_Edit, "cmDGV_Edit");
            this.cmDGV_Edit.Name = "cmDGV_Edit";
            this.cmDGV_Edit.Click += new System.EventHandler(this.cmDGV_Edit_Click);
            // 
            // cmDGV_Del
            // 
            resources.ApplyResources(this.cmDGV_Del, "cmDGV_Del");
            this.cmDGV_Del.Name = "cmDGV_Del";
            this.cmDGV_Del.Click += new System.EventHandler(this.cmDGV_Del_Click);
            // 
            // toolStripMenuItem3
            // 
            resources.ApplyResources(this.toolStripMenuItem3, "toolStripMenuItem3");
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            // 
            // cmDGV_MoveUp
            // 
            resources.ApplyResources(this.cmDGV_MoveUp, "cmDGV_MoveUp");
            this.cmDGV_MoveUp.Name = "cmDGV_MoveUp";
            this.cmDGV_MoveUp.Click += new System.EventHandler(this.cmDGV_MoveUp_Click);
            // 
            // cmDGV_MoveDown
            // 
            resources.ApplyResources(this.cmDGV_MoveDown, "cmDGV_MoveDown");
            this.cmDGV_MoveDown.Name = "cmDGV_MoveDown";
            this.cmDGV_MoveDown.Click += new System.EventHandler(this.cmDGV_MoveDown_Click);
            // 
            // toolStripMenuItem4
            // 
            resources.ApplyResources(this.toolStripMenuItem4, "toolStripMenuItem4");
            this.toolStripMenuItem4.Name = "toolStripMenuItem4";
            // 
            // cmSkip
            // 
            resources.ApplyResources(this.cmSkip, "cmSkip");
            this.cmSkip.Name = "cmSkip";
            this.cmSkip.Click += new System.EventHandler(this.cmSkip_Click);
            // 
            // cmLock
            // 
            resources.ApplyResources(this.cmLock, "cmLock");
            this.cmLock.Name = "cmLock";
            this.cmLock.Click += new System.EventHandler(this.cmLock_Click);
            // 
            // toolStripMenuItem5
            // 
            resources.ApplyResources(this.toolStripMenuItem5, "toolStripMenuItem5");
            this.toolStripMenuItem5.Name = "toolStripMenuItem5";
            // 
            // cmDGV_AddFAV
            // 
            resources.ApplyResources(this.cmDGV_AddFAV, "cmDGV_AddFAV");
            this.cmDGV_AddFAV.Name = "cmDGV_AddFAV";
            this.cmDGV_AddFAV.Click += new System.EventHandler(this.cmDGV_AddFAV_Click);
            // 
            // panelTabControl
            // 
            resources.ApplyResources(this.panelTabControl, "panelTabControl");
            this.panelTabControl.Controls.Add(this.tabControl);
            this.panelTabControl.Name = "panelTabControl";
            // 
            // tabControl
            // 
            resources.ApplyResources(this.tabControl, "tabControl");
            this.tabControl.Controls.Add(this.progTV);
            this.tabControl.Controls.Add(this.progRadio);
            this.tabControl.HotTrack = true;
            this.tabControl.ImageList = this.imageList;
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.tabControl.SelectedIndexChanged += new System.EventHandler(this.tabControl_SelectedIndexChanged);
            // 
            // progTV
            // 
            resources.ApplyResources(this.progTV, "progTV");
            this.progTV.Name = "progTV";
            this.progTV.UseVisualStyleBackColor = true;
            // 
            // progRadio
            // 
            resources.ApplyResources(this.progRadio, "progRadio");
            this.progRadio.Name = "progRadio";
            this.progRadio.UseVisualStyleBackColor = true;
            // 
            // dataSet
            // 
            this.dataSet.DataSetName = "dataSet";
            // 
            // IncSearch
            // 
            resources.ApplyResources(this.IncSearch, "IncSearch");
            this.IncSearch.Name = "IncSearch";
            this.IncSearch.TextChanged += new System.EventHandler(this.IncSearch_TextChanged);
            this.IncSearch.KeyDown += new System.Windows.Forms.KeyEventHandler(this.IncSearch_KeyDown);
            this.IncSearch.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.IncSearch_KeyPress);
            this.IncSearch.KeyUp += new System.Windows.Forms.KeyEventHandler(this.IncSearch_KeyUp);
            this.IncSearch.Leave += new System.EventHandler(this.IncSearch_Leave);
            // 
            // pBottom
            // 
            resources.ApplyResources(this.pBottom, "pBottom");
            this.pBottom.Controls.Add(this.ProgressBar);
            this.pBottom.Controls.Add(this.StatusBar);
            this.pBottom.Name = "pBottom";
            // 
            // ProgressBar
            // 
            resources.ApplyResources(this.ProgressBar, "ProgressBar");
            this.ProgressBar.Name = "ProgressBar";
            this.ProgressBar.Step = 1;
            // 
            // MF
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.IncSearch);
            this.Controls.Add(this.pDGV);
            this.Controls.Add(this.splitter1);
            this.Controls.Add(this.pServices);
            this.Controls.Add(this.pTop);
            this.Controls.Add(this.pBottom);
            this.DoubleBuffered = true;
            this.Name = "MF";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MF_FormClosing);
            this.Load += new System.EventHandler(this.MF_Load);
            this.Resize += new System.EventHandler(this.MF_Resize);
            this.StatusBar.ResumeLayout(false);
            this.StatusBar.PerformLayout();
            this.pTop.ResumeLayout(false);
            this.pTop.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbPicon)).EndInit();
            this.ToolBar.ResumeLayout(false);
            this.ToolBar.PerformLayout();
            this.MainMenu.ResumeLayout(false);
            this.MainMenu.PerformLayout();
            this.pServices.ResumeLayout(false);
            this.cmTvService.ResumeLayout(false);
            this.pDGV.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgv)).EndInit();
            this.cmDGV.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource)).EndInit();
            this.panelTabControl.ResumeLayout(false);
            this.tabControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataSet)).EndInit();
            this.pBottom.ResumeLayout(false);
            this.pBottom.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
