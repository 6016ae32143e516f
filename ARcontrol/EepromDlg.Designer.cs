namespace ARcontrol
{
    partial class EepromDlg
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
            this.components = new System.ComponentModel.Container();
            this.butRefresh = new System.Windows.Forms.Button();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.tbl = new System.Windows.Forms.ListView();
            this.colParam = new System.Windows.Forms.ColumnHeader();
            this.colValue = new System.Windows.Forms.ColumnHeader();
            this.butSaveChanges = new System.Windows.Forms.Button();
            this.rtbTable = new System.Windows.Forms.RichTextBox();
            this.butLoadDefault = new System.Windows.Forms.Button();
            this.butSaveDefault = new System.Windows.Forms.Button();
            this.colAddr = new System.Windows.Forms.ColumnHeader();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.SuspendLayout();
            // 
            // butRefresh
            // 
            this.butRefresh.Location = new System.Drawing.Point(13, 444);
            this.butRefresh.Margin = new System.Windows.Forms.Padding(4);
            this.butRefresh.Name = "butRefresh";
            this.butRefresh.Size = new System.Drawing.Size(100, 28);
            this.butRefresh.TabIndex = 1;
            this.butRefresh.Text = "Refresh";
            this.butRefresh.UseVisualStyleBackColor = true;
            this.butRefresh.Click += new System.EventHandler(this.butRefresh_Click);
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Interval = 500;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // tbl
            // 
            this.tbl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbl.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colParam,
            this.colValue,
            this.colAddr});
            this.tbl.Location = new System.Drawing.Point(12, 151);
            this.tbl.Margin = new System.Windows.Forms.Padding(4);
            this.tbl.Name = "tbl";
            this.tbl.Size = new System.Drawing.Size(549, 276);
            this.tbl.TabIndex = 2;
            this.toolTip1.SetToolTip(this.tbl, "HUHUHU");
            this.tbl.UseCompatibleStateImageBehavior = false;
            this.tbl.View = System.Windows.Forms.View.Details;
            this.tbl.DoubleClick += new System.EventHandler(this.tbl_DoubleClick);
            // 
            // colParam
            // 
            this.colParam.Text = "Parameter";
            this.colParam.Width = 200;
            // 
            // colValue
            // 
            this.colValue.Text = "Value";
            this.colValue.Width = 150;
            // 
            // butSaveChanges
            // 
            this.butSaveChanges.Location = new System.Drawing.Point(442, 444);
            this.butSaveChanges.Margin = new System.Windows.Forms.Padding(4);
            this.butSaveChanges.Name = "butSaveChanges";
            this.butSaveChanges.Size = new System.Drawing.Size(121, 28);
            this.butSaveChanges.TabIndex = 4;
            this.butSaveChanges.Text = "Save Changes";
            this.butSaveChanges.UseVisualStyleBackColor = true;
            this.butSaveChanges.Click += new System.EventHandler(this.butSaveChanges_Click);
            // 
            // rtbTable
            // 
            this.rtbTable.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.rtbTable.Font = new System.Drawing.Font("Consolas", 10.2F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.rtbTable.Location = new System.Drawing.Point(12, 12);
            this.rtbTable.Name = "rtbTable";
            this.rtbTable.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.Vertical;
            this.rtbTable.Size = new System.Drawing.Size(551, 120);
            this.rtbTable.TabIndex = 5;
            this.rtbTable.Text = "";
            // 
            // butLoadDefault
            // 
            this.butLoadDefault.Location = new System.Drawing.Point(142, 444);
            this.butLoadDefault.Name = "butLoadDefault";
            this.butLoadDefault.Size = new System.Drawing.Size(114, 29);
            this.butLoadDefault.TabIndex = 6;
            this.butLoadDefault.Text = "Load Defaults";
            this.butLoadDefault.UseVisualStyleBackColor = true;
            this.butLoadDefault.Click += new System.EventHandler(this.butLoadDefault_Click);
            // 
            // butSaveDefault
            // 
            this.butSaveDefault.Location = new System.Drawing.Point(282, 444);
            this.butSaveDefault.Name = "butSaveDefault";
            this.butSaveDefault.Size = new System.Drawing.Size(133, 29);
            this.butSaveDefault.TabIndex = 7;
            this.butSaveDefault.Text = "Save As Defaults";
            this.butSaveDefault.UseVisualStyleBackColor = true;
            this.butSaveDefault.Click += new System.EventHandler(this.butSaveDefault_Click);
            // 
            // colAddr
            // 
            this.colAddr.Text = "Address";
            this.colAddr.Width = 80;
            // 
            // EepromDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(575, 485);
            this.Controls.Add(this.butSaveDefault);
            this.Controls.Add(this.butLoadDefault);
            this.Controls.Add(this.rtbTable);
            this.Controls.Add(this.butSaveChanges);
            this.Controls.Add(this.tbl);
            this.Controls.Add(this.butRefresh);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "EepromDlg";
            this.Text = "EEPROM Parameters";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.EepromDlg_FormClosing);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Button butRefresh;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.ListView tbl;
        private System.Windows.Forms.ColumnHeader colParam;
        private System.Windows.Forms.ColumnHeader colValue;
        private System.Windows.Forms.Button butSaveChanges;
        private System.Windows.Forms.RichTextBox rtbTable;
        private System.Windows.Forms.Button butLoadDefault;
        private System.Windows.Forms.Button butSaveDefault;
        private System.Windows.Forms.ColumnHeader colAddr;
        private System.Windows.Forms.ToolTip toolTip1;
    }
}
