/*
 * Drives the simulator form end to end over a pair of linked serial ports. Each test goes through
 * Run, which waits until the form's port is open and then plays the other end of the link through
 * FarEnd, sending commands and waiting for replies. Private controls and flags are read by name
 * through Ui.Get to check the form's state. Protocol modes are picked by checking radio buttons.
 * Ui.Pump lets the form handle its messages while a condition is polled, so movement and reports
 * that unfold over time can progress before a check fails.
 */
using System;
using System.IO;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using ProtocolSim;
using Xunit;

public class ProtocolSimTests
{
    /// <summary>
    /// Starts the simulator as Program.Main does, over a new socat pair: it opens COM6, and the
    /// test talks to it on COM1.
    /// </summary>
    static void Run(Action<ProtSim, FarEnd> test)
    {
        // The pair is created before the form so COM6 exists when Show opens it, and the using
        // order disposes it after the form.
        using (Pty pty = new Pty())
        using (ProtSim sim = new ProtSim())
        {
            try
            {
                sim.Show();
                // serPort is read through dynamic. The assertion relies on Ui.Pump returning
                // whether IsOpen came true while it polled.
                Assert.True(Ui.Pump(() => ((dynamic)Ui.Get<object>(sim, "serPort")).IsOpen), "COM6 not opened");
                // The far end opens only once COM6 is open, and it is disposed before Ui.CloseAll
                // runs in the finally block.
                using (FarEnd far = new FarEnd("COM1"))
                    test(sim, far);
            }
            finally { Ui.CloseAll(); }
        }
    }

    static void Choose(ProtSim sim, string button)
    {
        // Checking a radio button is the only way these tests switch the simulator's protocol
        // mode.
        Ui.Get<RadioButton>(sim, button).Checked = true;
    }

    static void Exchange(FarEnd far, string command, string reply)
    {
        // Clearing first means WaitFor and Rx see only what arrives after this command, which the
        // exact comparison of Rx depends on.
        far.Clear();
        far.Send(command);
        // The reply may be only a prefix, as with "AZ=", and an empty command just waits for data
        // sent unasked.
        Assert.True(far.WaitFor(reply), "no " + reply + " in " + far.Rx);
    }

    static void Expect(Func<bool> state, string what)
    {
        Assert.True(Ui.Pump(state), what);
    }

    static bool Moving(ProtSim sim, string flag)
    {
        // The flags read this way are moveCW, moveCCW and manualMove.
        return Ui.Get<bool>(sim, flag);
    }

    [Fact]
    public void Starts_on_COM6_at_9600_with_the_port_and_baud_lists()
    {
        Run((sim, far) =>
        {
            ComboBox bauds = Ui.Get<ComboBox>(sim, "cbBaud"), ports = Ui.Get<ComboBox>(sim, "cbComPort");
            Assert.Equal(new object[] { 300, 600, 1200, 2400, 4800, 9600, 19200, 38400 }, bauds.Items.Cast<object>());
            Assert.Equal(9600, bauds.SelectedItem);
            // The port list runs from COM1 to COM64, so the 64th entry is COM64.
            Assert.Equal(64, ports.Items.Count);
            Assert.Equal("COM64", ports.Items[63]);
            dynamic port = Ui.Get<object>(sim, "serPort");
            Assert.Equal("COM6", port.PortName);
            Assert.Equal(9600, port.BaudRate);
            Assert.StartsWith("Antenna Rotator Protocol Simulator ver. ", sim.Text);
            // With no mode chosen, a plain C is already answered in the +0180 form for the
            // starting bearing of 180.
            Exchange(far, "C\r", "+0180\r");
        });
    }

    [Fact]
    public void The_rotor_ramps_to_the_target_and_halts_at_the_end_stops()
    {
        Run((sim, far) =>
        {
            Label status = Ui.Get<Label>(sim, "lbStatus");
            Choose(sim, "rbGs232a");
            far.Send("M190\r");
            Expect(() => status.Text == "RAMP CW", "no ramp");
            Expect(() => status.Text == "MOVE CW", "no full speed");
            Expect(() => status.Text == "STOPPED", "no stop");
            // The rotor may stop past the target, so any bearing from 190 to 200 passes.
            Assert.InRange(sim.Position, 190.0, 200.0);

            // Starting two degrees from each end, the rotor must halt exactly at 360 or 0 with
            // zero speed rather than run past the stop.
            sim.Position = 358;
            far.Send("R\r");
            Expect(() => sim.Position == 360 && sim.Speed == 0 && status.Text == "STOPPED", "no CW end stop");
            sim.Position = 2;
            far.Send("L\r");
            Expect(() => sim.Position == 0 && sim.Speed == 0 && status.Text == "STOPPED", "no CCW end stop");
        });
    }

