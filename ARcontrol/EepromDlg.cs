/*
 * Lets the user view and edit a working copy of the device EEPROM image held by MainForm. A read
 * is started through parent.ReadEeprom and parent.eepromFlag. The 500 ms timer sees the flag turn
 * false, copies the live or default image into editEeprom, and rebuilds both the hex dump and the
 * parameter list. Double-clicking a row opens the editor for its type, whose result is written
 * back into editEeprom at that row's address. Saving is also driven by the timer: one byte per
 * tick, waiting for parent.eepromOK between writes.
 */
using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;


namespace ARcontrol
{
    public partial class EepromDlg : Form
    {
        /// <summary>
        /// Last value of parent.eepromFlag seen by this dialog; true here while the parent's flag
        /// is false marks a finished read.
        /// </summary>
        private bool oldReadFlag = false;
        /// <summary>
        /// Counts timer ticks while a read is pending; past 60 ticks, roughly 30 s at 500 ms, the
        /// wait is abandoned.
        /// </summary>
        private int timeout;
        private MainForm parent=null;

        /// <summary>
        /// False until a read has been requested, so the first read from the constructor asks
        /// nothing about unsaved changes.
        /// </summary>
        private bool init = false;
        /// <summary>
        /// Write state kept between ticks: eeptr is the next byte index, eeWriteTimeout counts
        /// ticks spent waiting for parent.eepromOK, and saveDefault picks the default area at
        /// EE_DEF_OFFSET with every byte written.
        /// </summary>
        private bool eeWriteActive = false;
        private int eeptr = 0;
        private int eeWriteTimeout = 0;
        private bool saveDefault = false;

        /// <summary>
        /// Working copy changed by the row editors; it is compared byte by byte with
        /// parent.eepromData to find edits.
        /// </summary>
        public byte[] editEeprom = new byte[MainForm.EE_LENGTH];

        public EepromDlg(MainForm parent)
        {
            this.parent = parent;
            InitializeComponent();
            butRefresh_Click(null, null);
        }

        private void butRefresh_Click(object sender, EventArgs e)
        {
            bool go = true;

            // The prompt appears only after an earlier read and only when the copy differs from
            // the device data.
            if (init && IsDirty())
                go = MessageBox.Show("Cancel changes?", "Warning", MessageBoxButtons.YesNo) == DialogResult.Yes;

            if (go)
            {
                // Both flags are set together; the timer treats eepromFlag turning false while
                // oldReadFlag is still true as the end of the read.
                oldReadFlag = parent.eepromFlag = true;
                rtbTable.Clear();
                rtbTable.AppendText("*** READING EEPROM, Please wait ****");
                parent.ReadEeprom(false);
                timeout = 0;
                init = true;
            }
        }

        /// <summary>
        /// Writes 16 bytes per line, each line led by a three-digit hex offset, so index 32 starts
        /// the line "020 : ".
        /// </summary>
        public void ShowEeprom()
        {
            rtbTable.Clear();
            for (int a = 0; a < editEeprom.Length; a++)
            {
                if (a % 16 == 0)
                {
                    if (a > 0)
                        rtbTable.AppendText("\r\n");
                    rtbTable.AppendText(a.ToString("X3") + " : ");
                }
                // Setting SelectionColor before AppendText colours the appended byte; bytes that
                // differ from parent.eepromData appear red.
                rtbTable.SelectionColor = editEeprom[a] == parent.eepromData[a] ? rtbTable.ForeColor : Color.Red;
                rtbTable.AppendText(editEeprom[a].ToString("X2") + " ");
            }
        }

        /// <summary>
        /// Rebuilds every row from editEeprom; each row reads its value at the given address and
        /// keeps that address for WriteValue. The spacing leaves two bytes per numeric field, six
        /// for the MAC at 0x18 and four for each IP address.
        /// </summary>
        public void RefreshParameterTable()
        {
            tbl.Items.Clear();

            tbl.Items.Add(new ByteListViewItem("Magic byte", 0x00, editEeprom));
            tbl.Items.Add(new IntListViewItem("Encoder1", "pulses", 0, 65535, 0x01, editEeprom));
            tbl.Items.Add(new IntListViewItem("Encoder2", "pulses", 0, 65535, 0x03, editEeprom));
            tbl.Items.Add(new IntListViewItem("Encoder3", "pulses", 0, 65535, 0x05, editEeprom));
            // Degree rows hold tenths in two bytes, so 720 degrees is stored as 7200.
            tbl.Items.Add(new DegListViewItem("Rotation range", "degrees", 0.1, 720, 0x07, editEeprom));
            tbl.Items.Add(new IntListViewItem("Encoder Index position", "pulses", 0, 2000, 0x09, editEeprom));
            tbl.Items.Add(new DegListViewItem("CCW Azimuth", "degrees", 0.0, 360.0, 0x0B, editEeprom));
            tbl.Items.Add(new DegListViewItem("Deadband", "degrees", 0.1, 45.00, 0x0D, editEeprom));
            tbl.Items.Add(new IntListViewItem("Ramp Step", "msec", 0, 1000, 0x0F, editEeprom));
            tbl.Items.Add(new IntListViewItem("Ramp Up speed", "", 0, 32767, 0x11, editEeprom));
            tbl.Items.Add(new IntListViewItem("Ramp Down speed", "", 0, 32767, 0x13, editEeprom));
            tbl.Items.Add(new IntListViewItem("Timeout movement", "(x RampStep)", 5, 65535, 0x15, editEeprom));
            tbl.Items.Add(new BaudListViewItem("Speed COM port", 0x17, editEeprom));
            tbl.Items.Add(new MacListViewItem("Ethernet MAC addr", 0x18, editEeprom));
            tbl.Items.Add(new IPListViewItem("Ethernet IP addr", 0x1E, editEeprom));
            tbl.Items.Add(new IntListViewItem("Command IP port", "", 1, 32767, 0x22, editEeprom));
            tbl.Items.Add(new IntListViewItem("Web IP port", "", 1, 32767, 0x24, editEeprom));
            tbl.Items.Add(new IPListViewItem("Gateway IP addr", 0x26, editEeprom));
            tbl.Items.Add(new IPListViewItem("Ethernet IP Mask", 0x2A, editEeprom));
        }

