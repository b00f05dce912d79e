using System;
using System.Data;
using System.Drawing;
using System.Reflection;
using System.Resources;
using System.Windows.Forms;

namespace SparkEdit
{
    internal class AboutBox : Form
    {
        private Panel panel1;
        private PictureBox pictureBox1;
        private Label lProductVersion;
        private Label lCopyright;
        private Label lCompanyName;
        private TextBox tbDescription;
        private Button okButton;
        private Label lTrademark;
        private TextBox Info;
        private Label lLicence;
        private System.ComponentModel.IContainer components = null;

        public AboutBox()
        {
            InitializeComponent();

            lProductVersion.Text = AssemblyProductVersion();
            lCopyright.Text = AssemblyCopyright();
            lCompanyName.Text = AssemblyCompany();
            tbDescription.Text = AssemblyDescription();
            lTrademark.Text = AssemblyTrademark();
            lProductVersion.Select();
            // Assigning Lines replaces the "Info" placeholder text, putting each array element on
            // its own line of the multiline box.
            Info.Lines = AssemblyInfo();

            okButton.Focus();
        }

        /// <summary>
        /// Joins the product name and the trimmed version with a space; with no product attribute
        /// the result starts with that space.
        /// </summary>
        public string AssemblyProductVersion()
        {
            object[] attributes = System.Reflection.Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyProductAttribute), false);
            String ret;
            if (attributes.Length == 0)
                ret = "";
            else
                ret = ((AssemblyProductAttribute)attributes[0]).Product;

            String ver = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString();
            while (ver.EndsWith(".0"))
                ver = ver.Substring(0, ver.Length - 2);
            ver = "v" + ver;
            // A bare major number gets ".0" back, so 3 ends as "v3.0" while 1.2 stays "v1.2".
            if (ver.IndexOf(".") < 0) ver += ".0";

