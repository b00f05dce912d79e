/*
 * Dialog for entering or editing a transponder's key, frequency, polarization, symbol rate, FEC
 * and modulation. The caller must set prEdit before the form is shown, because Shown reads it to
 * pick the title and the starting Modified state. Each field change marks the form modified. On
 * closing, the form either asks whether to save or, after OK, checks that all six fields are
 * non-empty, staying open and listing the blank ones if not.
 */
using System;
using System.Windows.Forms;

namespace SparkEdit
{
    public partial class TpChange : Form
    {
        string message; 
        private string NameForm = SparkEditLang.TpShort;
        /// <summary>
        /// Set to true by Shown for a new record, so closing an untouched new form still goes
        /// through the save prompt or validation.
        /// </summary>
        internal bool Modified = false;
        internal bool prEdit = false;

        public TpChange()
        {
            InitializeComponent();
        }

        private void TpChange_Shown(object sender, EventArgs e)
        {
            if (prEdit)
            {
                this.Text = "Sat " + SparkEditLang.Edit + " " + NameForm;
                Modified = false;
            }
            else
            {
                this.Text = "Sat " + SparkEditLang.New + " " + NameForm + " *";
                Modified = true;
            }
            frequency.Focus();
        }

        private void frequency_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only digits and Backspace are let through; both numeric text boxes share this
            // handler.
            if(!Char.IsDigit(e.KeyChar) && e.KeyChar != (char)Keys.Back) e.Handled = true;
        }

        private void Changed(object sender, EventArgs e)
        {
            // The asterisk is added to the title only on the first change; later changes just keep
            // Modified true.
            if (!Modified)
            {
                if (prEdit) this.Text = "Sat " + SparkEditLang.Edit + " " + NameForm + " *";
                else this.Text = "Sat " + SparkEditLang.New + " " + NameForm + " *";
            }
            Modified = true;
        }

        /// <summary>
        /// Adds the header text once, when message is still empty, then each blank field's label on
        /// its own line. For example, blank frequency and FEC give the header, the frequency label
        /// and the FEC label.
        /// </summary>
        private void VubranLi(string value, string name)
        {
            if (value.Trim() == "")
            {
                if (message == "") message += SparkEditLang.FieldsNotFilled;
                message = message + "\r" + name;
            }
        }

        private void TpChange_FormClosing(object sender, FormClosingEventArgs e)
        {
            bool save = false;
            // An unmodified form closes without a prompt or validation.
            if (Modified)
            {
                if (DialogResult != DialogResult.OK)
                {
                    DialogResult answer = MessageBox.Show(SparkEditLang.SaveChangesRequest, "Sat " + NameForm, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Asterisk);
                    // Cancel keeps the form open; No closes without saving.
                    if (answer == DialogResult.Cancel) e.Cancel = true;
                    else if (answer == DialogResult.Yes) save = true;
                }
                else save = true;
            }
            if (save) //Сохранение
            {
                // Setting OK here makes a Yes answer reach the caller the same way as an OK click.
                DialogResult = DialogResult.OK;
                message = ""; //Сообщение
                VubranLi(tp_key.Text, "Index");
                VubranLi(frequency.Text, lFrequency.Text);
                VubranLi(cbPolarization.Text, lPolarization.Text);
                VubranLi(symbol_rate.Text, lSymbol_rate.Text);
                VubranLi(cbFEC.Text, lFEC.Text);
                VubranLi(cbModulation_mode.Text, lModulation_mode.Text);
                if (message != "")
                {
                    e.Cancel = true; // необходимо отменить закрытие формы для возврата к окну
                    DialogResult = DialogResult.Cancel; // не забыть, чтобы вызывающая форма знала, что ничего сохранять не нужно!
                    MessageBox.Show(message + "\r" + SparkEditLang.SaveChanges + " " + SparkEditLang.Impossible + ".", "Sat " + NameForm, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }
    }
}