        /// <summary>
        /// Returns true at the first differing byte, and false only when all EE_LENGTH bytes match.
        /// </summary>
        private bool IsDirty()
        {
            for (int a = 0; a < MainForm.EE_LENGTH; a++)
            {
                if (parent.eepromData[a] != editEeprom[a])
                    return true;
            }
            return false;
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // Runs once per completed read. The arrays are cloned so that edits never change the
            // parent's arrays.
            if (oldReadFlag && !parent.eepromFlag)
            {
                init = true;

                if (parent.readDefault)
                    editEeprom = (byte[])parent.eepromDefault.Clone();
                else
                    editEeprom = (byte[])parent.eepromData.Clone();

                RefreshParameterTable();
                ShowEeprom();
                // Copies the now-false flag so this block does not run again on later ticks.
                oldReadFlag = parent.eepromFlag;
            }
            // The counter runs only while a read is pending. After more than 60 ticks it is held
            // at 60 and both flags are cleared, which ends the wait without loading any data.
            if (!oldReadFlag)
                timeout = 0;
            if (timeout++ > 60)
            {
                timeout = 60;
                parent.eepromFlag = oldReadFlag = false;
            }

            // Writes at most one byte per tick, and only when parent.eepromOK is true. If it stays
            // false for more than 10 further ticks, the write is aborted and eepromOK is forced
            // true so a later write can start.
            if (eeWriteActive)
            {
                if (saveDefault)
                {
                    // The default save sends all EE_LENGTH bytes, each shifted by EE_DEF_OFFSET,
                    // whether changed or not.
                    if (eeptr < MainForm.EE_LENGTH)
                    {
                        if (parent.eepromOK)
                        {
                            eeWriteTimeout = 0;
                            parent.EepromWrite(eeptr + MainForm.EE_DEF_OFFSET, editEeprom[eeptr]);
                            eeptr++;
                        }
                        else if (eeWriteTimeout++ > 10)
                        {
							parent.eepromOK = true;
                        	eeWriteTimeout = 0;
                        	eeWriteActive = false;
                        	MessageBox.Show("Default EEPROM Write timeout, ABORT.", "Error");
						}
					}
					else
					{
						// All default bytes are sent; no re-read follows.
						eeWriteActive = false;
					}
				}
				else
				{
                	// Skips bytes that already equal the device copy. If only bytes 0x22 and 0x23
                	// differ, just two writes are made.
                	while (eeptr < MainForm.EE_LENGTH && parent.eepromData[eeptr] == editEeprom[eeptr])
                    	eeptr++;
                	if (eeptr < MainForm.EE_LENGTH)
                	{
                    	if (parent.eepromOK)
                    	{
                        	eeWriteTimeout = 0;
                        	parent.EepromWrite(eeptr, editEeprom[eeptr]);
                        	eeptr++;
                    	}
                    	else if (eeWriteTimeout++ > 10)
                    	{
							parent.eepromOK = true;
                        	eeWriteTimeout = 0;
                        	eeWriteActive = false;
                        	MessageBox.Show("EEPROM Write timeout, ABORT.", "Error");
                        	// init is cleared first so butRefresh_Click re-reads without asking
                        	// about the edits that were not written.
                        	init = false;
                        	butRefresh_Click(null, null);
                    	}
                	}
                	else
                	{
                    	// Once the last changed byte is sent, the device is re-read so the dump
                    	// and rows match what it now holds.
                    	eeWriteActive = false;
                    	init = false;
                    	butRefresh_Click(null, null);
                	}
				}
            }
        }

