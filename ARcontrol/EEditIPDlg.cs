using System;
using System.Windows.Forms;

namespace ARcontrol
{
    public partial class EEditIPDlg : Form
    {
        IPListViewItem item;

        public EEditIPDlg(IPListViewItem it)
        {
            item = it;
            InitializeComponent();
            this.Text = item.Text;
            txtValue.Text = item.SubItems[1].Text;
        }

        /// <summary>
        /// Takes four numbers 0..255 separated by dots; the item keeps its value until all four
        /// are read.
        /// </summary>
        private void butOK_Click(object sender, EventArgs e)
        {
            try
            {
                string[] parts = txtValue.Text.Split('.');
                if (parts.Length != 4) throw new Exception();
                byte[] ip = new byte[4];
                for (int i = 0; i < 4; i++)
                    ip[i] = byte.Parse(parts[i]);
                item.value = ip;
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
