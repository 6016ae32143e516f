using System;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using System.IO;

namespace ProtocolSim
{
    public partial class ProtSim : Form
    {
        // Simulated rotor is resident in the class methods.

        public double Speed            // The simulated rotor speed
        {
            // The value is boxed into lbSpeed.Tag as a double, so the getter's cast only works
            // after a double has been stored; ProtSim_Shown seeds it with 0.0 before the timer
            // reads it.
            set
            {
                lbSpeed.Tag = value;
                lbSpeed.Text = value.ToString("F0") + " %";
            }
            // Throws if Tag still holds anything other than a boxed double, for example an int.
            get { return (double)lbSpeed.Tag; }
        }

        /// <summary>
        /// Degrees, clamped by the timer to 0..360; starts at 180.0 when the form is shown.
        /// </summary>
        public double Position          // The simulated rotor position
        {
            set
            {
                lbPosition.Tag = value;
                lbPosition.Text = value.ToString("F1") + " degs";
            }
            get { return (double)lbPosition.Tag; }
        }

        /// <summary>
        /// Setting a target also picks the direction relative to the current Position; an equal
        /// target leaves the direction flags untouched.
        /// </summary>
        public double Command           // The rotor command 
        {
            set
            {
                lbCommand.Tag = value;
                lbCommand.Text = value.ToString("F1") + " degs";
                // Set rotation direction to move to target position
                if (value > Position) { moveCW = true; moveCCW = false; }
                else if (value < Position) { moveCCW = true; moveCW = false; }
            }
            get { return (double)lbCommand.Tag; }
        }

        /// <summary>
        /// Speed change in percent per tick, so 0 to full speed of 100 takes 10 ticks.
        /// </summary>
        const double ramp = 10.0;       // Speed / second
        /// <summary>
        /// Ticks between cyclic M2 status reports; at 10 ticks this is one second only if the timer
        /// interval is 100 ms.
        /// </summary>
        const int m2cycle = 10;         // M2 update cycle is 1 second
        /// <summary>
        /// 0 = log empty, 1 = last entry was Rx, 2 = last entry was Tx; decides when a new "Rx:" or
        /// "Tx:" label is written.
        /// </summary>
        int lastRtf = 0;                // State of the RichTextBox
        bool moveCW;                    // True is moving clockwise
        bool moveCCW;                   // True if moving counter clockwise
        bool manualMove;                // True if move direction is manual
        bool butCWactive;               // True if CW manual move button pressed
        bool butCCWactive;              // True if CCW manual move button pressed
        string rxBuffer = "";           // Rx buffer for received bytes
        /// <summary>
        /// Guards rxdata, which is written on the serial port thread and drained on the UI timer
        /// thread.
        /// </summary>
        Mutex mut = new Mutex();        // Prevents thread race
        bool lastElevation = false;     // M2 previous target was elevation
        /// <summary>
        /// Negative means no heading received yet; "am1" ignores anything outside 0..360.
        /// </summary>
        double dcuCommand = -1.0;       // DCU-1 command heading
        bool m2cyclic = false;          // True if M2 cyclic operation in effect
        int m2cyclicTimer = 0;          // Counter for cyclic operation
        /// <summary>
        /// Filled by the DataReceived handler; only the timer moves it into rxBuffer, under the
        /// mutex.
        /// </summary>
        string rxdata = "";             // Received data from serial port Rx event
        prots ardProt = prots.none;     // Last protocol detected
        bool useM2old = false;          // True to use M2 old V1 protocol
        bool useGS232B = false;             // True for GS232B version

        enum prots                      // Protocol enumeration
        {
            none,
            gs232,
            dcu,
            m2
        }

        public ProtSim()
        {
            InitializeComponent();
            manualMove = moveCW = moveCCW = butCCWactive = butCWactive = false;
        }

        // Timer runs the rotor simulator and checks if data has been received