        /// <summary>
        /// Accepts hex digits of either case after an optional lowercase "0x" prefix, and returns
        /// -1 on any other character. "0x1F" gives 31 and "1G" gives -1.
        /// </summary>
        public static int Hex2Int(string s)
        {
            if (s.StartsWith("0x"))
                s = s.Substring(2);
            int n = 0;
            for (int i = 0; i < s.Length; i++)
            {
                char c = s[i];
                if (c >= '0' && c <= '9')
                    n = n * 0x10 + (c - '0');
                else if (c >= 'a' && c <= 'f')
                    n = n * 0x10 + (c - 'a' + 10);
                else if (c >= 'A' && c <= 'F')
                    n = n * 0x10 + (c - 'A' + 10);
                else
                    return -1;
            }
            return n;
        }

        private void tbl_DoubleClick(object sender, EventArgs e)
        {
            // Each row type opens its own editor. The row is written into editEeprom and the dump
            // redrawn only on OK, so changed bytes then show red.
            ListViewItem item = tbl.SelectedItems[0];

            if (item is IntListViewItem)
            {
                IntListViewItem param = (IntListViewItem)item;
                EEditIntDlg dlg = new EEditIntDlg(param);
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    param.WriteValue(ref editEeprom);
                    ShowEeprom();
                }
            }
            else if (item is IPListViewItem)
            {
                IPListViewItem param = (IPListViewItem)item;
                EEditIPDlg dlg = new EEditIPDlg(param);
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    param.WriteValue(ref editEeprom);
                    ShowEeprom();
                }
            }
            else if (item is MacListViewItem)
            {
                MacListViewItem param = (MacListViewItem)item;
                EEditMacDlg dlg = new EEditMacDlg(param);
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    param.WriteValue(ref editEeprom);
                    ShowEeprom();
                }
            }
            else if (item is DegListViewItem)
            {
                DegListViewItem param = (DegListViewItem)item;
                EEditDegDlg dlg = new EEditDegDlg(param);
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    param.WriteValue(ref editEeprom);
                    ShowEeprom();
                }
            }
            else if (item is ByteListViewItem)
            {
                ByteListViewItem param = (ByteListViewItem)item;
                EEditByteDlg dlg = new EEditByteDlg(param);
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    param.WriteValue(ref editEeprom);
                    ShowEeprom();
                }
            }
            else if (item is BaudListViewItem)
            {
                BaudListViewItem param = (BaudListViewItem)item;
                EEditBaudDlg dlg = new EEditBaudDlg(param);
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    param.WriteValue(ref editEeprom);
                    ShowEeprom();
                }
            }
        }

        /// <summary>
        /// Only arms the write; timer1_Tick sends the changed bytes.
        /// </summary>
        private void butSaveChanges_Click(object sender, EventArgs e)
        {
            saveDefault = false;
            eeptr = 0;
            eeWriteActive = true;
        }


        private void EepromDlg_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Compares with the last read data, so any edit not yet written asks for confirmation,
            // and Cancel keeps the form open.
            if (IsDirty())
            {
                if (MessageBox.Show("Unsaved changes. Really close?", "Confirmation", MessageBoxButtons.OKCancel) == DialogResult.Cancel)
                {
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// Works like Refresh, but the timer copies parent.eepromDefault when parent.readDefault is
        /// set.
        /// </summary>
        private void butLoadDefault_Click(object sender, EventArgs e)
        {
            bool go = true;

            if (init && IsDirty())
                go = MessageBox.Show("Cancel changes?", "Warning", MessageBoxButtons.YesNo) == DialogResult.Yes;

            if (go)
            {
                oldReadFlag = parent.eepromFlag = true;
                rtbTable.Clear();
                rtbTable.AppendText("*** READING Default EEPROM, Please wait ****");
                parent.ReadEeprom(true);
                timeout = 0;
                init = true;
            }
        }

        /// <summary>
        /// Writes the whole working copy to the default area, not just the changes.
        /// </summary>
        private void butSaveDefault_Click(object sender, EventArgs e)
        {
            saveDefault = true;
            eeptr = 0;
            eeWriteActive = true;
        }
    }

    /// <summary>
    /// A row for a two-byte little-endian value in tenths of a degree. The constructor reads it
    /// from data at addr, and WriteValue stores value back at that address and updates the shown
    /// text.
    /// </summary>
    public class DegListViewItem : ListViewItem
    {
        public double min;
        public double max;
        private int addr;
        public string unit;
        public int value;

        public DegListViewItem(string name, string unit, double min, double max, int addr, byte[] data)
        {
            this.min = min;
            this.max = max;
            Text = name;
            this.unit = unit;
            this.addr = addr;
            // Low byte first: bytes 0x2C, 0x01 give 300, shown as "30 degrees".
            value = data[addr] + 256 * data[addr + 1];
            double n = value / 10.0;
            SubItems.Add(n.ToString() + " " + unit);
            // Address column; addr 0x0B shows as "0x00B".
            SubItems.Add("0x" + addr.ToString("X3"));
        }

        public void WriteValue(ref byte[] data)
        {
            // SubItems[1] is the value column, since SubItems[0] holds the name.
            SubItems[1].Text = (value / 10.0).ToString() + " " + unit;
            // Low byte, then high byte: 3600 writes 0x10, then 0x0E.
            data[addr] = (byte)(value % 256);
            data[addr + 1] = (byte)(value >> 8);
        }
    }
}
