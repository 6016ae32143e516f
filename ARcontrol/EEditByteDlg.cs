using System;
using System.Windows.Forms;

namespace ARcontrol
{
    public partial class EEditByteDlg : Form
    {
        ByteListViewItem item;

        public EEditByteDlg(ByteListViewItem it)
        {
            item = it;
            InitializeComponent();
            this.Text = item.Text;
            txtValue.Text = item.SubItems[1].Text;
        }

        /// <summary>
        /// Takes one byte in hex, with or without the "0x" the row shows.
        /// </summary>
        private void butOK_Click(object sender, EventArgs e)
        {
            int n = EepromDlg.Hex2Int(txtValue.Text);
            if (n < 0 || n > 255)
            {
                MessageBox.Show("Wrong entry");
                return;
            }
            item.value = (byte)n;
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
