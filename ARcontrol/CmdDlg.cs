using System;
using System.Windows.Forms;

namespace ARcontrol
{
    public partial class CmdDlg : Form
    {
        /// <summary>
        /// The typed bearing in degrees, valid once the dialog returns DialogResult.OK.
        /// </summary>
        public double command;

        public CmdDlg()
        {
            InitializeComponent();
        }

        private void butOK_Click(object sender, EventArgs e)
        {
            try
            {
                command = double.Parse(txtValue.Text);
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
