namespace ProtocolSim
{
    partial class ProtSim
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ProtSim));
            this.rtbData = new System.Windows.Forms.RichTextBox();
            this.cbHex = new System.Windows.Forms.CheckBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.lbCommand = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.butCCW = new System.Windows.Forms.Button();
            this.butCW = new System.Windows.Forms.Button();
            this.lbPosition = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.lbSpeed = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.lbStatus = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.cbGs232b = new System.Windows.Forms.CheckBox();
            this.label5 = new System.Windows.Forms.Label();
            this.lbProt = new System.Windows.Forms.Label();
            this.rbArdRot = new System.Windows.Forms.RadioButton();
            this.rbM2old = new System.Windows.Forms.RadioButton();
            this.rbAlpha = new System.Windows.Forms.RadioButton();
            this.rbProsistel = new System.Windows.Forms.RadioButton();
            this.rbDcu1 = new System.Windows.Forms.RadioButton();
            this.rbM2 = new System.Windows.Forms.RadioButton();
            this.rbGs232b = new System.Windows.Forms.RadioButton();
            this.rbGs232a = new System.Windows.Forms.RadioButton();
            this.rbNone = new System.Windows.Forms.RadioButton();
            this.butDirect = new System.Windows.Forms.Button();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.cbBaud = new System.Windows.Forms.ComboBox();
            this.cbComPort = new System.Windows.Forms.ComboBox();
            this.serPort = new System.IO.Ports.SerialPort(this.components);
            this.simulTimer = new System.Windows.Forms.Timer(this.components);
            this.cbSuspend = new System.Windows.Forms.CheckBox();
            this.butSave = new System.Windows.Forms.Button();
            this.butClear = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // rtbData
            // 
            this.rtbData.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.rtbData.Location = new System.Drawing.Point(19, 19);
            this.rtbData.Name = "rtbData";
            this.rtbData.Size = new System.Drawing.Size(358, 362);
            this.rtbData.TabIndex = 0;
            this.rtbData.Text = "";
            // 
            // cbHex
            // 
            this.cbHex.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cbHex.AutoSize = true;
            this.cbHex.Location = new System.Drawing.Point(19, 387);
            this.cbHex.Name = "cbHex";
            this.cbHex.Size = new System.Drawing.Size(74, 17);
            this.cbHex.TabIndex = 1;
            this.cbHex.Text = "Hex listing";
            this.cbHex.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.lbCommand);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.butCCW);
            this.groupBox1.Controls.Add(this.butCW);
            this.groupBox1.Controls.Add(this.lbPosition);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.lbSpeed);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.lbStatus);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Location = new System.Drawing.Point(402, 19);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(190, 139);
            this.groupBox1.TabIndex = 2;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Rotor";
            // 
            // lbCommand
            // 
            this.lbCommand.AutoSize = true;
            this.lbCommand.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(238)));
            this.lbCommand.Location = new System.Drawing.Point(85, 85);
            this.lbCommand.Name = "lbCommand";
            this.lbCommand.Size = new System.Drawing.Size(35, 17);
            this.lbCommand.TabIndex = 9;
            this.lbCommand.Text = "???";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(14, 88);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(57, 13);
            this.label3.TabIndex = 8;
            this.label3.Text = "Command:";
            // 
            // butCCW
            // 
            this.butCCW.Location = new System.Drawing.Point(6, 110);
            this.butCCW.Name = "butCCW";
            this.butCCW.Size = new System.Drawing.Size(85, 23);
            this.butCCW.TabIndex = 7;
            this.butCCW.Text = "Manual CCW";
            this.butCCW.UseVisualStyleBackColor = true;
            this.butCCW.KeyUp += new System.Windows.Forms.KeyEventHandler(this.butCCW_KeyUp);
            this.butCCW.MouseDown += new System.Windows.Forms.MouseEventHandler(this.butCCW_MouseDown);
            this.butCCW.MouseUp += new System.Windows.Forms.MouseEventHandler(this.butCCW_MouseUp);
            this.butCCW.KeyDown += new System.Windows.Forms.KeyEventHandler(this.butCCW_KeyDown);
            // 
            // butCW
            // 
            this.butCW.Location = new System.Drawing.Point(102, 110);
            this.butCW.Name = "butCW";
            this.butCW.Size = new System.Drawing.Size(82, 23);
            this.butCW.TabIndex = 6;
            this.butCW.Text = "Manual CW";
            this.butCW.UseVisualStyleBackColor = true;
            this.butCW.KeyUp += new System.Windows.Forms.KeyEventHandler(this.butCW_KeyUp);
            this.butCW.MouseDown += new System.Windows.Forms.MouseEventHandler(this.butCW_MouseDown);
            this.butCW.MouseUp += new System.Windows.Forms.MouseEventHandler(this.butCW_MouseUp);
            this.butCW.KeyDown += new System.Windows.Forms.KeyEventHandler(this.butCW_KeyDown);
            // 
            // lbPosition
            // 
            this.lbPosition.AutoSize = true;
            this.lbPosition.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(238)));
            this.lbPosition.Location = new System.Drawing.Point(85, 63);
            this.lbPosition.Name = "lbPosition";
            this.lbPosition.Size = new System.Drawing.Size(89, 17);
            this.lbPosition.TabIndex = 5;
            this.lbPosition.Text = "180.0 degs";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(13, 67);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(47, 13);
            this.label4.TabIndex = 4;
            this.label4.Text = "Position:";
            // 
            // lbSpeed
            // 
            this.lbSpeed.AutoSize = true;
            this.lbSpeed.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(238)));
            this.lbSpeed.Location = new System.Drawing.Point(85, 40);
            this.lbSpeed.Name = "lbSpeed";
            this.lbSpeed.Size = new System.Drawing.Size(35, 17);
            this.lbSpeed.TabIndex = 3;
            this.lbSpeed.Text = "0 %";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(13, 44);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(41, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Speed:";
            // 
            // lbStatus
            // 
            this.lbStatus.AutoSize = true;
            this.lbStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(238)));
            this.lbStatus.Location = new System.Drawing.Point(85, 16);
            this.lbStatus.Name = "lbStatus";
            this.lbStatus.Size = new System.Drawing.Size(81, 17);
            this.lbStatus.TabIndex = 1;
            this.lbStatus.Text = "STOPPED";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(14, 20);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(40, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Status:";
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox2.Controls.Add(this.cbGs232b);
            this.groupBox2.Controls.Add(this.label5);
            this.groupBox2.Controls.Add(this.lbProt);
            this.groupBox2.Controls.Add(this.rbArdRot);
            this.groupBox2.Controls.Add(this.rbM2old);
            this.groupBox2.Controls.Add(this.rbAlpha);
            this.groupBox2.Controls.Add(this.rbProsistel);
            this.groupBox2.Controls.Add(this.rbDcu1);
            this.groupBox2.Controls.Add(this.rbM2);
            this.groupBox2.Controls.Add(this.rbGs232b);
            this.groupBox2.Controls.Add(this.rbGs232a);
            this.groupBox2.Controls.Add(this.rbNone);
            this.groupBox2.Controls.Add(this.butDirect);
            this.groupBox2.Controls.Add(this.label7);
            this.groupBox2.Controls.Add(this.label6);
            this.groupBox2.Controls.Add(this.cbBaud);
            this.groupBox2.Controls.Add(this.cbComPort);
            this.groupBox2.Location = new System.Drawing.Point(403, 171);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(188, 233);
            this.groupBox2.TabIndex = 3;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Simulation";
            // 
            // cbGs232b
            // 
            this.cbGs232b.AutoSize = true;
            this.cbGs232b.Location = new System.Drawing.Point(107, 161);
            this.cbGs232b.Name = "cbGs232b";
            this.cbGs232b.Size = new System.Drawing.Size(66, 17);
            this.cbGs232b.TabIndex = 22;
            this.cbGs232b.Text = "GS232B";
            this.cbGs232b.UseVisualStyleBackColor = true;
            this.cbGs232b.CheckedChanged += new System.EventHandler(this.cbGs232b_CheckedChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(106, 181);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(59, 13);
            this.label5.TabIndex = 21;
            this.label5.Text = "Autodetect";
            // 
            // lbProt
            // 
            this.lbProt.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lbProt.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbProt.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lbProt.Location = new System.Drawing.Point(98, 198);
            this.lbProt.Name = "lbProt";
            this.lbProt.Size = new System.Drawing.Size(78, 23);
            this.lbProt.TabIndex = 20;
            this.lbProt.Text = "???";
            this.lbProt.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // rbArdRot
            // 
            this.rbArdRot.AutoSize = true;
            this.rbArdRot.Checked = true;
            this.rbArdRot.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.rbArdRot.ForeColor = System.Drawing.Color.Red;
            this.rbArdRot.Location = new System.Drawing.Point(16, 201);
            this.rbArdRot.Name = "rbArdRot";
            this.rbArdRot.Size = new System.Drawing.Size(64, 17);
            this.rbArdRot.TabIndex = 19;
            this.rbArdRot.TabStop = true;
            this.rbArdRot.Text = "ArdRot";
            this.rbArdRot.UseVisualStyleBackColor = true;
            // 
            // rbM2old
            // 
            this.rbM2old.AutoSize = true;
            this.rbM2old.Location = new System.Drawing.Point(15, 132);
            this.rbM2old.Name = "rbM2old";
            this.rbM2old.Size = new System.Drawing.Size(59, 17);
            this.rbM2old.TabIndex = 18;
            this.rbM2old.Text = "M2 Old";
            this.rbM2old.UseVisualStyleBackColor = true;
            this.rbM2old.CheckedChanged += new System.EventHandler(this.rbGs232a_CheckedChanged);
            // 
            // rbAlpha
            // 
            this.rbAlpha.AutoSize = true;
            this.rbAlpha.Location = new System.Drawing.Point(15, 155);
            this.rbAlpha.Name = "rbAlpha";
            this.rbAlpha.Size = new System.Drawing.Size(73, 17);
            this.rbAlpha.TabIndex = 17;
            this.rbAlpha.Text = "AlphaSpid";
            this.rbAlpha.UseVisualStyleBackColor = true;
            this.rbAlpha.CheckedChanged += new System.EventHandler(this.rbGs232a_CheckedChanged);
            // 
            // rbProsistel
            // 
            this.rbProsistel.AutoSize = true;
            this.rbProsistel.Location = new System.Drawing.Point(15, 178);
            this.rbProsistel.Name = "rbProsistel";
            this.rbProsistel.Size = new System.Drawing.Size(64, 17);
            this.rbProsistel.TabIndex = 16;
            this.rbProsistel.Text = "Prosistel";
            this.rbProsistel.UseVisualStyleBackColor = true;
            this.rbProsistel.CheckedChanged += new System.EventHandler(this.rbGs232a_CheckedChanged);
            // 
            // rbDcu1
            // 
            this.rbDcu1.AutoSize = true;
            this.rbDcu1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.rbDcu1.Location = new System.Drawing.Point(15, 111);
            this.rbDcu1.Name = "rbDcu1";
            this.rbDcu1.Size = new System.Drawing.Size(62, 17);
            this.rbDcu1.TabIndex = 15;
            this.rbDcu1.Text = "DCU-1";
            this.rbDcu1.UseVisualStyleBackColor = true;
            this.rbDcu1.CheckedChanged += new System.EventHandler(this.rbGs232a_CheckedChanged);
            // 
            // rbM2
            // 
            this.rbM2.AutoSize = true;
            this.rbM2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.rbM2.Location = new System.Drawing.Point(15, 89);
            this.rbM2.Name = "rbM2";
            this.rbM2.Size = new System.Drawing.Size(42, 17);
            this.rbM2.TabIndex = 14;
            this.rbM2.Text = "M2";
            this.rbM2.UseVisualStyleBackColor = true;
            this.rbM2.CheckedChanged += new System.EventHandler(this.rbGs232a_CheckedChanged);
            // 
            // rbGs232b
            // 
            this.rbGs232b.AutoSize = true;
            this.rbGs232b.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.rbGs232b.Location = new System.Drawing.Point(15, 66);
            this.rbGs232b.Name = "rbGs232b";
            this.rbGs232b.Size = new System.Drawing.Size(71, 17);
            this.rbGs232b.TabIndex = 13;
            this.rbGs232b.Text = "GS232B";
            this.rbGs232b.UseVisualStyleBackColor = true;
            this.rbGs232b.CheckedChanged += new System.EventHandler(this.rbGs232a_CheckedChanged);
            // 
            // rbGs232a
            // 
            this.rbGs232a.AutoSize = true;
            this.rbGs232a.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.rbGs232a.Location = new System.Drawing.Point(15, 43);
            this.rbGs232a.Name = "rbGs232a";
            this.rbGs232a.Size = new System.Drawing.Size(71, 17);
            this.rbGs232a.TabIndex = 12;
            this.rbGs232a.Text = "GS232A";
            this.rbGs232a.UseVisualStyleBackColor = true;
            this.rbGs232a.CheckedChanged += new System.EventHandler(this.rbGs232a_CheckedChanged);
            // 
            // rbNone
            // 
            this.rbNone.AutoSize = true;
            this.rbNone.Location = new System.Drawing.Point(15, 23);
            this.rbNone.Name = "rbNone";
            this.rbNone.Size = new System.Drawing.Size(51, 17);
            this.rbNone.TabIndex = 11;
            this.rbNone.Text = "None";
            this.rbNone.UseVisualStyleBackColor = true;
            // 
            // butDirect
            // 
            this.butDirect.Location = new System.Drawing.Point(98, 113);
            this.butDirect.Name = "butDirect";
            this.butDirect.Size = new System.Drawing.Size(78, 23);
            this.butDirect.TabIndex = 10;
            this.butDirect.Text = "Direct Tx";
            this.butDirect.UseVisualStyleBackColor = true;
            this.butDirect.Click += new System.EventHandler(this.butDirect_Click);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(95, 66);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(35, 13);
            this.label7.TabIndex = 9;
            this.label7.Text = "Baud:";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(95, 16);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(55, 13);
            this.label6.TabIndex = 8;
            this.label6.Text = "Serial Port";
            // 
            // cbBaud
            // 
            this.cbBaud.FormattingEnabled = true;
            this.cbBaud.Location = new System.Drawing.Point(98, 86);
            this.cbBaud.Name = "cbBaud";
            this.cbBaud.Size = new System.Drawing.Size(78, 21);
            this.cbBaud.TabIndex = 6;
            // 
            // cbComPort
            // 
            this.cbComPort.FormattingEnabled = true;
            this.cbComPort.Location = new System.Drawing.Point(98, 38);
            this.cbComPort.Name = "cbComPort";
            this.cbComPort.Size = new System.Drawing.Size(78, 21);
            this.cbComPort.TabIndex = 5;
            // 
            // serPort
            // 
            this.serPort.DataReceived += new System.IO.Ports.SerialDataReceivedEventHandler(this.serPort_DataReceived);
            // 
            // simulTimer
            // 
            this.simulTimer.Enabled = true;
            this.simulTimer.Tick += new System.EventHandler(this.simulTimer_Tick);
            // 
            // cbSuspend
            // 
            this.cbSuspend.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cbSuspend.AutoSize = true;
            this.cbSuspend.Location = new System.Drawing.Point(114, 387);
            this.cbSuspend.Name = "cbSuspend";
            this.cbSuspend.Size = new System.Drawing.Size(68, 17);
            this.cbSuspend.TabIndex = 4;
            this.cbSuspend.Text = "Suspend";
            this.cbSuspend.UseVisualStyleBackColor = true;
            // 
            // butSave
            // 
            this.butSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.butSave.Location = new System.Drawing.Point(302, 387);
            this.butSave.Name = "butSave";
            this.butSave.Size = new System.Drawing.Size(75, 23);
            this.butSave.TabIndex = 5;
            this.butSave.Text = "Save Capture";
            this.butSave.UseVisualStyleBackColor = true;
            this.butSave.Click += new System.EventHandler(this.butSave_Click);
            // 
            // butClear
            // 
            this.butClear.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.butClear.Location = new System.Drawing.Point(217, 387);
            this.butClear.Name = "butClear";
            this.butClear.Size = new System.Drawing.Size(75, 23);
            this.butClear.TabIndex = 6;
            this.butClear.Text = "Clear";
            this.butClear.UseVisualStyleBackColor = true;
            this.butClear.Click += new System.EventHandler(this.butClear_Click);
            // 
            // ProtSim
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(607, 415);
            this.Controls.Add(this.butClear);
            this.Controls.Add(this.butSave);
            this.Controls.Add(this.cbSuspend);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.cbHex);
            this.Controls.Add(this.rtbData);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "ProtSim";
            this.Text = "Antenna Rotator Protocol Simulator";
            this.Shown += new System.EventHandler(this.ProtSim_Shown);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.RichTextBox rtbData;
        private System.Windows.Forms.CheckBox cbHex;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label lbStatus;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lbPosition;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label lbSpeed;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button butCW;
        private System.Windows.Forms.Button butCCW;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.ComboBox cbComPort;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ComboBox cbBaud;
        private System.IO.Ports.SerialPort serPort;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Timer simulTimer;
        private System.Windows.Forms.CheckBox cbSuspend;
        private System.Windows.Forms.Button butDirect;
        private System.Windows.Forms.RadioButton rbNone;
        private System.Windows.Forms.RadioButton rbProsistel;
        private System.Windows.Forms.RadioButton rbDcu1;
        private System.Windows.Forms.RadioButton rbM2;
        private System.Windows.Forms.RadioButton rbGs232b;
        private System.Windows.Forms.RadioButton rbGs232a;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label lbCommand;
        private System.Windows.Forms.Button butSave;
        private System.Windows.Forms.RadioButton rbAlpha;
        private System.Windows.Forms.Button butClear;
        private System.Windows.Forms.RadioButton rbM2old;
        private System.Windows.Forms.RadioButton rbArdRot;
        private System.Windows.Forms.Label lbProt;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.CheckBox cbGs232b;
    }
}
