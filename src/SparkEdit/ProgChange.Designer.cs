namespace SparkEdit
{
    partial class ProgChange
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ProgChange));
            this.panel1 = new System.Windows.Forms.Panel();
            this.title = new System.Windows.Forms.Label();
            this.lName = new System.Windows.Forms.Label();
            this.name = new System.Windows.Forms.TextBox();
            this.lService_id = new System.Windows.Forms.Label();
            this.service_id = new System.Windows.Forms.TextBox();
            this.lVideo_pid = new System.Windows.Forms.Label();
            this.video_pid = new System.Windows.Forms.TextBox();
            this.lAudio_pid = new System.Windows.Forms.Label();
            this.audio_pid = new System.Windows.Forms.TextBox();
            this.lPcr_pid = new System.Windows.Forms.Label();
            this.pcr_pid = new System.Windows.Forms.TextBox();
            this.encrypt = new System.Windows.Forms.CheckBox();
            this.block = new System.Windows.Forms.CheckBox();
            this.bskip = new System.Windows.Forms.CheckBox();
            this.gbPicon = new System.Windows.Forms.GroupBox();
            this.pbPicon = new System.Windows.Forms.PictureBox();
            this.bPicon = new System.Windows.Forms.Button();
            this.bOk = new System.Windows.Forms.Button();
            this.bCancel = new System.Windows.Forms.Button();
            this.panel1.SuspendLayout();
            this.gbPicon.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbPicon)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Controls.Add(this.title);
            this.panel1.Controls.Add(this.lName);
            this.panel1.Controls.Add(this.name);
            this.panel1.Controls.Add(this.lService_id);
            this.panel1.Controls.Add(this.service_id);
            this.panel1.Controls.Add(this.lVideo_pid);
            this.panel1.Controls.Add(this.video_pid);
            this.panel1.Controls.Add(this.lAudio_pid);
            this.panel1.Controls.Add(this.audio_pid);
            this.panel1.Controls.Add(this.lPcr_pid);
            this.panel1.Controls.Add(this.pcr_pid);
            this.panel1.Controls.Add(this.encrypt);
            this.panel1.Controls.Add(this.block);
            this.panel1.Controls.Add(this.bskip);
            this.panel1.Controls.Add(this.gbPicon);
            this.panel1.Controls.Add(this.bOk);
            this.panel1.Controls.Add(this.bCancel);
            this.panel1.Name = "panel1";
            // 
            // title
            // 
            resources.ApplyResources(this.title, "title");
            this.title.Name = "title";
            // 
            // lName
            // 
            resources.ApplyResources(this.lName, "lName");
            this.lName.Name = "lName";
            // 
            // name
            // 
            resources.ApplyResources(this.name, "name");
            this.name.Name = "name";
            this.name.TextChanged += new System.EventHandler(this.Changed);
            // 
            // lService_id
            // 
            resources.ApplyResources(this.lService_id, "lService_id");
            this.lService_id.Name = "lService_id";
            // 
            // service_id
            // 
            resources.ApplyResources(this.service_id, "service_id");
            this.service_id.Name = "service_id";
            this.service_id.TextChanged += new System.EventHandler(this.Changed);
            this.service_id.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.service_id_KeyPress);
            // 
            // lVideo_pid
            // 
            resources.ApplyResources(this.lVideo_pid, "lVideo_pid");
            this.lVideo_pid.Name = "lVideo_pid";
            // 
            // video_pid
            // 
            resources.ApplyResources(this.video_pid, "video_pid");
            this.video_pid.Name = "video_pid";
            this.video_pid.TextChanged += new System.EventHandler(this.Changed);
            this.video_pid.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.service_id_KeyPress);
            // 
            // lAudio_pid
            // 
            resources.ApplyResources(this.lAudio_pid, "lAudio_pid");
            this.lAudio_pid.Name = "lAudio_pid";
            // 
            // audio_pid
            // 
            resources.ApplyResources(this.audio_pid, "audio_pid");
            this.audio_pid.Name = "audio_pid";
            this.audio_pid.TextChanged += new System.EventHandler(this.Changed);
            this.audio_pid.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.service_id_KeyPress);
            // 
            // lPcr_pid
            // 
            resources.ApplyResources(this.lPcr_pid, "lPcr_pid");
            this.lPcr_pid.Name = "lPcr_pid";
            // 
            // pcr_pid
            // 
            resources.ApplyResources(this.pcr_pid, "pcr_pid");
            this.pcr_pid.Name = "pcr_pid";
            this.pcr_pid.TextChanged += new System.EventHandler(this.Changed);
            this.pcr_pid.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.service_id_KeyPress);
            // 
            // encrypt
            // 
            resources.ApplyResources(this.encrypt, "encrypt");
            this.encrypt.Enabled = false;
            this.encrypt.Name = "encrypt";
            this.encrypt.UseVisualStyleBackColor = true;
            // 
            // block
            // 
            resources.ApplyResources(this.block, "block");
            this.block.Name = "block";
            this.block.UseVisualStyleBackColor = true;
            this.block.CheckedChanged += new System.EventHandler(this.Changed);
            // 
            // bskip
            // 
            resources.ApplyResources(this.bskip, "bskip");
            this.bskip.Name = "bskip";
            this.bskip.UseVisualStyleBackColor = true;
            this.bskip.CheckedChanged += new System.EventHandler(this.Changed);
            // 
            // gbPicon
            // 
            resources.ApplyResources(this.gbPicon, "gbPicon");
            this.gbPicon.Controls.Add(this.pbPicon);
            this.gbPicon.Controls.Add(this.bPicon);
            this.gbPicon.Name = "gbPicon";
            this.gbPicon.TabStop = false;
            // 
            // pbPicon
            // 
            resources.ApplyResources(this.pbPicon, "pbPicon");
            this.pbPicon.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pbPicon.Name = "pbPicon";
            this.pbPicon.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbPicon.TabStop = false;
            // 
            // bPicon
            // 
            resources.ApplyResources(this.bPicon, "bPicon");
            this.bPicon.Name = "bPicon";
            this.bPicon.UseVisualStyleBackColor = true;
            this.bPicon.Click += new System.EventHandler(this.bPicon_Click);
            // 
            // bOk
            // 
            resources.ApplyResources(this.bOk, "bOk");
            this.bOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.bOk.Name = "bOk";
            this.bOk.UseVisualStyleBackColor = true;
            // 
            // bCancel
            // 
            resources.ApplyResources(this.bCancel, "bCancel");
            this.bCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.bCancel.Name = "bCancel";
            this.bCancel.UseVisualStyleBackColor = true;
            // 
            // ProgChange
            // 
            this.AcceptButton = this.bOk;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.bCancel;
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ProgChange";
            this.ShowInTaskbar = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ProgChange_FormClosing);
            this.Shown += new System.EventHandler(this.ProgChange_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.pbPicon)).EndInit();
            this.gbPicon.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        internal System.Windows.Forms.Label title;
        private System.Windows.Forms.Label lName;
        private System.Windows.Forms.Label lService_id;
        private System.Windows.Forms.Label lVideo_pid;
        private System.Windows.Forms.Label lAudio_pid;
        private System.Windows.Forms.Label lPcr_pid;
        internal System.Windows.Forms.TextBox name;
        internal System.Windows.Forms.TextBox service_id;
        internal System.Windows.Forms.TextBox video_pid;
        internal System.Windows.Forms.TextBox audio_pid;
        internal System.Windows.Forms.TextBox pcr_pid;
        internal System.Windows.Forms.CheckBox encrypt;
        internal System.Windows.Forms.CheckBox block;
        internal System.Windows.Forms.CheckBox bskip;
        private System.Windows.Forms.GroupBox gbPicon;
        private System.Windows.Forms.PictureBox pbPicon;
        private System.Windows.Forms.Button bPicon;
        private System.Windows.Forms.Button bOk;
        private System.Windows.Forms.Button bCancel;
    }
}