    [Fact]
    public void None_drops_commands_and_GS232A_and_GS232B_report_the_bearing_and_take_targets_and_moves()
    {
        Run((sim, far) =>
        {
            Choose(sim, "rbNone");                              // Drops what it receives
            far.Send("C\r");
            // Gives the dropped command time to be handled before the mode changes.
            Ui.Pump(500);
            Choose(sim, "rbGs232a");
            Exchange(far, "C2\r", "+0180+0000\r");
            // The whole buffer equals the reply, so C2 is answered once, with both axes and
            // nothing more.
            Assert.Equal("+0180+0000\r", far.Rx);
            Exchange(far, "C\r", "+0180\r");
            Choose(sim, "rbGs232b");
            Exchange(far, "C\r", "AZ=180\r");
            Exchange(far, "C2\r", "AZ=180EL=000\r");

            far.Send("M190\r");
            // From 180 a target of 190 turns clockwise, and the next target of 170 turns
            // counter-clockwise.
            Expect(() => sim.Command == 190 && Moving(sim, "moveCW"), "no M target");
            far.Send("W170 010\r");
            Expect(() => sim.Command == 170 && Moving(sim, "moveCCW"), "no W target");
            far.Send("M90\r");                                // Not three digits: ignored
            // This exchange also makes sure M90 has been handled before Command is checked to
            // still be 170.
            Exchange(far, "C\r", "AZ=");
            Assert.Equal(170, sim.Command);
            far.Send("R\r");
            // R sets both moveCW and manualMove, and S clears both.
            Expect(() => Moving(sim, "moveCW") && Moving(sim, "manualMove"), "no R");
            far.Send("S\r");
            Expect(() => !Moving(sim, "moveCW") && !Moving(sim, "manualMove"), "no S");
            far.Send("L\r");
            Expect(() => Moving(sim, "moveCCW"), "no L");
            far.Send("A\r");
            Expect(() => !Moving(sim, "moveCCW"), "no A");
        });
    }

    [Fact]
    public void M2_and_M2_Old_report_both_axes_take_targets_and_send_cyclic_reports()
    {
        Run((sim, far) =>
        {
            Choose(sim, "rbM2");
            Exchange(far, "A\r", "A=180.0 S=1 S\r\n");
            Exchange(far, "E\r", "E=0.0 S=0 S\r\n");
            far.Send("200\r");                                // A bare number after E is not azimuth
            // A bare carriage return repeats the elevation report, which shows the last axis asked
            // for is kept and the 200 was not taken as an azimuth target.
            Exchange(far, "\r", "E=0.0 S=0 S\r\n");
            Assert.Equal(180, sim.Command);

            Choose(sim, "rbM2old");
            Exchange(far, "E\r", "E P= 001   S=9 ST\r\n");
            Exchange(far, "A\r", "A P= 180   S=9 ST\r\n");
            far.Send("U\r");
            Exchange(far, "", "A P= 180   S=9 ST\r\n");      // Unasked, once a second
            far.Send("N\r");
            // The first pump lets N take effect and lets any report already under way arrive
            // before the buffer is cleared. The 1500 ms of silence then covers more than one
            // one-second period.
            Ui.Pump(300);
            far.Clear();
            Ui.Pump(1500);
            Assert.Equal("", far.Rx);

            far.Send("A190\r");
            Expect(() => sim.Command == 190 && Moving(sim, "moveCW"), "no target");
            far.Send("S\r");
            Expect(() => !Moving(sim, "moveCW"), "no stop");
        });
    }

    [Fact]
    public void DCU1_reports_the_bearing_moves_to_a_stored_heading_and_stops()
    {
        Run((sim, far) =>
        {
            Choose(sim, "rbDcu1");
            Exchange(far, "AI1;", "180;");
            // AP1 followed by 200 only stores the heading, and AM1 later starts the move to it.
            far.Send("AP1200;");
            Exchange(far, "AI1;", "180;");
            Assert.Equal(180, sim.Command);                   // Stored only
            far.Send("AM1;");
            Expect(() => sim.Command == 200 && Moving(sim, "moveCW"), "no move");
            // A bare ';' ends the movement.
            far.Send(";");
            Expect(() => !Moving(sim, "moveCW"), "no stop");
        });
    }

