namespace SparkEdit
{
    partial class CableTpChange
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CableTpChange));
            this.bCancel = new System.Windows.Forms.Button();
            this.bOk = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.cbModulation_mode = new System.Windows.Forms.ComboBox();
            this.symbol_rate = new System.Windows.Forms.TextBox();
            this.frequency = new System.Windows.Forms.TextBox();
            this.lModulation_mode = new System.Windows.Forms.Label();
            this.lSymbol_rate = new System.Windows.Forms.Label();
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
            this.panel1.Controls.Add(this.cbModulation_mode);
            this.panel1.Controls.Add(this.symbol_rate);
            this.panel1.Controls.Add(this.frequency);
            this.panel1.Controls.Add(this.lModulation_mode);
            this.panel1.Controls.Add(this.lSymbol_rate);
            this.panel1.Controls.Add(this.lFrequency);
            this.panel1.Controls.Add(this.tp_key);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.bOk);
            this.panel1.Controls.Add(this.bCancel);
            this.panel1.Name = "panel1";
            // 
            // cbModulation_mode
            // 
            resources.ApplyResources(this.cbModulation_mode, "cbModulation_mode");
            this.cbModulation_mode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbModulation_mode.FormattingEnabled = true;
            this.cbModulation_mode.Items.AddRange(new object[] {
            resources.GetString("cbModulation_mode.Items"),
            resources.GetString("cbModulation_mode.Items1"),
            resources.GetString("cbModulation_mode.Items2"),
            resources.GetString("cbModulation_mode.Items3"),
            resources.GetString("cbModulation_mode.Items4")});
            this.cbModulation_mode.Name = "cbModulation_mode";
            this.cbModulation_mode.SelectedIndexChanged += new System.EventHandler(this.Changed);
            // 
            // symbol_rate
            // 
            resources.ApplyResources(this.symbol_rate, "symbol_rate");
            this.symbol_rate.Name = "symbol_rate";
            this.symbol_rate.TextChanged += new System.EventHandler(this.Changed);
            this.symbol_rate.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.frequency_KeyPress);
            // 
            // frequency
            // 
            resources.ApplyResources(this.frequency, "frequency");
            this.frequency.Name = "frequency";
            this.frequency.TextChanged += new System.EventHandler(this.Changed);
            this.frequency.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.frequency_KeyPress);
            // 
            // lModulation_mode
            // 
            resources.ApplyResources(this.lModulation_mode, "lModulation_mode");
            this.lModulation_mode.Name = "lModulation_mode";
            // 
            // lSymbol_rate
            // 
            resources.ApplyResources(this.lSymbol_rate, "lSymbol_rate");
            this.lSymbol_rate.Name = "lSymbol_rate";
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
            // CableTpChange
            // 
            this.AcceptButton = this.bOk;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.bCancel;
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CableTpChange";
            this.ShowInTaskbar = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.CableTpChange_FormClosing);
            this.Shown += new System.EventHandler(this.CableTpChange_Shown);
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
        private System.Windows.Forms.Label lSymbol_rate;
        private System.Windows.Forms.Label lModulation_mode;
        internal System.Windows.Forms.TextBox frequency;
        internal System.Windows.Forms.TextBox symbol_rate;
        internal System.Windows.Forms.ComboBox cbModulation_mode;
    }
}