        private void simulTimer_Tick(object sender, EventArgs e)
        {
            // Works on local copies so the manual buttons can override direction for this tick
            // without losing the protocol's flags.
            bool modeCW = moveCW, modeCCW = moveCCW;
            string cmd;

            // The buttons clear the protocol's move flags, so a pending target move is dropped
            // while a button is held. CCW wins if both are held.
            if (butCWactive || butCCWactive)    // Manual button. Override CCW nad CW flags
            {
                moveCW = moveCCW = false;
                if (butCCWactive)
                {
                    modeCCW = true;
                    modeCW = false;
                }
                else
                {
                    modeCCW = false;
                    modeCW = true;
                }
            }

            // Decelerate toward zero when not driving in the current direction; clamping stops
            // overshoot past zero.
            if (!modeCW && Speed > 0) { Speed -= ramp; if (Speed < 0) Speed = 0; } // Deceleration
            if (!modeCCW && Speed < 0) { Speed += ramp; if (Speed > 0) Speed = 0; }

            // Accelerate by ramp per tick, capped at +/-100 percent.
            if (modeCW && !modeCCW) { Speed += ramp; if (Speed > 100) Speed = 100; } // Move CW
            if (modeCCW && !modeCW) { Speed -= ramp; if (Speed < -100) Speed = -100; } // Move CCW

            // Full speed moves 1.2 degrees per tick; at 50 percent this is 0.6 degrees.
            Position += Speed / 100.0 * 1.2;        // Move antenna per second of time

            // Hitting an end stop kills speed and the move flags at once, with no ramp down.
            if (Position > 360) { Position = 360; Speed = 0; moveCW = false; butCWactive = false; } // Dirty... can't move
            if (Position < 0) { Position = 0; Speed = 0; moveCCW = false; butCCWactive = false; }    //    1 deg per 100ms

            // Exact comparisons work because Speed only changes in steps of ramp from zero and is
            // clamped to 0 or +/-100.
            if (Speed == 100) lbStatus.Text = "MOVE CW";
            else if (Speed > 0) lbStatus.Text = "RAMP CW";
            else if (Speed == -100) lbStatus.Text = "MOVE CCW";
            else if (Speed < 0) lbStatus.Text = "RAMP CCW";
            else lbStatus.Text = "STOPPED";

            // Moving rxdata into rxBuffer under the mutex keeps bytes that arrive during parsing
            // from being lost; the parsers only ever touch rxBuffer.
            if (rxdata.Length > 0)
            {
                mut.WaitOne();
                AppendRtf(rxdata, false);
                rxBuffer += rxdata;
                rxdata = "";
                mut.ReleaseMutex();
            }

            if (rbGs232a.Checked || rbGs232b.Checked) ProcessGs232();           // Rx a GS232a or GS232B command
            else if (rbArdRot.Checked)                                          // Autodetect protocol
            {
                ProcessArdRot();
                if (m2cyclic)                           // Cyclical M2 operation
                {
                    // Pre-decrement: a report goes out when the counter reaches zero, every m2cycle
                    // ticks, and then it reloads to m2cycle.
                    if (--m2cyclicTimer <= 0)
                    {
                        m2cyclicTimer = m2cycle;
                        if (useM2old)                   // Cyclical status update
                        {
                            cmd = "A P= " + Position.ToString("000") + "   S=9 ";
                            cmd += Speed == 0 ? "ST\r\n" : "MV\r\n";
                        }
                        else
                        {
                            cmd = "A=" + Position.ToString("F1") + " S=9 ";
                            cmd += Speed == 0 ? "S\r\n" : "M\r\n";
                        }
                        SendData(cmd);
                    }
                }
            }
            else if (rbDcu1.Checked) ProcessDcu1();             // Rx a DCU1 command
            else if (rbM2.Checked || rbM2old.Checked) ProcessM2();    // Rx an M2 command
            else if (rbAlpha.Checked) ProcessAlpha();           // Rx an AlphaSpid command
            else if (rbProsistel.Checked) ProcessProsistel();   // Rx a Prosistel command
            else rxBuffer = "";                                 // No selection. Flush Rx buffer

            lbProt.Text = ardProt == prots.m2 ? ardProt.ToString().ToUpper() + (useM2old ? " Old":"") : ardProt.ToString().ToUpper();

            // Stop moving if we are at the target position

            if (moveCW && Position >= Command && !manualMove) moveCW = false;
            // Target moves stop once they reach or pass Command; manual moves run until a stop
            // command or an end stop.
            if (moveCCW && Position <= Command && !manualMove) moveCCW = false;
        }