            return ret + " " + ver;
        }
        /// <summary>
        /// Returns fixed lines framed by two SparkEditLang strings; despite the name, nothing here
        /// is read from assembly attributes.
        /// </summary>
        public String[] AssemblyInfo()
        {
            string[] infoString = new String[] {
                SparkEditLang.SupportBegin,
                "- WebMoney",
                "     USD Z000000000000",
                "     EUR E000000000000",
                "     UAH U000000000000",
                "     RUB R000000000000",
                "- PrivatBank 0000 0000 0000 0000",
                SparkEditLang.SupportEnd
            };
            return infoString;
        }
        public string AssemblyCopyright()
        {
            object[] attributes = System.Reflection.Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyCopyrightAttribute), false);
            if (attributes.Length == 0) return "";
            return ((AssemblyCopyrightAttribute)attributes[0]).Copyright;
        }
        public string AssemblyCompany()
        {
            // Unlike the sibling helpers, this reads no assembly attribute.
            return SparkEditLang.Author;
        }
        public string AssemblyDescription()
        {
            object[] attributes = System.Reflection.Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyDescriptionAttribute), false);
            if (attributes.Length == 0) return "";
            return ((AssemblyDescriptionAttribute)attributes[0]).Description;
        }
        public string AssemblyTrademark()
        {
            object[] attributes = System.Reflection.Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyTrademarkAttribute), false);
            if (attributes.Length == 0) return "";
            return ((AssemblyTrademarkAttribute)attributes[0]).Trademark;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// All controls sit in one panel docked to fill the fixed-size dialog. The OK button is
        /// both the accept and the cancel button and carries DialogResult.Cancel, so Enter, Esc or
        /// a click all close the dialog with that result.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AboutBox));
            panel1 = new Panel();
            lLicence = new Label();
            Info = new TextBox();
            lTrademark = new Label();
            tbDescription = new TextBox();
            lCompanyName = new Label();
            lCopyright = new Label();
            lProductVersion = new Label();
            pictureBox1 = new PictureBox();
            okButton = new Button();
            panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(pictureBox1)).BeginInit();
            SuspendLayout();
            // 
            // panel1
            // 
            panel1.BorderStyle = BorderStyle.Fixed3D;
            panel1.Controls.Add(lLicence);
            panel1.Controls.Add(Info);
            panel1.Controls.Add(lTrademark);
            panel1.Controls.Add(tbDescription);
            panel1.Controls.Add(lCompanyName);
            panel1.Controls.Add(lCopyright);
            panel1.Controls.Add(lProductVersion);
            panel1.Controls.Add(pictureBox1);
            panel1.Controls.Add(okButton);
            panel1.Dock = DockStyle.Fill;
            panel1.Location = new Point(0, 0);
            panel1.Name = "panel1";
            panel1.Size = new Size(384, 306);
            panel1.TabIndex = 1;
            // 
            // lLicence
            // 
            lLicence.ForeColor = Color.Blue;
            lLicence.Location = new Point(3, 177);
            lLicence.Name = "lLicence";
            lLicence.Size = new Size(118, 23);
            lLicence.TabIndex = 27;
            lLicence.Text = "Freeware version";
            lLicence.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // Info
            // 
            Info.BackColor = SystemColors.Control;
            Info.Location = new Point(127, 129);
            Info.Multiline = true;
            Info.Name = "Info";
            Info.ReadOnly = true;
            Info.Size = new Size(243, 140);
            Info.TabIndex = 26;
            Info.Text = "Info";
            // 
            // lTrademark
            // 
            lTrademark.Enabled = false;
            lTrademark.Location = new Point(3, 129);
            lTrademark.Name = "lTrademark";
            lTrademark.Size = new Size(118, 13);
            lTrademark.TabIndex = 25;
            lTrademark.Text = "email";
            lTrademark.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // tbDescription
            // 
            tbDescription.BackColor = SystemColors.Control;
            tbDescription.Location = new Point(127, 54);
            tbDescription.Multiline = true;
            tbDescription.Name = "tbDescription";
            tbDescription.ReadOnly = true;
            tbDescription.Size = new Size(246, 63);
            tbDescription.TabIndex = 4;
            tbDescription.Text = "Description";
            // 
            // lCompanyName
            // 
            lCompanyName.AutoSize = true;
            lCompanyName.Location = new Point(127, 38);
            lCompanyName.Name = "lCompanyName";
            lCompanyName.Size = new Size(79, 13);
            lCompanyName.TabIndex = 3;
            lCompanyName.Text = "CompanyName";
            // 
            // lCopyright
            // 
            lCopyright.AutoSize = true;
            lCopyright.Location = new Point(127, 25);
            lCopyright.Name = "lCopyright";
            lCopyright.Size = new Size(51, 13);
            lCopyright.TabIndex = 2;
            lCopyright.Text = "Copyright";
            // 
            // lProductVersion
            // 
            lProductVersion.AutoSize = true;
            lProductVersion.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((Byte)(204)));
            lProductVersion.Location = new Point(127, 3);
            lProductVersion.Name = "lProductVersion";
            lProductVersion.Size = new Size(97, 13);
            lProductVersion.TabIndex = 1;
            lProductVersion.Text = "Product Version";
            // 
            // pictureBox1
            // 
            pictureBox1.Image = (Image)resources.GetObject("pictureBox1.Image");
            pictureBox1.Location = new Point(3, 3);
            pictureBox1.Name = "pictureBox1";
            pictureBox1.Size = new Size(118, 114);
            pictureBox1.SizeMode = PictureBoxSizeMode.Zoom;
            pictureBox1.TabIndex = 0;
            pictureBox1.TabStop = false;
            // 
            // okButton
            // 
            okButton.Anchor = (((AnchorStyles.Bottom | AnchorStyles.Right)));
            okButton.DialogResult = DialogResult.Cancel;
            okButton.Location = new Point(298, 278);
            okButton.Name = "okButton";
            okButton.Size = new Size(75, 21);
            okButton.TabIndex = 24;
            okButton.Text = "&OK";
            // 
            // AboutBox
            // 
            AcceptButton = okButton;
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = okButton;
            ClientSize = new Size(384, 306);
            Controls.Add(panel1);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "AboutBox";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "О программе";
            panel1.ResumeLayout(false);
            panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(pictureBox1)).EndInit();
            ResumeLayout(false);
        }
    }
}
