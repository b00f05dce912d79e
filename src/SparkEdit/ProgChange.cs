/*
 * A dialog for editing or creating one satellite service: name, service id, video/audio/PCR PIDs,
 * two flags and an optional picon image. The caller sets prEdit, piconname and BlockPicon before
 * showing it; on Shown these pick the title, the starting Modified state and whether the picon box
 * appears. Every edit event goes through Changed, which marks the form dirty. On closing, a dirty
 * form is saved if OK was pressed or the user answers Yes; saving checks that the five text fields
 * are filled and only then writes the chosen picon through MF.EditPicon.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace SparkEdit
{
    public partial class ProgChange : Form
    {
        /// <summary>
        /// Collects the validation message during a save; reset to empty before each check.
        /// </summary>
        string message;
        private string NameForm = SparkEditLang.Service;
        internal string piconname = "";   // имя файла иконки в DirPathPic
        internal bool Modified = false;
        /// <summary>
        /// True for editing an existing service, false for a new one; read in Shown, so it must be
        /// set before the form is shown.
        /// </summary>
        internal bool prEdit = false;
        internal bool BlockPicon = false; // без иконки (не спутниковый сервис)
        string piconfile = null;           // выбранный пользователем файл иконки

        public ProgChange()
        {
            InitializeComponent();
        }

        private void ProgChange_Shown(object sender, EventArgs e)
        {
            if (prEdit)
            {
                this.Text = "Sat " + SparkEditLang.Edit + " " + NameForm;
                // A new service starts as modified, so closing it always leads to the save path or
                // the save prompt.
                Modified = false;
            }
            else
            {
                this.Text = "Sat " + SparkEditLang.New + " " + NameForm + " *";
                Modified = true;
            }
            gbPicon.Visible = !BlockPicon;
            // The picon preview is the existing file DirPathPic + piconname, e.g. DirPathPic +
            // "x.jpg", if it exists.
            if (!BlockPicon && File.Exists(MF.DirPathPic + piconname)) pbPicon.Image = LoadPicon(MF.DirPathPic + piconname);
            name.Focus();
        }

        //картинка без блокировки файла (его могут перезаписать)
        private static Image LoadPicon(string filename)
        {
            // Reading the bytes into memory leaves the file unlocked; any failure to read or
            // decode yields null.
            try { return Image.FromStream(new MemoryStream(File.ReadAllBytes(filename))); }
            catch { return null; }
        }

        private void bPicon_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                dialog.Title = SparkEditLang.SelectFileIcon;
                dialog.InitialDirectory = MF.DirPathPicOFD;
                dialog.Filter = "JPEG (*.jpg; *.jpeg)|*.jpg;*.jpeg";
                if (dialog.ShowDialog() != DialogResult.OK) return;
                string ext = Path.GetExtension(dialog.FileName).ToLower();
                Image img = null;
                // Other extensions leave img null, so they get the same error as an unreadable
                // JPEG.
                if (ext == ".jpg" || ext == ".jpeg") img = LoadPicon(dialog.FileName);
                if (img == null)
                {
                    MessageBox.Show(SparkEditLang.ErrorJPEGRequest, SparkEditLang.NameProg, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                MF.DirPathPicOFD = Path.GetDirectoryName(dialog.FileName);
                piconfile = dialog.FileName;
                // The previous preview image is disposed before being replaced.
                if (pbPicon.Image != null) pbPicon.Image.Dispose();
                pbPicon.Image = img;
                Changed(sender, e);
            }
        }

        /// <summary>
        /// Shared by all four numeric fields: only digits and Backspace are let through.
        /// </summary>
        private void service_id_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!Char.IsDigit(e.KeyChar) && e.KeyChar != (char)Keys.Back) e.Handled = true;
        }

        private void Changed(object sender, EventArgs e)
        {
            // The " *" mark is added to the title just once, on the first change.
            if (!Modified)
            {
                if (prEdit) this.Text = "Sat " + SparkEditLang.Edit + " " + NameForm + " *";
                else this.Text = "Sat " + SparkEditLang.New + " " + NameForm + " *";
            }
            Modified = true;
        }

        private void VubranLi(string value, string name)
        {
            if (value.Trim() == "")
            {
                // The heading is added only for the first blank field; e.g. blank name and PCR
                // give heading, "\r" name label, "\r" PCR label.
                if (message == "") message += SparkEditLang.FieldsNotFilled;
                message = message + "\r" + name;
            }
        }

        private void ProgChange_FormClosing(object sender, FormClosingEventArgs e)
        {
            bool save = false;
            if (Modified)
            {
                // Closing without OK (Cancel button, Escape, close box) asks: Cancel keeps the
                // form open, No closes without saving.
                if (DialogResult != DialogResult.OK)
                {
                    DialogResult answer = MessageBox.Show(SparkEditLang.SaveChangesRequest, "Sat " + NameForm, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Asterisk);
                    if (answer == DialogResult.Cancel) e.Cancel = true;
                    else if (answer == DialogResult.Yes) save = true;
                }
                else save = true;
            }
            if (save) //Сохранение
            {
                DialogResult = DialogResult.OK;
                message = ""; //Сообщение
                VubranLi(name.Text, lName.Text);
                VubranLi(service_id.Text, lService_id.Text);
                VubranLi(video_pid.Text, lVideo_pid.Text);
                VubranLi(audio_pid.Text, lAudio_pid.Text);
                VubranLi(pcr_pid.Text, lPcr_pid.Text);
                if (message != "")
                {
                    e.Cancel = true; // необходимо отменить закрытие формы для возврата к окну
                    DialogResult = DialogResult.Cancel; // не забыть, чтобы вызывающая форма знала, что ничего сохранять не нужно!
                    MessageBox.Show(message + "\r" + SparkEditLang.SaveChanges + " " + SparkEditLang.Impossible + ".", "Sat " + NameForm, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else if (piconfile != null) //новая иконка: уменьшаем до размера приёмника и пишем jpg
                {
                    // The preview is released before MF.EditPicon writes the resized picture to
                    // DirPathPic + piconname.
                    Image img = pbPicon.Image;
                    pbPicon.Image = null;
                    if (img != null) img.Dispose();
                    MF.EditPicon(piconfile, MF.DirPathPic + piconname);
                }
            }
        }
    }
}
