namespace SparkEdit
{
    using System;

    partial class TpChange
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TpChange));
            this.bCancel = new System.Windows.Forms.Button();
            this.bOk = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.cbModulation_mode = new System.Windows.Forms.ComboBox();
            this.cbFEC = new System.Windows.Forms.ComboBox();
            this.symbol_rate = new System.Windows.Forms.TextBox();
            this.cbPolarization = new System.Windows.Forms.ComboBox();
            this.frequency = new System.Windows.Forms.TextBox();
            this.lModulation_mode = new System.Windows.Forms.Label();
            this.lFEC = new System.Windows.Forms.Label();
            this.lSymbol_rate = new System.Windows.Forms.Label();
            this.lPolarization = new System.Windows.Forms.Label();
            this.lFrequency = new System.Windows.Forms.Label();
            this.tp_key = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.Hint = new System.Windows.Forms.ToolTip(this.components);
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // bCancel
            // 
            resources.ApplyResources(this.bCancel, "bCancel");
            this.bCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.bCancel.Name = "bCancel";
            this.Hint.SetToolTip(this.bCancel, resources.GetString("bCancel.ToolTip"));
            this.bCancel.UseVisualStyleBackColor = true;
            // 
            // bOk
            // 
            resources.ApplyResources(this.bOk, "bOk");
            this.bOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.bOk.Name = "bOk";
            this.Hint.SetToolTip(this.bOk, resources.GetString("bOk.ToolTip"));
            this.bOk.UseVisualStyleBackColor = true;
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Controls.Add(this.cbModulation_mode);
            this.panel1.Controls.Add(this.cbFEC);
            this.panel1.Controls.Add(this.symbol_rate);
            this.panel1.Controls.Add(this.cbPolarization);
            this.panel1.Controls.Add(this.frequency);
            this.panel1.Controls.Add(this.lModulation_mode);
            this.panel1.Controls.Add(this.lFEC);
            this.panel1.Controls.Add(this.lSymbol_rate);
            this.panel1.Controls.Add(this.lPolarization);
            this.panel1.Controls.Add(this.lFrequency);
            this.panel1.Controls.Add(this.tp_key);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.bOk);
            this.panel1.Controls.Add(this.bCancel);
            this.panel1.Name = "panel1";
            this.Hint.SetToolTip(this.panel1, resources.GetString("panel1.ToolTip"));
            // 
            // cbModulation_mode
            // 
            resources.ApplyResources(this.cbModulation_mode, "cbModulation_mode");
            this.cbModulation_mode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbModulation_mode.FormattingEnabled = true;
            this.cbModulation_mode.Items.AddRange(new object[] {
            resources.GetString("cbModulation_mode.Items"),
            resources.GetString("cbModulation_mode.Items1")});
            this.cbModulation_mode.Name = "cbModulation_mode";
            this.Hint.SetToolTip(this.cbModulation_mode, resources.GetString("cbModulation_mode.ToolTip"));
            this.cbModulation_mode.SelectedIndexChanged += new System.EventHandler(this.Changed);
            // 
            // cbFEC
            // 
            resources.ApplyResources(this.cbFEC, "cbFEC");
            this.cbFEC.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbFEC.FormattingEnabled = true;
            this.cbFEC.Items.AddRange(new object[] {
            resources.GetString("cbFEC.Items"),
            resources.GetString("cbFEC.Items1"),
            resources.GetString("cbFEC.Items2"),
            resources.GetString("cbFEC.Items3"),
            resources.GetString("cbFEC.Items4"),
            resources.GetString("cbFEC.Items5"),
            resources.GetString("cbFEC.Items6"),
            resources.GetString("cbFEC.Items7"),
            resources.GetString("cbFEC.Items8"),
            resources.GetString("cbFEC.Items9"),
            resources.GetString("cbFEC.Items10"),
            resources.GetString("cbFEC.Items11"),
            resources.GetString("cbFEC.Items12"),
            resources.GetString("cbFEC.Items13")});
            this.cbFEC.Name = "cbFEC";
            this.Hint.SetToolTip(this.cbFEC, resources.GetString("cbFEC.ToolTip"));
            this.cbFEC.SelectedIndexChanged += new System.EventHandler(this.Changed);
            // 
            // symbol_rate
            // 
            resources.ApplyResources(this.symbol_rate, "symbol_rate");
            this.symbol_rate.Name = "symbol_rate";
            this.Hint.SetToolTip(this.symbol_rate, resources.GetString("symbol_rate.ToolTip"));
            this.symbol_rate.TextChanged += new System.EventHandler(this.Changed);
            this.symbol_rate.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.frequency_KeyPress);
            // 
            // cbPolarization
            // 
            resources.ApplyResources(this.cbPolarization, "cbPolarization");
            this.cbPolarization.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPolarization.FormattingEnabled = true;
            this.cbPolarization.Items.AddRange(new object[] {
            resources.GetString("cbPolarization.Items"),
            resources.GetString("cbPolarization.Items1"),
            resources.GetString("cbPolarization.Items2"),
            resources.GetString("cbPolarization.Items3")});
            this.cbPolarization.Name = "cbPolarization";
            this.Hint.SetToolTip(this.cbPolarization, resources.GetString("cbPolarization.ToolTip"));
            this.cbPolarization.SelectedIndexChanged += new System.EventHandler(this.Changed);
            // 
            // frequency
            // 
            resources.ApplyResources(this.frequency, "frequency");
            this.frequency.Name = "frequency";
            this.Hint.SetToolTip(this.frequency, resources.GetString("frequency.ToolTip"));
            this.frequency.TextChanged += new System.EventHandler(this.Changed);
            this.frequency.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.frequency_KeyPress);
            // 
            // lModulation_mode
            // 
            resources.ApplyResources(this.lModulation_mode, "lModulation_mode");
            this.lModulation_mode.Name = "lModulation_mode";
            this.Hint.SetToolTip(this.lModulation_mode, resources.GetString("lModulation_mode.ToolTip"));
            // 
            // lFEC
            // 
            resources.ApplyResources(this.lFEC, "lFEC");
            this.lFEC.Name = "lFEC";
            this.Hint.SetToolTip(this.lFEC, resources.GetString("lFEC.ToolTip"));
            // 
            // lSymbol_rate
            // 
            resources.ApplyResources(this.lSymbol_rate, "lSymbol_rate");
            this.lSymbol_rate.Name = "lSymbol_rate";
            this.Hint.SetToolTip(this.lSymbol_rate, resources.GetString("lSymbol_rate.ToolTip"));
            // 
            // lPolarization
            // 
            resources.ApplyResources(this.lPolarization, "lPolarization");
            this.lPolarization.Name = "lPolarization";
            this.Hint.SetToolTip(this.lPolarization, resources.GetString("lPolarization.ToolTip"));
            // 
            // lFrequency
            // 
            resources.ApplyResources(this.lFrequency, "lFrequency");
            this.lFrequency.Name = "lFrequency";
            this.Hint.SetToolTip(this.lFrequency, resources.GetString("lFrequency.ToolTip"));
            // 
            // tp_key
            // 
            resources.ApplyResources(this.tp_key, "tp_key");
            this.tp_key.Name = "tp_key";
            this.tp_key.ReadOnly = true;
            this.Hint.SetToolTip(this.tp_key, resources.GetString("tp_key.ToolTip"));
            this.tp_key.TextChanged += new System.EventHandler(this.Changed);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            this.Hint.SetToolTip(this.label1, resources.GetString("label1.ToolTip"));
            // 
            // Hint
            // 
            this.Hint.AutoPopDelay = 5000;
            this.Hint.InitialDelay = 500;
            this.Hint.ReshowDelay = 100;
            this.Hint.ShowAlways = true;
            // 
            // TpChange
            // 
            this.AcceptButton = this.bOk;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.bCancel;
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "TpChange";
            this.ShowInTaskbar = false;
            this.Hint.SetToolTip(this, resources.GetString("$this.ToolTip"));
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.TpChange_FormClosing);
            this.Shown += new System.EventHandler(this.TpChange_Shown);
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
        private System.Windows.Forms.Label lPolarization;
        private System.Windows.Forms.Label lFrequency;
        private System.Windows.Forms.Label lModulation_mode;
        private System.Windows.Forms.Label lFEC;
        private System.Windows.Forms.Label lSymbol_rate;
        internal System.Windows.Forms.TextBox frequency;
        internal System.Windows.Forms.ComboBox cbPolarization;
        internal System.Windows.Forms.TextBox symbol_rate;
        internal System.Windows.Forms.ComboBox cbFEC;
        internal System.Windows.Forms.ComboBox cbModulation_mode;
        private System.Windows.Forms.ToolTip Hint;
    }
}
