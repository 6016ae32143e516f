/*
 * Sends the text in the box through the owning ProtSim's SendData, either as typed or with a CR,
 * LF, CRLF or LFCR ending added. Each button first stores the exact string it sends in text.
 */
using System;
using System.Windows.Forms;

namespace ProtocolSim
{
    public partial class TxDlg : Form
    {
        public string text;
        /// <summary>
        /// Target of every send, set only by the constructor.
        /// </summary>
        private ProtSim parent;

        public TxDlg(ProtSim par)
        {
            parent = par;
            InitializeComponent();
            textTlg.Text = text;
        }

        private void butSend_Click(object sender, EventArgs e)
        {
            text = textTlg.Text;
            parent.SendData(text);
        }

        private void butSendCRLF_Click(object sender, EventArgs e)
        {
            text = textTlg.Text + "\r\n";
            parent.SendData(text);
        }

        private void butSendLF_Click(object sender, EventArgs e)
        {
            text = textTlg.Text + "\n";
            parent.SendData(text);
        }

        private void butSendCR_Click(object sender, EventArgs e)
        {
            text = textTlg.Text + "\r";
            parent.SendData(text);
        }

        private void butSendLFCR_Click(object sender, EventArgs e)
        {
            // LF comes before CR here, the reverse of the CRLF button.
            text = textTlg.Text + "\n\r";
            parent.SendData(text);
        }
    }
}
