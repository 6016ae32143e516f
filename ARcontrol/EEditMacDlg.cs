using System;
using System.Windows.Forms;

namespace ARcontrol
{
    public partial class EEditMacDlg : Form
    {
        MacListViewItem item;

        public EEditMacDlg(MacListViewItem it)
        {
            item = it;
            InitializeComponent();
            this.Text = item.Text;
            txtValue.Text = item.SubItems[1].Text;
        }

        /// <summary>
        /// Takes six pairs of hex digits separated by dashes, as the row shows them; the item
        /// keeps its value until all six are read.
        /// </summary>
        private void butOK_Click(object sender, EventArgs e)
        {
            string[] parts = txtValue.Text.Split('-');
            byte[] mac = new byte[6];
            for (int i = 0; i < parts.Length; i++)
            {
                int n = parts[i].Length == 2 ? EepromDlg.Hex2Int(parts[i]) : -1;
                if (parts.Length != 6 || n < 0)
                {
                    MessageBox.Show("Wrong entry");
                    return;
                }
                mac[i] = (byte)n;
            }
            item.value = mac;
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
