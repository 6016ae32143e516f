/*
 * Tests ARcontrol's EEPROM parameter editor against a simulated controller on COM6. Editor opens
 * the dialog from MainForm's button and waits for the image to arrive as 19 rows. It then runs a
 * test body inside the dialog and closes it. Controller serves read and store commands from a
 * 256-byte memory and records every store. Edit drives the modal row editors through timers. The
 * last test checks the row item classes on a bare byte array, with no port.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using ARcontrol;
using Xunit;

public class EepromTests
{
    /// <summary>
    /// The ceiling of a wait on the image: 64 round trips over a pty, slow on a busy machine.
    /// </summary>
    const int Image = 60000;

    /// <summary>
    /// The controller as the test answers for it on the far end: "Bxxxx" reads a byte of its
    /// memory, "Qdd@aaaa" stores one and answers "OK".
    /// </summary>
    sealed class Controller
    {
        public readonly byte[] Memory = new byte[256];
        public readonly List<string> Writes = new List<string>();

        public string Answer(string line)
        {
            // A read such as "B0001" parses the hex address after the B; with Memory[1] = 0x2C it
            // answers "2C\r".
            if (line.StartsWith("B")) return Memory[Convert.ToInt32(line.Substring(1), 16)].ToString("X2") + "\r";
            // Any other line gets null, so FarEnd sends nothing back.
            if (!line.StartsWith("Q")) return null;
            // Answer runs on a thread-pool thread from DataReceived while the test thread reads
            // Written, hence the lock.
            lock (Writes) Writes.Add(line);
            // In "Q2D@0001" the value is the two hex digits after Q (0x2D), and the address is
            // everything after the @ (0x0001).
            Memory[Convert.ToInt32(line.Substring(4), 16)] = Convert.ToByte(line.Substring(1, 2), 16);
            return "OK\r";
        }

        public string[] Written
        {
            get { lock (Writes) return Writes.ToArray(); }
        }
    }

    /// <summary>
    /// Opens the parameter editor with the EEPROM button once the controller's image is read,
    /// runs the test in it, then closes it, confirming the close if changes are unsaved.
    /// </summary>
    static void Editor(Controller controller, Action<MainForm, EepromDlg> test)
    {
        ARcontrolTests.Run(form =>
        {
            using (FarEnd far = new FarEnd("COM6", controller.Answer))
            {
                bool shown = false;
                // The callback is registered before the click because it fires from a timer while
                // the click has not yet returned; the assertion after the click shows that the
                // dialog appeared.
                Ui.WhenShown<EepromDlg>(dlg =>
                {
                    shown = true;
                    // All 19 rows present means the whole image has been read.
                    Assert.True(Ui.Pump(() => Ui.Get<ListView>(dlg, "tbl").Items.Count == 19, Image));
                    test(form, dlg);
                    // Registered before Close so that an unsaved-changes question is answered OK
                    // and the dialog really closes.
                    Ui.OnMessageBox(text => { }, DialogResult.OK);
                    dlg.Close();
                });
                Ui.Get<Button>(form, "butEeprom").PerformClick();
                Assert.True(shown);
            }
        });
    }

    /// <summary>
    /// Double-clicks a row and types the entries into its edit dialog one after another; each
    /// but the last must be refused.
    /// </summary>
    static void Edit<T>(EepromDlg dlg, int row, params string[] entries) where T : Form
    {
        List<string> messages = new List<string>();
        Ui.WhenShown<T>(edit =>
        {
            for (int i = 0; i < entries.Length; i++)
            {
                // Only the entries expected to be refused get a message-box handler; the assertion
                // below requires exactly one "Wrong entry" per refused entry.
                if (i < entries.Length - 1) Ui.OnMessageBox(messages.Add);
                Ui.Get<TextBox>(edit, "txtValue").Text = entries[i];
                Ui.Get<Button>(edit, "butOK").PerformClick();
            }
        });
        ListView tbl = Ui.Get<ListView>(dlg, "tbl");
        tbl.SelectedItems.Clear();
        tbl.Items[row].Selected = true;
        // Setting the selection and invoking the private handler stands in for a real
        // double-click, which code cannot raise.
        Ui.Call(dlg, "tbl_DoubleClick", null, EventArgs.Empty);
        Assert.Equal(Enumerable.Repeat("Wrong entry", entries.Length - 1), messages);
    }

    [Fact]
    public void Reads_edits_saves_and_handles_the_defaults_of_the_parameter_image()
    {
        Controller controller = new Controller();
        controller.Memory[0] = 0xA5;
        controller.Memory[1] = 0x2C;                    // Encoder1 = 300
        // Little-endian: 0x2C + 0x01 × 256 = 300.
        controller.Memory[2] = 0x01;
        // Bytes 0x1E to 0x21 form the IP address shown on row 14.
        controller.Memory[0x1E] = 192;
        controller.Memory[0x1F] = 168;
        controller.Memory[0x20] = 1;
        controller.Memory[0x21] = 10;
        // Bytes 128 to 191 hold the defaults 1 to 64, which the Load Default button reads.
        for (int a = 0; a < 64; a++) controller.Memory[128 + a] = (byte)(a + 1);
        Editor(controller, (form, dlg) =>
        {
            ListView tbl = Ui.Get<ListView>(dlg, "tbl");
            Assert.StartsWith("000 : A5 2C 01 00 ", Ui.Get<RichTextBox>(dlg, "rtbTable").Text);
            Assert.Equal("300 pulses", tbl.Items[1].SubItems[1].Text);
            Assert.Equal("192.168.1.10", tbl.Items[14].SubItems[1].Text);

            Edit<EEditIntDlg>(dlg, 1, "301");
            // 301 is 0x12D, so only the low byte changes to 0x2D and byte 2 stays 0x01.
            Assert.Equal(0x2D, dlg.editEeprom[1]);
            string answer = null;
            // Answering No to "Cancel changes?" keeps the edit, as the next assertion shows.
            Ui.OnMessageBox(text => answer = text, DialogResult.No);
            Ui.Get<Button>(dlg, "butRefresh").PerformClick();
            Assert.Equal("Cancel changes?", answer);
            Assert.Equal(0x2D, dlg.editEeprom[1]);

            // Only the changed byte is written, then the image is read back.
            Ui.Get<Button>(dlg, "butSaveChanges").PerformClick();
            Assert.True(Ui.Pump(() => form.eepromData[1] == 0x2D && !form.eepromFlag, Image));
            Assert.Equal(new[] { "Q2D@0001" }, controller.Written);

            Ui.Get<Button>(dlg, "butLoadDefault").PerformClick();
            // Byte 63 of the defaults is 64, so this value means the last default has arrived.
            Assert.True(Ui.Pump(() => dlg.editEeprom[63] == 64, Image));
            Assert.Equal(controller.Memory.Skip(128).Take(64), dlg.editEeprom);

            controller.Writes.Clear();
            // The 64 writes go one a tick; a faster tick also shortens the wait for each "OK".
            Ui.Get<Timer>(dlg, "timer1").Interval = 100;
            Ui.Get<Button>(dlg, "butSaveDefault").PerformClick();
            Assert.True(Ui.Pump(() => controller.Written.Length == 64 && Ui.Get<bool>(dlg, "eeWriteActive") == false, Image));
            // Each store carries value a + 1 for address 0x80 + a; Substring(1) drops the leading
            // Q.
            Assert.Equal(Enumerable.Range(0, 64).Select(a => (a + 1).ToString("X2") + "@" + (a + 0x80).ToString("X4")),
                controller.Written.Select(w => w.Substring(1)));

            // The defaults differ from the stored image, so closing asks first.
            Ui.OnMessageBox(text => answer = text, DialogResult.Cancel);
            dlg.Close();
            Assert.Equal("Unsaved changes. Really close?", answer);
            // Cancel leaves the dialog open; Editor closes it afterwards with OK.
            Assert.True(dlg.Visible);
        });
    }

    [Fact]
    public void The_byte_IP_and_MAC_rows_change_just_their_bytes_and_refuse_bad_entries()
    {
        Controller controller = new Controller();
        // The values 3 × a make every byte distinct, so any stray change shows up in the
        // full-array comparison.
        for (int a = 0; a < 64; a++) controller.Memory[a] = (byte)(3 * a);
        Editor(controller, (form, dlg) =>
        {
            byte[] expected = (byte[])dlg.editEeprom.Clone();
            // "zz" and "100" must be refused and "0x7E" accepted into byte 0.
            Edit<EEditByteDlg>(dlg, 0, "zz", "100", "0x7E");
            expected[0] = 0x7E;
            // Five groups, and a one-digit last group, are refused; the six bytes land at 0x18 to
            // 0x1D.
            Edit<EEditMacDlg>(dlg, 13, "DE-AD-BE-EF-00", "DE-AD-BE-EF-00-1", "DE-AD-BE-EF-00-01");
            new byte[] { 0xDE, 0xAD, 0xBE, 0xEF, 0x00, 0x01 }.CopyTo(expected, 0x18);
            Edit<EEditIPDlg>(dlg, 14, "10.1.2", "10.1.2.256", "10.1.2.3");
            new byte[] { 10, 1, 2, 3 }.CopyTo(expected, 0x1E);
            Assert.Equal(expected, dlg.editEeprom);
            Assert.Equal("DE-AD-BE-EF-00-01", Ui.Get<ListView>(dlg, "tbl").Items[13].SubItems[1].Text);
        });
    }

    [Fact]
    public void Rows_keep_their_values_little_endian_and_fall_back_to_9600_Bd()
    {
        byte[] image = new byte[64];
        image[1] = 0x2C;
        image[2] = 0x01;
        image[7] = 0x10;
        image[8] = 0x0E;
        image[0x17] = 6;                                // No such speed
        IntListViewItem number = new IntListViewItem("Encoder1", "pulses", 0, 65535, 1, image);
        // Bytes 7 and 8 hold 0x0E10 = 3600 tenths, which is shown as 360 degrees.
        DegListViewItem degrees = new DegListViewItem("Rotation range", "degrees", 0.1, 720, 7, image);
        BaudListViewItem baud = new BaudListViewItem("Speed COM port", 0x17, image);
        Assert.Equal("300 pulses", number.SubItems[1].Text);
        Assert.Equal("360 degrees", degrees.SubItems[1].Text);
        Assert.Equal("9600 Bd", baud.SubItems[1].Text);

        number.value = 0xABCD;
        number.WriteValue(ref image);
        degrees.value = 123;
        degrees.WriteValue(ref image);
        baud.value = 5;
        baud.WriteValue(ref image);
        Assert.Equal(new byte[] { 0xCD, 0xAB }, image.Skip(1).Take(2));
        Assert.Equal(new byte[] { 123, 0 }, image.Skip(7).Take(2));
        // 123 tenths is 12.3, formatted with the current culture just as the row formats it.
        Assert.Equal(12.3.ToString() + " degrees", degrees.SubItems[1].Text);
        Assert.Equal("300 Bd", baud.SubItems[1].Text);
        Assert.Equal(5, image[0x17]);

        Assert.Equal(31, EepromDlg.Hex2Int("0x1F"));
        Assert.Equal(255, EepromDlg.Hex2Int("ff"));
        // An invalid hex digit yields -1.
        Assert.Equal(-1, EepromDlg.Hex2Int("1G"));
    }
}
