using System;
using System.Windows.Forms;

namespace SparkEdit
{
    public partial class FavChange : Form
    {
        public FavChange()
        {
            InitializeComponent();
            this.Text = SparkEditLang.EditFAVs;
        }

        //clbFAV.Tag - bool[]: true у групп, где были не все выбранные сервисы (Indeterminate).
        //Такие группы по щелчку идут по кругу Indeterminate -> Checked -> Unchecked -> Indeterminate,
        //остальные только Checked/Unchecked.
        private void clbFAV_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            bool[] mixed = clbFAV.Tag as bool[];
            if (mixed == null || e.Index >= mixed.Length || !mixed[e.Index]) return;
            if (e.CurrentValue == CheckState.Indeterminate) e.NewValue = CheckState.Checked;
            else if (e.CurrentValue == CheckState.Checked) e.NewValue = CheckState.Unchecked;
            else e.NewValue = CheckState.Indeterminate;
        }
    }
}
