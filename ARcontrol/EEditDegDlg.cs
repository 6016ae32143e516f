/*
 * Edits one DegListViewItem value, which is stored in tenths of a degree. The box is prefilled
 * with value/10. OK accepts only a number from min to max. A parse failure or an out-of-range
 * entry lands in the catch, shows a message and leaves the item unchanged.
 */
using System;
using System.Windows.Forms;

namespace ARcontrol
{
    public partial class EEditDegDlg : Form
    {
        DegListViewItem item;

        public EEditDegDlg(DegListViewItem it)
        {
            item = it;

            InitializeComponent();

            lbMin.Text = "Minimum: " + item.min;
            lbMax.Text = "Maximum: " + item.max;
            this.Text = item.Text;
            txtValue.Text = (item.value / 10.0).ToString();
        }

        private void butOK_Click(object sender, EventArgs e)
        {
            try
            {
                double v = double.Parse(txtValue.Text);
                if (v < item.min || v > item.max)
                    throw new Exception();
                // The cast truncates, so 12.37 becomes 123 tenths.
                int n = (int)(v*10.0);
                item.value = n;
                DialogResult = DialogResult.OK;
                Close();
            }
            catch
            {
                MessageBox.Show("Wrong entry");
            }
        }
    }
}
