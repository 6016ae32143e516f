namespace ARcontrol
{
    partial class EEditBaudDlg
    {
        private System.Windows.Forms.ComboBox cbSpeed;
        private System.Windows.Forms.Button butOK;
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.cbSpeed = new System.Windows.Forms.ComboBox();
            this.butOK = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // cbSpeed
            // 
            this.cbSpeed.FormattingEnabled = true;
            this.cbSpeed.Location = new System.Drawing.Point(12, 12);
            this.cbSpeed.Name = "cbSpeed";
            this.cbSpeed.Size = new System.Drawing.Size(121, 24);
            this.cbSpeed.TabIndex = 0;
            // 
            // butOK
            // 
            this.butOK.Location = new System.Drawing.Point(36, 57);
            this.butOK.Name = "butOK";
            this.butOK.Size = new System.Drawing.Size(75, 31);
            this.butOK.TabIndex = 2;
            this.butOK.Text = "OK";
            this.butOK.UseVisualStyleBackColor = true;
            this.butOK.Click += new System.EventHandler(this.button1_Click);
            // 
            // EEditBaudDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(145, 103);
            this.Controls.Add(this.butOK);
            this.Controls.Add(this.cbSpeed);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "EEditBaudDlg";
            this.Text = "EEditBaudDlg";
            this.ResumeLayout(false);
        }
    }
}
