/*
 * Lets the user pick a baud rate for one BaudListViewItem from a drop-down filled from its speeds
 * table. OK stores the chosen index in the item's value and closes with an OK result, while the
 * row text and data bytes change only when the item's WriteValue runs.
 */
using System;
using System.Windows.Forms;

namespace ARcontrol
{
    public partial class EEditBaudDlg : Form
    {
        BaudListViewItem item;
        public EEditBaudDlg(BaudListViewItem it)
        {
            item = it;
            InitializeComponent();
            this.Text = item.Text;
            foreach (string s in BaudListViewItem.speeds)
                cbSpeed.Items.Add(s);
            cbSpeed.SelectedIndex = item.value;
        }
        /// <summary>
        /// The speed is set in this dialog
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button1_Click(object sender, EventArgs e)
        {
            // SelectedIndex is -1 when nothing is chosen, and the range check rejects that.
            int i = cbSpeed.SelectedIndex;
            if (i >= 0 && i < BaudListViewItem.speeds.GetLength(0))
            {
                item.value = (byte)i;
                DialogResult = DialogResult.OK;
                Close();
            }
            else
            {
                MessageBox.Show("Wrong entry");
                cbSpeed.SelectedIndex = item.value;
            }
        }
    }
}
