/*
 * A dialog for one terrestrial transponder record: a read-only key plus frequency, band and
 * channel number, which the caller fills and reads through the internal text boxes. When it is
 * shown, prEdit picks the title and the starting Modified flag. On closing, a modified form either
 * saves at once after OK or asks first, and any save needs all four fields non-blank, or the form
 * stays open.
 */
using System;
using System.Windows.Forms;

namespace SparkEdit
{
    public partial class TerTpChange : Form
    {
        string message;
        private string NameForm = SparkEditLang.TpShort;
        internal bool Modified = false;
        internal bool prEdit = false;

        public TerTpChange()
        {
            InitializeComponent();
        }

        private void TerTpChange_Shown(object sender, EventArgs e)
        {
            if (prEdit)
            {
                this.Text = "Ter " + SparkEditLang.Edit + " " + NameForm;
                // Text put into the fields before showing raises Changed, so an edit starts
                // unmodified only because the flag is reset here, after it.
                Modified = false;
            }
            else
            {
                this.Text = "Ter " + SparkEditLang.New + " " + NameForm + " *";
                // A new record counts as changed from the start, so closing it without OK still
                // asks whether to save.
                Modified = true;
            }
            frequency.Focus();
        }

        private void frequency_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Shared by frequency, band and channel number: only digits and Backspace reach the
            // box.
            if (!Char.IsDigit(e.KeyChar) && e.KeyChar != (char)Keys.Back) e.Handled = true;
        }

        private void Changed(object sender, EventArgs e)
        {
            // Only the first change rewrites the title, so the asterisk is added once.
            if (!Modified)
            {
                if (prEdit) this.Text = "Ter " + SparkEditLang.Edit + " " + NameForm + " *";
                else this.Text = "Ter " + SparkEditLang.New + " " + NameForm + " *";
            }
            Modified = true;
        }

        private void VubranLi(string value, string name)
        {
            if (value.Trim() == "")
            {
                // The header goes in once, before the first blank field's name. With frequency and
                // band blank, the message is header, "\r", frequency label, "\r", band label.
                if (message == "") message += SparkEditLang.FieldsNotFilled;
                message = message + "\r" + name;
            }
        }

        private void TerTpChange_FormClosing(object sender, FormClosingEventArgs e)
        {
            bool save = false;
            if (Modified)
            {
                if (DialogResult != DialogResult.OK)
                {
                    DialogResult answer = MessageBox.Show(SparkEditLang.SaveChangesRequest, "Ter " + NameForm, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Asterisk);
                    if (answer == DialogResult.Cancel) e.Cancel = true;
                    else if (answer == DialogResult.Yes) save = true;
                }
                else save = true;
            }
            if (save) //Сохранение
            {
                // A Yes answer is thus reported to the caller as OK, the same as the OK button.
                DialogResult = DialogResult.OK;
                message = ""; //Сообщение
                VubranLi(tp_key.Text, "Index");
                VubranLi(frequency.Text, lFrequency.Text);
                VubranLi(band.Text, lBand.Text);
                VubranLi(channel_no.Text, lChannel_no.Text);
                if (message != "")
                {
                    e.Cancel = true; // отменить закрытие формы для возврата к окну
                    DialogResult = DialogResult.Cancel; // вызывающая форма не должна ничего сохранять
                    MessageBox.Show(message + "\r" + SparkEditLang.SaveChanges + " " + SparkEditLang.Impossible + ".", "Ter " + NameForm, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }
    }
}