    [Fact]
    public void AlphaSpid_answers_status_frames_and_takes_set_and_stop_frames()
    {
        Run((sim, far) =>
        {
            Choose(sim, "rbAlpha");
            // 180 degrees is 540.0 offset by 360, sent as the digits 5 4 0 0.
            Exchange(far, "W0000000000\x1f ", "W\x05\x04\x00\x00\x01\x03\x06\x00\x00\x01 ");
            far.Send("W0550\u000100000/ ");                     // 550 at one step a degree
            Expect(() => sim.Command == 190 && Moving(sim, "moveCW"), "no set");
            // A frame of the same length with a different command byte stops the motion.
            far.Send("W0000000000\x0f ");
            Expect(() => !Moving(sim, "moveCW"), "no stop");
        });
    }

    [Fact]
    public void Prosistel_answers_position_and_target_frames_and_stops_on_the_stop_codes()
    {
        Run((sim, far) =>
        {
            Choose(sim, "rbProsistel");
            // Frames start with STX, and the position reply echoes the address and command before
            // the bearing.
            Exchange(far, "\u0002A?\r", "\u0002A,?,180,R\r");
            Exchange(far, "\u0002AG190\r", "\u0002A,G,190=R\r");
            Expect(() => sim.Command == 190 && Moving(sim, "moveCW"), "no target");
            // A target of 999 is answered like any target but stops the rotor and leaves Command
            // at 190.
            Exchange(far, "\u0002AG999\r", "\u0002A,G,999=R\r");
            Expect(() => !Moving(sim, "moveCW"), "no stop");
            Assert.Equal(190, sim.Command);
        });
    }

    [Fact]
    public void ArdRot_detects_the_protocol_of_each_command()
    {
        Run((sim, far) =>
        {
            Label protocol = Ui.Get<Label>(sim, "lbProt");
            // In this default mode the reply format follows the detected protocol, and cbGs232b
            // switches GS232 replies to the AZ= form.
            Exchange(far, "C\r", "+0180\r");
            Expect(() => protocol.Text == "GS232", protocol.Text);
            Ui.Get<CheckBox>(sim, "cbGs232b").Checked = true;
            Exchange(far, "C\r", "AZ=180\r");

            Exchange(far, "AI1;", "180;");
            Expect(() => protocol.Text == "DCU", protocol.Text);
            far.Send("A\r");                                  // A stop under DCU-1, not an M2 request
            Exchange(far, "AI1;", "180;");
            Assert.DoesNotContain("A=", far.Rx);

            far.Send("U\r");
            Exchange(far, "", "A=180.0 S=9 S\r\n");           // M2 cyclic report
            Expect(() => protocol.Text == "M2", protocol.Text);
            far.Send("N\r");
            // After N stops the cyclic reports, a plain A again gets the M2 reply.
            Exchange(far, "A\r", "A=180.0 S=1 S\r\n");

            far.Send("M200\r");
            // Each command is classified by its own shape, so M200 switches back to GS232 and A190
            // to M2 while both targets are still taken.
            Expect(() => protocol.Text == "GS232" && sim.Command == 200, protocol.Text);
            far.Send("A190\r");
            Expect(() => protocol.Text == "M2" && sim.Command == 190, protocol.Text);
        });
    }

    [Fact]
    public void The_log_labels_colours_lists_in_hex_suspends_clears_and_saves()
    {
        Run((sim, far) =>
        {
            RichTextBox log = Ui.Get<RichTextBox>(sim, "rtbData");
            Choose(sim, "rbGs232a");
            Exchange(far, "C\r", "+0180\r");
            // Each line is tagged Rx or Tx, keeps the raw carriage return and ends with CRLF.
            // Received text is blue and sent text red.
            Expect(() => log.Text == "Rx: C\r\r\nTx: +0180\r", log.Text);
            log.Select(0, 1);
            Assert.Equal(Color.Blue, log.SelectionColor);
            log.Select(log.Text.IndexOf("Tx"), 1);
            Assert.Equal(Color.Red, log.SelectionColor);

            Ui.Get<CheckBox>(sim, "cbHex").Checked = true;
            Exchange(far, "C\r", "+0180\r");
            // In hex mode each byte is two upper-case digits and a space, so "C\r" becomes "43 0D
            // ".
            Expect(() => log.Text.EndsWith("\r\nRx: 43 0D \r\nTx: 2B 30 31 38 30 0D "), log.Text);

            Ui.Get<CheckBox>(sim, "cbSuspend").Checked = true;
            string before = log.Text;
            Exchange(far, "C\r", "+0180\r");
            Ui.Pump(300);
            // While suspended, traffic is still answered but nothing is added to the log.
            Assert.Equal(before, log.Text);

            Ui.Get<Button>(sim, "butClear").PerformClick();
            Assert.Equal("", log.Text);
            Ui.Get<CheckBox>(sim, "cbSuspend").Checked = false;
            Exchange(far, "C\r", "+0180\r");
            // Hex mode stays on after clearing, so the new entry starts the log in hex.
            Expect(() => log.Text == "Rx: 43 0D \r\nTx: 2B 30 31 38 30 0D ", log.Text);

            string file = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            // The handler is registered before the click because the dialog opens inside
            // PerformClick.
            Ui.WhenShown(f => f.GetType().Name == "DialogForm", dialog =>
            {
                foreach (ComboBox box in dialog.Controls.OfType<ComboBox>()) box.Text = file;   // File name and type
                dialog.Controls.OfType<Button>().First(b => b.Text == "Save").PerformClick();
            });
            Ui.Get<Button>(sim, "butSave").PerformClick();
            // The saved file must hold exactly the log's text.
            Assert.Equal(log.Text, File.ReadAllText(file));
            File.Delete(file);
        });
    }

