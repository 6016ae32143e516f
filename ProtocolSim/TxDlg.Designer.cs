using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace ProtocolSim
{
    partial class TxDlg
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TextBox textTlg;
        private System.Windows.Forms.Button butSend;
        private System.Windows.Forms.Button butSendCRLF;
        private System.Windows.Forms.Button butSendCR;
        private System.Windows.Forms.Button butSendLF;
        private System.Windows.Forms.Button butSendLFCR;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TxDlg));
            this.textTlg = new System.Windows.Forms.TextBox();
            this.butSend = new System.Windows.Forms.Button();
            this.butSendCRLF = new System.Windows.Forms.Button();
            this.butSendCR = new System.Windows.Forms.Button();
            this.butSendLF = new System.Windows.Forms.Button();
            this.butSendLFCR = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // textTlg
            // 
            this.textTlg.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textTlg.Location = new System.Drawing.Point(12, 12);
            this.textTlg.Multiline = true;
            this.textTlg.Name = "textTlg";
            this.textTlg.Size = new System.Drawing.Size(348, 64);
            this.textTlg.TabIndex = 0;
            // 
            // butSend
            // 
            this.butSend.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.butSend.Location = new System.Drawing.Point(12, 85);
            this.butSend.Name = "butSend";
            this.butSend.Size = new System.Drawing.Size(54, 23);
            this.butSend.TabIndex = 1;
            this.butSend.Text = "Send";
            this.butSend.UseVisualStyleBackColor = true;
            this.butSend.Click += new System.EventHandler(this.butSend_Click);
            // 
            // butSendCRLF
            // 
            this.butSendCRLF.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.butSendCRLF.Location = new System.Drawing.Point(285, 85);
            this.butSendCRLF.Name = "butSendCRLF";
            this.butSendCRLF.Size = new System.Drawing.Size(75, 23);
            this.butSendCRLF.TabIndex = 2;
            this.butSendCRLF.Text = "Send CRLF";
            this.butSendCRLF.UseVisualStyleBackColor = true;
            this.butSendCRLF.Click += new System.EventHandler(this.butSendCRLF_Click);
            // 
            // butSendCR
            // 
            this.butSendCR.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.butSendCR.Location = new System.Drawing.Point(72, 85);
            this.butSendCR.Name = "butSendCR";
            this.butSendCR.Size = new System.Drawing.Size(61, 23);
            this.butSendCR.TabIndex = 3;
            this.butSendCR.Text = "Send CR";
            this.butSendCR.UseVisualStyleBackColor = true;
            this.butSendCR.Click += new System.EventHandler(this.butSendCR_Click);
            // 
            // butSendLF
            // 
            this.butSendLF.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.butSendLF.Location = new System.Drawing.Point(139, 85);
            this.butSendLF.Name = "butSendLF";
            this.butSendLF.Size = new System.Drawing.Size(61, 23);
            this.butSendLF.TabIndex = 4;
            this.butSendLF.Text = "Send LF";
            this.butSendLF.UseVisualStyleBackColor = true;
            this.butSendLF.Click += new System.EventHandler(this.butSendLF_Click);
            // 
            // butSendLFCR
            // 
            this.butSendLFCR.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.butSendLFCR.Location = new System.Drawing.Point(206, 85);
            this.butSendLFCR.Name = "butSendLFCR";
            this.butSendLFCR.Size = new System.Drawing.Size(72, 23);
            this.butSendLFCR.TabIndex = 5;
            this.butSendLFCR.Text = "Send LFCR";
            this.butSendLFCR.UseVisualStyleBackColor = true;
            this.butSendLFCR.Click += new System.EventHandler(this.butSendLFCR_Click);
            // 
            // TxDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(372, 120);
            this.Controls.Add(this.butSendLFCR);
            this.Controls.Add(this.butSendLF);
            this.Controls.Add(this.butSendCR);
            this.Controls.Add(this.butSendCRLF);
            this.Controls.Add(this.butSend);
            this.Controls.Add(this.textTlg);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "TxDlg";
            this.Text = "Tx Data";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
