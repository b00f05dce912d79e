/*
 * Lets the user enter or edit one satellite entry in a dialog, and refuses to close with unsaved
 * or invalid input. The KeyDown and KeyPress handlers filter the longitude box key by key into the
 * form: up to three digits, an optional separator with one digit after it, then E or W. The LNB
 * list rebuilds the cbK22 choices and turns UserFreq on or off. Every edit goes through Changed,
 * which sets Modified and stars the title. Shown sets the starting title and state from prEdit, so
 * the caller must set prEdit before showing the form. On close, FormClosing asks whether to save
 * if needed, then runs VubranLi over every field, gathers errors in message and cancels the close
 * if any were found.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;

namespace SparkEdit
{
    public class SatChange : System.Windows.Forms.Form
    {
        /// <summary>
        /// Validation text built by VubranLi during one FormClosing pass; it is reset to "" before
        /// the checks, and any non-empty value blocks the close.
        /// </summary>
        private string message;

        private string NameForm = SparkEditLang.Sat.ToLower();

        /// <summary>
        /// Copy of UserFreq.Text taken when the form is shown; FormClosing puts it back if the box
        /// ends up disabled.
        /// </summary>
        private string userfreq;

        #region Переменные
        #region Реквизиты и Элементы управления

        private Label label1;
        private Label lName;
        private Label lLongitude;
        private Label lLNB;
        private Label lK22;
        private Label lV12;
        private Label lPower;
        private Label lDiseqc1_0;
        private Label lDiseqc1_1;
        private Label lMotor;
        private Label lUserFreq;
        /// <summary>
        /// Enabled only while cbLNB shows "User"; see cbLNB_SelectedIndexChanged.
        /// </summary>
        internal TextBox UserFreq;
        internal ComboBox cbMotor;
        internal ComboBox cbDiseqc1_1;
        internal ComboBox cbDiseqc1_0;
        internal ComboBox cbPower;
        internal ComboBox cbV12;
        internal ComboBox cbK22;
        internal ComboBox cbLNB;
        internal TextBox longitude;
        internal TextBox name;
        internal TextBox sat_key;
        private Button bOk;
        private Button bCancel;

        private Panel panel1;

        /// <summary>
        /// True once anything differs from what was loaded; a new entry starts as modified, an
        /// edited one starts clean.
        /// </summary>
        internal bool Modified = false;

        /// <summary>
        /// Chooses between edit and new wording in the title and in the fallback name used for
        /// dialog captions.
        /// </summary>
        internal bool prEdit = false;

        private System.ComponentModel.IContainer components = null;

        #endregion Реквизиты и Элементы управления
        #endregion Переменные

        public SatChange()
        {
            InitializeComponent();
        }

        #region Функции

        /// <summary>
        /// Returns the index of the E/W letter in dolgota, trying E, e, W, w in that order and
        /// stopping at the first hit, so "10E" gives 2. With no letter, including an empty string,
        /// the last IndexOf leaves -1.
        /// </summary>
        public int PosFlagaDolgoty(string dolgota)
        {
            int numPosChar = 0;
            string letter = "EeWw";
            for (int i = 0; i < letter.Length; i++)
            {
                numPosChar = dolgota.IndexOf(letter[i]);
                if (numPosChar >= 0) break;
            }
            return numPosChar;
        }

        /// <summary>
        /// Same search for a decimal separator, '.' before ','; "13.5E" gives 2, and text with
        /// neither gives -1.
        /// </summary>
        private int PosRazdDrobChasti(string razdelitel)
        {
            int numPosChar = 0;
            string simbol = ".,";
            for (byte i = 0; i < simbol.Length; i++)
            {
                numPosChar = razdelitel.IndexOf(simbol[i]);
                if (numPosChar >= 0) break;
            }
            return numPosChar;
        }

        #endregion Функции
        #region Обработчики событий

        private void cbLNB_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Both universal LNB entries allow only AUTO, so cbK22 is locked and the user
            // frequency is unused.
            if (cbLNB.Items[cbLNB.SelectedIndex].ToString() == "Uni.(9750/10600)" || cbLNB.Items[cbLNB.SelectedIndex].ToString() == "Uni.(9750/10750)")
            {
                cbK22.Items.Clear();
                cbK22.Items.Add("AUTO");
                cbK22.SelectedIndex = 0;
                cbK22.Enabled = false;
                UserFreq.Enabled = false;
            }
            else
            {
                // The cbK22 text is read before Clear because clearing drops the selection. A
                // previous "ON" is found again at index 1, while "AUTO" from a universal LNB
                // matches nothing and falls back to OFF.
                string text_cbK22 = "";
                if (cbK22.SelectedIndex >= 0)
                    text_cbK22 = cbK22.Items[cbK22.SelectedIndex].ToString();
                cbK22.Items.Clear();
                cbK22.Items.Add("OFF");
                cbK22.Items.Add("ON");
                for (int i = 0; i < cbK22.Items.Count; i++)
                {
                    if (cbK22.Items[i].ToString() == text_cbK22)
                    { cbK22.SelectedIndex = i; }
                }
                if (cbK22.SelectedIndex == -1)
                    cbK22.SelectedIndex = 0;
                cbK22.Enabled = true;
                if (cbLNB.Items[cbLNB.SelectedIndex].ToString() == "User")
                    UserFreq.Enabled = true;
                else
                    UserFreq.Enabled = false;
            }
            // Called directly as well, since choosing an LNB is itself an edit even when cbK22
            // does not change.
            Changed(sender, e);
        }

        private void SatChange_Shown(object sender, EventArgs e)
        {
            // Filling the controls before showing fires Changed, so edit mode resets Modified here
            // to start clean. A new entry keeps the star.
            if (prEdit == true)
            { Text = "Sat " + SparkEditLang.Edit + " " + NameForm; Modified = false; }
            else
            { Text = "Sat " + SparkEditLang.New + " " + NameForm + " *"; Modified = true; }
            // Snapshot taken after loading, so it holds the stored user frequency and not an empty
            // box.
            userfreq = UserFreq.Text;

            name.Focus();
        }

        private void Changed(object sender, EventArgs e)
        {
            // The title is rewritten only on the first change, and the starred suffix is added
            // once.
            if (Modified == false)
            {
                if (prEdit == true)
                { Text = "Sat " + SparkEditLang.Edit + " " + NameForm + " *"; }
                else
                { Text = "Sat " + SparkEditLang.New + " " + NameForm + " *"; }
            }
            Modified = true;
        }

        private void longitude_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete || e.KeyCode == Keys.Back)
            {
                // Handles removing the only integer digit in front of the separator, with Delete
                // at position 0 or Backspace at position 1, so a digit always stays before '.' or
                // ','.
                if ((e.KeyCode == Keys.Delete && longitude.SelectionStart == 0 && longitude.Text.Length > 1) ||
                    (e.KeyCode == Keys.Back && longitude.SelectionStart == 1 && longitude.Text.Length > 1))
                {
                    if ((e.KeyCode == Keys.Delete && (longitude.Text[longitude.SelectionStart + 1] == '.' || longitude.Text[longitude.SelectionStart + 1] == ',')) ||
                        (e.KeyCode == Keys.Back && (longitude.Text[longitude.SelectionStart] == '.' || longitude.Text[longitude.SelectionStart] == ',')))
                    {
                        // Delete on "5.3E" first builds "50.3E". Setting Text puts the caret at 0,
                        // so the key then removes the 5 and leaves "0.3E". Backspace instead
                        // replaces the first digit with 0 at once, or only moves the caret when
                        // that digit is already 0, so the key removes nothing.
                        if (e.KeyCode == Keys.Delete)
                            longitude.Text = longitude.Text.Substring(0, 1) + "0" + longitude.Text.Substring(1, longitude.Text.Length - 1);
                        else if (e.KeyCode == Keys.Back)
                            if (longitude.Text[0] != '0')
                                longitude.Text = "0" + longitude.Text.Substring(1, longitude.Text.Length - 1);
                            else
                                longitude.SelectionStart = 0;
                    }
                }
            }
        }

        private void longitude_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only digits, control keys, separators and E/W get through; E and W are then
            // upper-cased before the position checks.
            if ((!char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar) && e.KeyChar != '.' && e.KeyChar != ',' && e.KeyChar != 'E' && e.KeyChar != 'e' && e.KeyChar != 'W' && e.KeyChar != 'w'))
                e.Handled = true;
            if (e.KeyChar == 'E' || e.KeyChar == 'e' || e.KeyChar == 'W' || e.KeyChar == 'w')
                e.KeyChar = e.KeyChar.ToString().ToUpper()[0];

            int PosFlagaDol;
            PosFlagaDol = PosFlagaDolgoty(longitude.Text);
            byte DolLet = 0;
            // DolLet is 1 when a letter is present, so letter-free lengths can be counted below.
            if (PosFlagaDol >= 0) DolLet = 1;

            int PosRazdCel = PosRazdDrobChasti(longitude.Text);

            // A digit is refused after the letter, after the separator when a fractional digit is
            // already there, or in the integer part once it has three digits. With no separator
            // the test reduces to Length - DolLet >= 3: "123" is refused, while "12E" (3 - 1 = 2)
            // accepts a third digit.
            if (char.IsDigit(e.KeyChar))
            {
                if (PosFlagaDol >= 0 && PosFlagaDol < longitude.SelectionStart)
                {
                    e.Handled = true;
                }
                else if (PosRazdCel >= 0 && longitude.SelectionStart > PosRazdCel && longitude.Text.Length - 1 > PosRazdCel && longitude.Text[PosRazdCel + 1] >= '0' && longitude.Text[PosRazdCel + 1] <= '9')
                {
                    e.Handled = true;
                }
                else if ((PosRazdCel >= 3 && PosRazdCel >= longitude.SelectionStart) || (PosRazdCel == -1 && longitude.Text.Length - PosRazdCel - DolLet - 1 >= 3))
                {
                    e.Handled = true;
                }
            }
            else if (e.KeyChar == '.' || e.KeyChar == ',')
            {
                // One separator only, placed after one to three integer digits and never after the
                // letter.
                if (longitude.Text.IndexOf('.') == -1 && longitude.Text.IndexOf(',') == -1)
                {
                    if (longitude.SelectionStart <= 0 || longitude.SelectionStart >= 4)
                        e.Handled = true;
                    else if (PosFlagaDol != -1 && PosFlagaDol < longitude.SelectionStart)
                        e.Handled = true;
                }
                else
                    e.Handled = true;
            }
            else if (e.KeyChar == 'E' || e.KeyChar == 'e' || e.KeyChar == 'W' || e.KeyChar == 'w')
            {
                // The letter is refused in an empty box, when one already exists, directly after
                // the separator, or anywhere but at the end of the text.
                if (longitude.Text == "")
                    e.Handled = true;
                else if (DolLet == 1)
                    e.Handled = true;
                else if (PosRazdCel == longitude.SelectionStart - 1)
                    e.Handled = true;
                else if (longitude.SelectionStart + longitude.SelectionLength < longitude.Text.Length)
                    e.Handled = true;
            }
            // Every refused key beeps, including those refused by the first character check.
            if (e.Handled)
                System.Media.SystemSounds.Beep.Play();
        }

        /// <summary>
        /// Adds name to message when value is blank, writing the FieldsNotFilled header before the
        /// first entry. The longitude row is recognised by its label text in either language.
        /// </summary>
        private void VubranLi(string value, string name)
        {
            if (value.Trim() == "")
            {
                if (message == "")
                    message += SparkEditLang.FieldsNotFilled;
                message = message + "\r" + name;
            }
            else if (name == "Долгота" || name == "Longitude")
            {
                int flagaPos;
                flagaPos = PosFlagaDolgoty(longitude.Text);
                // Fails when there is no letter, nothing before it, or text after it; "123E5"
                // fails because 3 < 4.
                if (flagaPos == -1 || flagaPos == 0 || flagaPos < value.Length - 1)
                {
                    if (message == "")
                        message += SparkEditLang.FieldsNotFilled;
                    message = message + "\r" + name + " ###.#E(W)";
                }
                else if (value[flagaPos - 1] == '.' || value[flagaPos - 1] == ',')
                {
                    // Drops a separator with no fraction, turning "13.E" into "13E".
                    longitude.Text = longitude.Text.Substring(0, flagaPos - 1) + longitude.Text.Substring(flagaPos, longitude.Text.Length - flagaPos);
                }
            }
        }

        private void SatChange_FormClosing(object sender, FormClosingEventArgs e)
        {
            bool flagClose = false;
            // Caption for the dialogs, with a fallback that depends on prEdit when the name is
            // blank.
            string proverka_name = name.Text.Trim();
            if (proverka_name.Length == 0)
                if (prEdit == false)
                    proverka_name = SparkEditLang.New + " " + NameForm;
                else proverka_name = "Noname " + NameForm;
            if (Modified)
            {
                // Closing without OK on a changed form asks first. Cancel keeps the form open, Yes
                // validates as if OK had been pressed, and No closes without validating.
                if (DialogResult != DialogResult.OK)
                {
                    DialogResult resY = MessageBox.Show(SparkEditLang.SaveChangesRequest, proverka_name, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Asterisk);
                    if (resY == DialogResult.Cancel)
                        e.Cancel = true;
                    else if (resY == DialogResult.Yes)
                        flagClose = true;
                }
                else flagClose = true;
            }

            // An unmodified form is never validated and closes as it is.
            if (flagClose == true)
            {
                DialogResult = DialogResult.OK;
                // A disabled UserFreq (universal or non-User LNB) gets back its loaded value
                // instead of any edits made while it was enabled.
                if (!this.UserFreq.Enabled)
                    this.UserFreq.Text = this.userfreq;
                message = "";

                // The key is reported as "Index" because it has no label; the others use their
                // label text, which the longitude check depends on.
                VubranLi(sat_key.Text, "Index");
                VubranLi(name.Text, lName.Text);
                VubranLi(longitude.Text, lLongitude.Text);
                VubranLi(cbLNB.Text, lLNB.Text);
                VubranLi(cbK22.Text, lK22.Text);
                VubranLi(cbV12.Text, lV12.Text);
                VubranLi(cbPower.Text, lPower.Text);
                VubranLi(cbDiseqc1_0.Text, lDiseqc1_0.Text);
                VubranLi(cbDiseqc1_1.Text, lDiseqc1_1.Text);
                VubranLi(cbMotor.Text, lMotor.Text);
                VubranLi(UserFreq.Text, lUserFreq.Text);

                // Errors keep the form open, and resetting DialogResult makes a later non-OK close
                // prompt again.
                if (message != "")
                {
                    e.Cancel = true;
                    DialogResult = DialogResult.Cancel;
                    MessageBox.Show(message + "\r" + SparkEditLang.SaveChanges + " " + SparkEditLang.Impossible + ".", proverka_name, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }

            }
        }
        #endregion Обработчики событий

        #region ->Windows Form Designer generated code
        /// <summary>
        /// Освободить все используемые ресурсы.
        /// </summary>
        /// <param name="disposing">истинно, если управляемый ресурс должен быть удален; иначе ложно.</param>
        protected override void Dispose(bool disposing)
        {
            // Releases the designer's component container, if one was created, before the base
            // form cleans up.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Требуемый метод для поддержки конструктора — не изменяйте 
        /// содержимое этого метода с помощью редактора кода.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources =
                new System.ComponentModel.ComponentResourceManager(typeof(SatChange));
            this.panel1 = new System.Windows.Forms.Panel();
            this.bCancel = new System.Windows.Forms.Button();
            this.bOk = new System.Windows.Forms.Button();
            this.UserFreq = new System.Windows.Forms.TextBox();
            this.cbMotor = new System.Windows.Forms.ComboBox();
            this.cbDiseqc1_1 = new System.Windows.Forms.ComboBox();
            this.cbDiseqc1_0 = new System.Windows.Forms.ComboBox();
            this.cbPower = new System.Windows.Forms.ComboBox();
            this.cbV12 = new System.Windows.Forms.ComboBox();
            this.cbK22 = new System.Windows.Forms.ComboBox();
            this.cbLNB = new System.Windows.Forms.ComboBox();
            this.longitude = new System.Windows.Forms.TextBox();
            this.name = new System.Windows.Forms.TextBox();
            this.sat_key = new System.Windows.Forms.TextBox();
            this.lUserFreq = new System.Windows.Forms.Label();
            this.lMotor = new System.Windows.Forms.Label();
            this.lDiseqc1_1 = new System.Windows.Forms.Label();
            this.lDiseqc1_0 = new System.Windows.Forms.Label();
            this.lPower = new System.Windows.Forms.Label();
            this.lV12 = new System.Windows.Forms.Label();
            this.lK22 = new System.Windows.Forms.Label();
            this.lLNB = new System.Windows.Forms.Label();
            this.lLongitude = new System.Windows.Forms.Label();
            this.lName = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Controls.Add(this.bCancel);
            this.panel1.Controls.Add(this.bOk);
            this.panel1.Controls.Add(this.UserFreq);
            this.panel1.Controls.Add(this.cbMotor);
            this.panel1.Controls.Add(this.cbDiseqc1_1);
            this.panel1.Controls.Add(this.cbDiseqc1_0);
            this.panel1.Controls.Add(this.cbPower);
            this.panel1.Controls.Add(this.cbV12);
            this.panel1.Controls.Add(this.cbK22);
            this.panel1.Controls.Add(this.cbLNB);
            this.panel1.Controls.Add(this.longitude);
            this.panel1.Controls.Add(this.name);
            this.panel1.Controls.Add(this.sat_key);
            this.panel1.Controls.Add(this.lUserFreq);
            this.panel1.Controls.Add(this.lMotor);
            this.panel1.Controls.Add(this.lDiseqc1_1);
            this.panel1.Controls.Add(this.lDiseqc1_0);
            this.panel1.Controls.Add(this.lPower);
            this.panel1.Controls.Add(this.lV12);
            this.panel1.Controls.Add(this.lK22);
            this.panel1.Controls.Add(this.lLNB);
            this.panel1.Controls.Add(this.lLongitude);
            this.panel1.Controls.Add(this.lName);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Name = "panel1";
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
            // UserFreq
            // 
            resources.ApplyResources(this.UserFreq, "UserFreq");
            this.UserFreq.Name = "UserFreq";
            this.UserFreq.TextChanged += new System.EventHandler(this.Changed);
            // 
            // cbMotor
            // 
            resources.ApplyResources(this.cbMotor, "cbMotor");
            this.cbMotor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbMotor.FormattingEnabled = true;
            this.cbMotor.Items.AddRange(new object[] {
            resources.GetString("cbMotor.Items"),
            resources.GetString("cbMotor.Items1"),
            resources.GetString("cbMotor.Items2")});
            this.cbMotor.Name = "cbMotor";
            this.cbMotor.SelectedIndexChanged += new System.EventHandler(this.Changed);
            // 
            // cbDiseqc1_1
            // 
            resources.ApplyResources(this.cbDiseqc1_1, "cbDiseqc1_1");
            this.cbDiseqc1_1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbDiseqc1_1.FormattingEnabled = true;
            this.cbDiseqc1_1.Items.AddRange(new object[] {
            resources.GetString("cbDiseqc1_1.Items"),
            resources.GetString("cbDiseqc1_1.Items1"),
            resources.GetString("cbDiseqc1_1.Items2"),
            resources.GetString("cbDiseqc1_1.Items3"),
            resources.GetString("cbDiseqc1_1.Items4"),
            resources.GetString("cbDiseqc1_1.Items5"),
            resources.GetString("cbDiseqc1_1.Items6"),
            resources.GetString("cbDiseqc1_1.Items7"),
            resources.GetString("cbDiseqc1_1.Items8"),
            resources.GetString("cbDiseqc1_1.Items9"),
            resources.GetString("cbDiseqc1_1.Items10"),
            resources.GetString("cbDiseqc1_1.Items11"),
            resources.GetString("cbDiseqc1_1.Items12"),
            resources.GetString("cbDiseqc1_1.Items13"),
            resources.GetString("cbDiseqc1_1.Items14"),
            resources.GetString("cbDiseqc1_1.Items15"),
            resources.GetString("cbDiseqc1_1.Items16")});
            this.cbDiseqc1_1.Name = "cbDiseqc1_1";
            this.cbDiseqc1_1.SelectedIndexChanged += new System.EventHandler(this.Changed);
            // 
            // cbDiseqc1_0
            // 
            resources.ApplyResources(this.cbDiseqc1_0, "cbDiseqc1_0");
            this.cbDiseqc1_0.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbDiseqc1_0.FormattingEnabled = true;
            this.cbDiseqc1_0.Items.AddRange(new object[] {
            resources.GetString("cbDiseqc1_0.Items"),
            resources.GetString("cbDiseqc1_0.Items1"),
            resources.GetString("cbDiseqc1_0.Items2"),
            resources.GetString("cbDiseqc1_0.Items3"),
            resources.GetString("cbDiseqc1_0.Items4")});
            this.cbDiseqc1_0.Name = "cbDiseqc1_0";
            this.cbDiseqc1_0.SelectedIndexChanged += new System.EventHandler(this.Changed);
            // 
            // cbPower
            // 
            resources.ApplyResources(this.cbPower, "cbPower");
            this.cbPower.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPower.FormattingEnabled = true;
            this.cbPower.Items.AddRange(new object[] {
            resources.GetString("cbPower.Items"),
            resources.GetString("cbPower.Items1"),
            resources.GetString("cbPower.Items2"),
            resources.GetString("cbPower.Items3"),
            resources.GetString("cbPower.Items4"),
            resources.GetString("cbPower.Items5"),
            resources.GetString("cbPower.Items6")});
            this.cbPower.Name = "cbPower";
            this.cbPower.SelectedIndexChanged += new System.EventHandler(this.Changed);
            // 
            // cbV12
            // 
            resources.ApplyResources(this.cbV12, "cbV12");
            this.cbV12.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbV12.FormattingEnabled = true;
            this.cbV12.Items.AddRange(new object[] {
            resources.GetString("cbV12.Items"),
            resources.GetString("cbV12.Items1")});
            this.cbV12.Name = "cbV12";
            this.cbV12.SelectedIndexChanged += new System.EventHandler(this.Changed);
            // 
            // cbK22
            // 
            resources.ApplyResources(this.cbK22, "cbK22");
            this.cbK22.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbK22.FormattingEnabled = true;
            this.cbK22.Items.AddRange(new object[] {
            resources.GetString("cbK22.Items"),
            resources.GetString("cbK22.Items1"),
            resources.GetString("cbK22.Items2")});
            this.cbK22.Name = "cbK22";
            this.cbK22.SelectedIndexChanged += new System.EventHandler(this.Changed);
            // 
            // cbLNB
            // 
            resources.ApplyResources(this.cbLNB, "cbLNB");
            this.cbLNB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbLNB.FormattingEnabled = true;
            this.cbLNB.Items.AddRange(new object[] {
            resources.GetString("cbLNB.Items"),
            resources.GetString("cbLNB.Items1"),
            resources.GetString("cbLNB.Items2"),
            resources.GetString("cbLNB.Items3"),
            resources.GetString("cbLNB.Items4"),
            resources.GetString("cbLNB.Items5"),
            resources.GetString("cbLNB.Items6"),
            resources.GetString("cbLNB.Items7"),
            resources.GetString("cbLNB.Items8"),
            resources.GetString("cbLNB.Items9"),
            resources.GetString("cbLNB.Items10"),
            resources.GetString("cbLNB.Items11"),
            resources.GetString("cbLNB.Items12"),
            resources.GetString("cbLNB.Items13"),
            resources.GetString("cbLNB.Items14")});
            this.cbLNB.Name = "cbLNB";
            this.cbLNB.SelectedIndexChanged += new System.EventHandler(this.cbLNB_SelectedIndexChanged);
            // 
            // longitude
            // 
            resources.ApplyResources(this.longitude, "longitude");
            this.longitude.Name = "longitude";
            this.longitude.TextChanged += new System.EventHandler(this.Changed);
            this.longitude.KeyDown += new System.Windows.Forms.KeyEventHandler(this.longitude_KeyDown);
            this.longitude.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.longitude_KeyPress);
            // 
            // name
            // 
            resources.ApplyResources(this.name, "name");
            this.name.Name = "name";
            this.name.TextChanged += new System.EventHandler(this.Changed);
            // 
            // sat_key
            // 
            resources.ApplyResources(this.sat_key, "sat_key");
            this.sat_key.Name = "sat_key";
            this.sat_key.ReadOnly = true;
            this.sat_key.TextChanged += new System.EventHandler(this.Changed);
            // 
            // lUserFreq
            // 
            resources.ApplyResources(this.lUserFreq, "lUserFreq");
            this.lUserFreq.Name = "lUserFreq";
            // 
            // lMotor
            // 
            resources.ApplyResources(this.lMotor, "lMotor");
            this.lMotor.Name = "lMotor";
            // 
            // lDiseqc1_1
            // 
            resources.ApplyResources(this.lDiseqc1_1, "lDiseqc1_1");
            this.lDiseqc1_1.Name = "lDiseqc1_1";
            // 
            // lDiseqc1_0
            // 
            resources.ApplyResources(this.lDiseqc1_0, "lDiseqc1_0");
            this.lDiseqc1_0.Name = "lDiseqc1_0";
            // 
            // lPower
            // 
            resources.ApplyResources(this.lPower, "lPower");
            this.lPower.Name = "lPower";
            // 
            // lV12
            // 
            resources.ApplyResources(this.lV12, "lV12");
            this.lV12.Name = "lV12";
            // 
            // lK22
            // 
            resources.ApplyResources(this.lK22, "lK22");
            this.lK22.Name = "lK22";
            // 
            // lLNB
            // 
            resources.ApplyResources(this.lLNB, "lLNB");
            this.lLNB.Name = "lLNB";
            // 
            // lLongitude
            // 
            resources.ApplyResources(this.lLongitude, "lLongitude");
            this.lLongitude.Name = "lLongitude";
            // 
            // lName
            // 
            resources.ApplyResources(this.lName, "lName");
            this.lName.Name = "lName";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // SatChange
            // 
            this.AcceptButton = this.bOk;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.bCancel;
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SatChange";
            this.ShowInTaskbar = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SatChange_FormClosing);
            this.Shown += new System.EventHandler(this.SatChange_Shown);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
