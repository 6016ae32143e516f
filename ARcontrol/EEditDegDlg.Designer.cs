namespace ARcontrol
{
    partial class EEditDegDlg
    {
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
            this.butOK = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.txtValue = new System.Windows.Forms.TextBox();
            this.lbMax = new System.Windows.Forms.Label();
            this.lbMin = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // butOK
            // 
            this.butOK.Location = new System.Drawing.Point(58, 101);
            this.butOK.Name = "butOK";
            this.butOK.Size = new System.Drawing.Size(75, 32);
            this.butOK.TabIndex = 1;
            this.butOK.Text = "OK";
            this.butOK.UseVisualStyleBackColor = true;
            this.butOK.Click += new System.EventHandler(this.butOK_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 72);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(75, 17);
            this.label1.TabIndex = 8;
            this.label1.Text = "New Value";
            // 
            // txtValue
            // 
            this.txtValue.Location = new System.Drawing.Point(93, 69);
            this.txtValue.Name = "txtValue";
            this.txtValue.Size = new System.Drawing.Size(77, 22);
            this.txtValue.TabIndex = 7;
            // 
            // lbMax
            // 
            this.lbMax.AutoSize = true;
            this.lbMax.Location = new System.Drawing.Point(12, 39);
            this.lbMax.Name = "lbMax";
            this.lbMax.Size = new System.Drawing.Size(66, 17);
            this.lbMax.TabIndex = 6;
            this.lbMax.Text = "Maximum";
            // 
            // lbMin
            // 
            this.lbMin.AutoSize = true;
            this.lbMin.Location = new System.Drawing.Point(12, 11);
            this.lbMin.Name = "lbMin";
            this.lbMin.Size = new System.Drawing.Size(63, 17);
            this.lbMin.TabIndex = 5;
            this.lbMin.Text = "Minimum";
            // 
            // EEditDegDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(191, 144);
            this.Controls.Add(this.butOK);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtValue);
            this.Controls.Add(this.lbMax);
            this.Controls.Add(this.lbMin);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "EEditDegDlg";
            this.Text = "EEditDegDlg";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Button butOK;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtValue;
        private System.Windows.Forms.Label lbMax;
        private System.Windows.Forms.Label lbMin;
    }
}
