/*
 * Shows an IntListViewItem's limits and current value in a modal dialog, and on OK writes the new
 * value back to the item only if it parses as an int within min..max.
 */
using System;
using System.Windows.Forms;

namespace ARcontrol
{
    public partial class EEditIntDlg : Form
    {
        public EEditIntDlg(IntListViewItem it)
        {
            item = it;
            InitializeComponent();

            lbMin.Text = "Minimum: " + item.min;
            lbMax.Text = "Maximum: " + item.max;
            Text = item.Text;
            txtValue.Text = item.value.ToString();
        }

        private void butOK_Click(object sender, EventArgs e)
        {
            try
            {
                int val = int.Parse(txtValue.Text);
                // A value outside the range goes to the same catch as a parse error: with min 0
                // and max 100, entering 101 shows the message and leaves the item unchanged.
                if (val < item.min || val > item.max) throw new Exception();
                item.value = val;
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