        /// <summary>
        /// Format character as hexadecimal
        /// </summary>
        /// <param name="zn"></param>
        /// <returns></returns>
     
        private string ToHex(char zn)
        {
            // Only the low byte is handled: a char above 255 gives a high digit above 15 and an
            // odd output.
            int h = zn / 16;
            int l = zn % 16;
            string hz = "";

            // '7' + 10 is 'A', so values 10 to 15 map to A to F.
            if (h < 10) hz += (char)('0' + h);           // MSB
            else hz += (char)('7' + h);

            if (l < 10) hz += (char)('0' + l);           // LSB
            else hz += (char)('7' + l);
            return hz;
        }

        /// <summary>
        /// Sends (Tx) or Receives (Rx) data to the RichTextBox, prefixing 
        /// data with "Tx:" (Red) or "Rx:" (Blue) and translates into hex
        /// if the Hex Listing box is checked.
        /// </summary>
        /// <param name="txt"></param>
        /// <param name="txFlag"></param>

        private void AppendRtf(string txt, bool txFlag)
        {
            string ntxt = "";                           // New string if need hex listing
            // While suspended the data is dropped and not kept for later display.
            if (cbSuspend.Checked) return;              // No display if suspended

            // Each char becomes two hex digits and a space; "AZ" turns into "41 5A ".
            if (cbHex.Checked)                          // Short-form hex listing
            {
                for (int i = 0; i < txt.Length; i++)
                {
                    ntxt += ToHex(txt[i]) + " ";
                }
            }
            else
            {
                ntxt = txt;
            }

            // Update and insert "Rx:" and "Tx:" labels when direction changes

            if (txFlag && lastRtf != 2)                 // Transmitted
            {
                ntxt = "Tx: " + ntxt;
                // A line break is only added when the log already has content, so the first entry
                // has no leading blank line.
                if (lastRtf != 0) ntxt = "\r\n" + ntxt;
                lastRtf = 2;
            }
            else if (!txFlag && lastRtf != 1)           // Received
            {
                ntxt = "Rx: " + ntxt;
                if (lastRtf != 0) ntxt = "\r\n" + ntxt;
                lastRtf = 1;
            }

            // Append text

            rtbData.DeselectAll();
            // Colour is set at the caret after DeselectAll so that only the appended text takes
            // it.
            rtbData.SelectionColor = txFlag ? Color.Red : Color.Blue;
            rtbData.AppendText(ntxt);
            rtbData.SelectionStart = rtbData.TextLength;
            rtbData.ScrollToCaret();
        }

        void ConnectCom()                               // Connect to the simulated serial port
        {
            try
            {
                // Closing first allows a change of port or baud without restarting.
                if (serPort.IsOpen) serPort.Close();
                serPort.PortName = (string)cbComPort.SelectedItem;
                serPort.BaudRate = (int)cbBaud.SelectedItem;
                serPort.Open();
            }
            catch (Exception e)
            {
                // Errors are only shown; the port is left closed.
                MessageBox.Show(e.Message, "COM port Error");
            }
        }

        // When form shows populate combo boxes for COM port and Baud

