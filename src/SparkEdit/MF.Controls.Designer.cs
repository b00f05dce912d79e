namespace SparkEdit
{
    partial class MF
    {
        /// <summary>
        /// Требуется переменная конструктора.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public MF()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Освободить все используемые ресурсы.
        /// </summary>
        /// <param name="disposing">истинно, если управляемый ресурс должен быть удален; иначе ложно.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.Windows.Forms.StatusStrip StatusBar;
        private System.Windows.Forms.ToolStripStatusLabel tsInfoCh;
        private System.Windows.Forms.ToolStripStatusLabel tsSID;
        private System.Windows.Forms.ToolStripStatusLabel tsVPID;
        private System.Windows.Forms.ToolStripStatusLabel tsAPID;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel2;
        private System.Windows.Forms.ToolStripDropDownButton tsdd_Lang;
        private System.Windows.Forms.ToolStripMenuItem tsmi_ru;
        private System.Windows.Forms.ToolStripMenuItem tsmi_us;
        private System.Windows.Forms.Panel pTop;
        private System.Windows.Forms.ComboBox cbFilterProvider;
        private System.Windows.Forms.Button bCleanFilterCh;
        private System.Windows.Forms.ComboBox cbFilterSR;
        private System.Windows.Forms.TextBox FilterCh;
        private System.Windows.Forms.PictureBox pbPicon;
        private System.Windows.Forms.ToolStrip ToolBar;
        private System.Windows.Forms.ToolStripButton tbOpen;
        private System.Windows.Forms.ToolStripButton tbSave;
        private System.Windows.Forms.ToolStripButton tbPrint;
        private System.Windows.Forms.MenuStrip MainMenu;
        private System.Windows.Forms.ToolStripMenuItem mFile;
        private System.Windows.Forms.ToolStripMenuItem mOpen;
        private System.Windows.Forms.ToolStripMenuItem mSave;
        private System.Windows.Forms.ToolStripMenuItem mPrint;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem mImportPicons;
        private System.Windows.Forms.ToolStripMenuItem mImportPiconsFAV;
        private System.Windows.Forms.ToolStripMenuItem mImportPiconsAll;
        private System.Windows.Forms.ToolStripMenuItem mImport;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem mExit;
        private System.Windows.Forms.ToolStripMenuItem mData;
        private System.Windows.Forms.ToolStripMenuItem mSortPoName;
        private System.Windows.Forms.ToolStripMenuItem mSortPoTP;
        private System.Windows.Forms.ToolStripMenuItem mService;
        private System.Windows.Forms.ToolStripMenuItem mDelNotUsePicons;
        private System.Windows.Forms.ToolStripMenuItem mResizePicons;
        private System.Windows.Forms.ToolStripMenuItem mHelp;
        private System.Windows.Forms.ToolStripMenuItem mAbout;
        private System.Windows.Forms.Panel pServices;
        private System.Windows.Forms.TreeView tvServices;
        private System.Windows.Forms.ContextMenuStrip cmTvService;
        private System.Windows.Forms.ToolStripMenuItem cmEdit;
        private System.Windows.Forms.ToolStripSeparator cmLineAddDel;
        private System.Windows.Forms.ToolStripMenuItem cmAdd;
        private System.Windows.Forms.ToolStripMenuItem cmDel;
        private System.Windows.Forms.ToolStripSeparator cmLineMove;
        private System.Windows.Forms.ToolStripMenuItem cmMoveUp;
        private System.Windows.Forms.ToolStripMenuItem cmMoveDown;
        private System.Windows.Forms.ToolStripMenuItem cmSort;
        private System.Windows.Forms.ImageList imageList;
        private System.Windows.Forms.Splitter splitter1;
        private System.Windows.Forms.Panel pDGV;
        private System.Windows.Forms.DataGridView dgv;
        private System.Windows.Forms.DataGridViewTextBoxColumn name;
        private System.Windows.Forms.DataGridViewTextBoxColumn provider;
        private System.Windows.Forms.DataGridViewImageColumn encrypt;
        private System.Windows.Forms.DataGridViewImageColumn block;
        private System.Windows.Forms.DataGridViewImageColumn bskip;
        private System.Windows.Forms.DataGridViewImageColumn FAV;
        private System.Windows.Forms.DataGridViewTextBoxColumn service_id;
        private System.Windows.Forms.DataGridViewTextBoxColumn video_pid;
        private System.Windows.Forms.DataGridViewTextBoxColumn audio_pid;
        private System.Windows.Forms.DataGridViewTextBoxColumn pcr_pid;
        private System.Windows.Forms.DataGridViewTextBoxColumn service_key;
        private System.Windows.Forms.ContextMenuStrip cmDGV;
        private System.Windows.Forms.ToolStripMenuItem cmDGV_Edit;
        private System.Windows.Forms.ToolStripMenuItem cmDGV_Del;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem3;
        private System.Windows.Forms.ToolStripMenuItem cmDGV_MoveUp;
        private System.Windows.Forms.ToolStripMenuItem cmDGV_MoveDown;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem4;
        private System.Windows.Forms.ToolStripMenuItem cmSkip;
        private System.Windows.Forms.ToolStripMenuItem cmLock;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem5;
        private System.Windows.Forms.ToolStripMenuItem cmDGV_AddFAV;
        private System.Windows.Forms.BindingSource bindingSource;
        private System.Windows.Forms.Panel panelTabControl;
        private System.Windows.Forms.TabControl tabControl;
        private System.Windows.Forms.TabPage progTV;
        private System.Windows.Forms.TabPage progRadio;
        private System.Data.DataSet dataSet;
        private System.Windows.Forms.TextBox IncSearch;
        private System.Windows.Forms.Panel pBottom;
        private System.Windows.Forms.ProgressBar ProgressBar;
    }
}
