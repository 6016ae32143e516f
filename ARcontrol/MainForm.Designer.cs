namespace ARcontrol
{
    partial class MainForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.butCW = new System.Windows.Forms.Button();
            this.butCCW = new System.Windows.Forms.Button();
            this.butSetup = new System.Windows.Forms.Button();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.lbActual = new System.Windows.Forms.Label();
            this.butStop = new System.Windows.Forms.Button();
            this.butEeprom = new System.Windows.Forms.Button();
            this.map = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.map)).BeginInit();
            this.SuspendLayout();
            // 
            // butCW
            // 
            this.butCW.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.butCW.Font = new System.Drawing.Font("Arial Narrow Special G1", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.butCW.Location = new System.Drawing.Point(378, 571);
            this.butCW.Name = "butCW";
            this.butCW.Size = new System.Drawing.Size(165, 50);
            this.butCW.TabIndex = 3;
            this.butCW.Text = "Move CW";
            this.butCW.UseVisualStyleBackColor = true;
            this.butCW.Click += new System.EventHandler(this.butCW_Click);
            // 
            // butCCW
            // 
            this.butCCW.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.butCCW.Font = new System.Drawing.Font("Arial Narrow Special G1", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.butCCW.Location = new System.Drawing.Point(12, 571);
            this.butCCW.Name = "butCCW";
            this.butCCW.Size = new System.Drawing.Size(165, 50);
            this.butCCW.TabIndex = 4;
            this.butCCW.Text = "Move CCW";
            this.butCCW.UseVisualStyleBackColor = true;
            this.butCCW.Click += new System.EventHandler(this.butCCW_Click);
            // 
            // butSetup
            // 
            this.butSetup.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.butSetup.Location = new System.Drawing.Point(483, 12);
            this.butSetup.Name = "butSetup";
            this.butSetup.Size = new System.Drawing.Size(63, 23);
            this.butSetup.TabIndex = 6;
            this.butSetup.Text = "Setup";
            this.butSetup.UseVisualStyleBackColor = true;
            this.butSetup.Click += new System.EventHandler(this.butSetup_Click);
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Interval = 500;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // lbActual
            // 
            this.lbActual.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lbActual.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbActual.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lbActual.Location = new System.Drawing.Point(19, 21);
            this.lbActual.Name = "lbActual";
            this.lbActual.Size = new System.Drawing.Size(93, 30);
            this.lbActual.TabIndex = 7;
            this.lbActual.Text = "Az = 359";
            this.lbActual.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // butStop
            // 
            this.butStop.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.butStop.Image = global::ARcontrol.Properties.Resources.stopka;
            this.butStop.Location = new System.Drawing.Point(195, 571);
            this.butStop.Name = "butStop";
            this.butStop.Size = new System.Drawing.Size(165, 50);
            this.butStop.TabIndex = 5;
            this.butStop.UseVisualStyleBackColor = true;
            this.butStop.Click += new System.EventHandler(this.butStop_Click);
            // 
            // butEeprom
            // 
            this.butEeprom.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.butEeprom.Location = new System.Drawing.Point(483, 41);
            this.butEeprom.Name = "butEeprom";
            this.butEeprom.Size = new System.Drawing.Size(63, 23);
            this.butEeprom.TabIndex = 8;
            this.butEeprom.Text = "EEPROM";
            this.butEeprom.UseVisualStyleBackColor = true;
            this.butEeprom.Visible = false;
            this.butEeprom.Click += new System.EventHandler(this.butEeprom_Click);
            // 
            // map
            // 
            this.map.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.map.Location = new System.Drawing.Point(12, 12);
            this.map.Name = "map";
            this.map.Size = new System.Drawing.Size(531, 534);
            this.map.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.map.TabIndex = 0;
            this.map.TabStop = false;
            this.map.MouseClick += new System.Windows.Forms.MouseEventHandler(this.map_MouseClick);
            this.map.Paint += new System.Windows.Forms.PaintEventHandler(this.map_Paint);
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(555, 633);
            this.Controls.Add(this.butEeprom);
            this.Controls.Add(this.lbActual);
            this.Controls.Add(this.butSetup);
            this.Controls.Add(this.butStop);
            this.Controls.Add(this.butCCW);
            this.Controls.Add(this.butCW);
            this.Controls.Add(this.map);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "MainForm";
            this.Text = "Arduino Rotator Controller";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            this.ResizeEnd += new System.EventHandler(this.MainForm_ResizeEnd);
            ((System.ComponentModel.ISupportInitialize)(this.map)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.PictureBox map;
        private System.Windows.Forms.Button butCW;
        private System.Windows.Forms.Button butCCW;
        private System.Windows.Forms.Button butStop;
        private System.Windows.Forms.Button butSetup;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Label lbActual;
        private System.Windows.Forms.Button butEeprom;
    }
}
