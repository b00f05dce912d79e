namespace SparkEdit
{
    partial class TerTpChange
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TerTpChange));
            this.bCancel = new System.Windows.Forms.Button();
            this.bOk = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.channel_no = new System.Windows.Forms.TextBox();
            this.band = new System.Windows.Forms.TextBox();
            this.frequency = new System.Windows.Forms.TextBox();
            this.lChannel_no = new System.Windows.Forms.Label();
            this.lBand = new System.Windows.Forms.Label();
            this.lFrequency = new System.Windows.Forms.Label();
            this.tp_key = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // bCancel
            // 
            resources.ApplyResources(this.bCancel, "bCancel");
            this.bCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.bCancel.Name = "bCancel";
            this.bCancel.UseVisualStyleBackColor = true;
            // 
            // bOk
            // 
            resources.ApplyResources(this.bOk, "bOk");
            this.bOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.bOk.Name = "bOk";
            this.bOk.UseVisualStyleBackColor = true;
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Controls.Add(this.channel_no);
            this.panel1.Controls.Add(this.band);
            this.panel1.Controls.Add(this.frequency);
            this.panel1.Controls.Add(this.lChannel_no);
            this.panel1.Controls.Add(this.lBand);
            this.panel1.Controls.Add(this.lFrequency);
            this.panel1.Controls.Add(this.tp_key);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.bOk);
            this.panel1.Controls.Add(this.bCancel);
            this.panel1.Name = "panel1";
            // 
            // channel_no
            // 
            resources.ApplyResources(this.channel_no, "channel_no");
            this.channel_no.Name = "channel_no";
            this.channel_no.TextChanged += new System.EventHandler(this.Changed);
            this.channel_no.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.frequency_KeyPress);
            // 
            // band
            // 
            resources.ApplyResources(this.band, "band");
            this.band.Name = "band";
            this.band.TextChanged += new System.EventHandler(this.Changed);
            this.band.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.frequency_KeyPress);
            // 
            // frequency
            // 
            resources.ApplyResources(this.frequency, "frequency");
            this.frequency.Name = "frequency";
            this.frequency.TextChanged += new System.EventHandler(this.Changed);
            this.frequency.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.frequency_KeyPress);
            // 
            // lChannel_no
            // 
            resources.ApplyResources(this.lChannel_no, "lChannel_no");
            this.lChannel_no.Name = "lChannel_no";
            // 
            // lBand
            // 
            resources.ApplyResources(this.lBand, "lBand");
            this.lBand.Name = "lBand";
            // 
            // lFrequency
            // 
            resources.ApplyResources(this.lFrequency, "lFrequency");
            this.lFrequency.Name = "lFrequency";
            // 
            // tp_key
            // 
            resources.ApplyResources(this.tp_key, "tp_key");
            this.tp_key.Name = "tp_key";
            this.tp_key.ReadOnly = true;
            this.tp_key.TextChanged += new System.EventHandler(this.Changed);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // TerTpChange
            // 
            this.AcceptButton = this.bOk;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.bCancel;
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "TerTpChange";
            this.ShowInTaskbar = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.TerTpChange_FormClosing);
            this.Shown += new System.EventHandler(this.TerTpChange_Shown);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button bCancel;
        private System.Windows.Forms.Button bOk;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label1;
        internal System.Windows.Forms.TextBox tp_key;
        private System.Windows.Forms.Label lFrequency;
        private System.Windows.Forms.Label lBand;
        private System.Windows.Forms.Label lChannel_no;
        internal System.Windows.Forms.TextBox frequency;
        internal System.Windows.Forms.TextBox band;
        internal System.Windows.Forms.TextBox channel_no;
    }
}
