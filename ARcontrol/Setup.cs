using System;
using System.Windows.Forms;

namespace ARcontrol
{
    public partial class Setup : Form
    {
        /// <summary>
        /// Serial port name, picked from the list or typed, e.g. "COM1".
        /// </summary>
        public string comPort
        {
            get { return cbComPort.Text; }
            set { cbComPort.Text = value; }
        }

        /// <summary>
        /// Baud rate of the serial port; OK accepts only a number here.
        /// </summary>
        public int comBaud
        {
            get { return int.Parse(cbBaud.Text); }
            set { cbBaud.Text = value.ToString(); }
        }

        public Setup()
        {
            InitializeComponent();

            for (int i = 1; i < 65; i++)                // Ports 1 to 64
                cbComPort.Items.Add("COM" + i.ToString());
            int baud = 300;
            for (int i = 0; i < 8; i++)                 // Bauds 300 to 38400
            {
                cbBaud.Items.Add(baud.ToString());
                baud *= 2;
            }
        }

        /// <summary>
        /// The TCP port and the baud rate must be numbers, since MainForm parses both; anything
        /// else shows the message and keeps the dialog open.
        /// </summary>
        private void butOK_Click(object sender, EventArgs e)
        {
            try
            {
                int.Parse(txtPort.Text);
                int.Parse(cbBaud.Text);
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