    [Fact]
    public void Direct_Tx_sends_the_text_plain_or_with_each_line_end()
    {
        Run((sim, far) =>
        {
            Ui.Get<Button>(sim, "butDirect").PerformClick();
            TxDlg dlg = Application.OpenForms.OfType<TxDlg>().Single();
            Ui.Get<TextBox>(dlg, "textTlg").Text = "hi";
            foreach (string button in new[] { "butSend", "butSendCRLF", "butSendCR", "butSendLF", "butSendLFCR" })
                Ui.Get<Button>(dlg, button).PerformClick();
            // The five buttons in order send "hi" plain, then with CRLF, CR, LF and LFCR, and the
            // far end receives them joined in that order.
            Assert.True(far.WaitFor("hihi\r\nhi\rhi\nhi\n\r"), far.Rx);
            // dlg.text holds the last string sent, with its line end.
            Assert.Equal("hi\n\r", dlg.text);
            dlg.Close();
        });
    }

    [Fact]
    public void The_manual_buttons_turn_the_rotor_while_held()
    {
        Run((sim, far) =>
        {
            Label status = Ui.Get<Label>(sim, "lbStatus");
            Button cw = Ui.Get<Button>(sim, "butCW"), ccw = Ui.Get<Button>(sim, "butCCW");
            MouseEventArgs mouse = new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0);
            // Ui.Call invokes the protected handlers, so holding and releasing a button is
            // simulated without real input.
            Ui.Call(cw, "OnMouseDown", mouse);
            Expect(() => status.Text == "MOVE CW", status.Text);
            Ui.Call(cw, "OnMouseUp", mouse);
            Expect(() => status.Text == "STOPPED", status.Text);
            // The space key holds a button the same way the mouse does.
            Ui.Call(ccw, "OnKeyDown", new KeyEventArgs(Keys.Space));
            Expect(() => status.Text == "MOVE CCW", status.Text);
            Ui.Call(ccw, "OnKeyUp", new KeyEventArgs(Keys.Space));
            Expect(() => status.Text == "STOPPED", status.Text);
        });
    }

    [Fact]
    public void A_change_of_port_or_baud_reopens_the_port()
    {
        Run((sim, far) =>
        {
            // Closing the far end frees COM1 for the form to open later.
            far.Dispose();
            ComboBox ports = Ui.Get<ComboBox>(sim, "cbComPort");
            dynamic port = Ui.Get<object>(sim, "serPort");
            string message = null;
            // Message boxes are captured instead of shown, so the error for a missing port can be
            // checked.
            Ui.OnMessageBox(text => message = text);
            ports.SelectedItem = "COM2";
            Assert.Equal("The port 'COM2' does not exist.", message);
            Assert.False(port.IsOpen);

            ports.SelectedItem = "COM1";
            Ui.Get<ComboBox>(sim, "cbBaud").SelectedItem = 4800;
            // The port is checked right after the selections change, with no pumping, so the
            // reopen has to complete during the change itself.
            Assert.True(port.IsOpen);
            Assert.Equal("COM1", port.PortName);
            Assert.Equal(4800, port.BaudRate);
            // With the form now on COM1, the test talks to it through COM6.
            using (FarEnd com6 = new FarEnd("COM6"))
                Exchange(com6, "C\r", "+0180\r");
        });
    }
}