        private void ProtSim_Shown(object sender, EventArgs e)
        {
            // Doubling 300 eight times gives 300 to 38400; index 5 is 9600.
            int baud = 300;
            for (int i = 0; i < 8; i++)                 // Bauds 300 to 38400
            {
                cbBaud.Items.Add(baud);
                baud *= 2;
            }
            // Setting SelectedIndex before the handler is attached means the port is not opened
            // with the COM list still empty.
            cbBaud.SelectedIndex = 5;                   // Select 9600

            // Set initial rotor position

            lbSpeed.Tag = 0.0;
            lbPosition.Tag = 180.0;
            lbCommand.Tag = 180.0;
            cbBaud.SelectedIndexChanged += cbCom_SelectedIndexChanged;  // To reconnect COM port

            // Populate COM list 

            for (int i = 1; i < 65; i++)                // Ports 1 to 64
            {
                cbComPort.Items.Add("COM"+ i.ToString());
            }
            cbComPort.SelectedIndexChanged += cbCom_SelectedIndexChanged;    // To reconnect COM port
            // Attaching the handler first makes this selection open COM6 straight away.
            cbComPort.SelectedIndex = 5;                // Default port COM6

            Text += " ver. " + Application.ProductVersion; // Version number
        }

        // Receive triggered event from serial port

        private void serPort_DataReceived(object sender, System.IO.Ports.SerialDataReceivedEventArgs e)
        {
            // Runs on the serial port thread; it touches no controls and only appends under the
            // mutex.
            string inData = serPort.ReadExisting();     // What was received?
            mut.WaitOne();                              // Wait for write mutex	
            rxdata += inData;                           // Append new at end
            mut.ReleaseMutex();                         // Release the mutex
        }

        /// <summary>
        /// Send data out until COM port
        /// </summary>
        /// <param name="txt"></param>

        public void SendData(string txt)          // Tx string out serial port
        {
            try
            {
                // The log entry is only written if Write did not throw.
                serPort.Write(txt); 
                AppendRtf(txt, true);               // Append to data log
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message, "Send Error");
            }
        }

        // Open the Direct Tx dialog

        private void butDirect_Click(object sender, EventArgs e)
        {
            TxDlg txd = new TxDlg(this);
            txd.Show();
        }

        // Save Rx/Tx log to text file

        private void butSave_Click(object sender, EventArgs e)
        {
            var sfg = new SaveFileDialog();
            if (sfg.ShowDialog() == DialogResult.OK)    // A file name was selected?
            {
                try
                {
                    TextWriter tw = new StreamWriter(sfg.FileName);
                    tw.Write(rtbData.Text);
                    tw.Close();
                }
                catch (Exception ed)
                {
                    MessageBox.Show(ed.Message, "Save Capture Error");
                }
            }
        }

        private void rbGs232a_CheckedChanged(object sender, EventArgs e)
        {
        }

        // Clear the Rx/Tx log

        private void butClear_Click(object sender, EventArgs e)
        {
            rtbData.Text = "";
            // Resetting lastRtf makes the next entry start without a leading line break.
            lastRtf = 0;
        }

        // Manual move buttons

        private void butCCW_KeyDown(object sender, KeyEventArgs e)
        {
            butCCWactive = true;
        }

        private void butCCW_KeyUp(object sender, KeyEventArgs e)
        {
            butCCWactive = false;
        }

        private void butCW_KeyDown(object sender, KeyEventArgs e)
        {
            butCWactive = true;
        }

        private void butCW_KeyUp(object sender, KeyEventArgs e)
        {
            butCWactive = false;
        }

        private void butCCW_MouseDown(object sender, MouseEventArgs e)
        {
            butCCWactive = true;
        }

        private void butCCW_MouseUp(object sender, MouseEventArgs e)
        {
            butCCWactive = false;
        }

        private void butCW_MouseDown(object sender, MouseEventArgs e)
        {
            butCWactive = true;
        }

        private void butCW_MouseUp(object sender, MouseEventArgs e)
        {
            butCWactive = false;
        }

        // When COM selects are changes reopen the serial port

        private void cbCom_SelectedIndexChanged(object sender, EventArgs e)
        {
            ConnectCom();
        }

        // Select GS232B response if checked

        private void cbGs232b_CheckedChanged(object sender, EventArgs e)
        {
            useGS232B = cbGs232b.Checked;
        }
    }
}
