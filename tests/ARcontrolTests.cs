/*
 * End-to-end tests that start the main window over a socat pseudo-terminal pair and play the
 * rotator at the pair's far end or behind a loopback TCP listener, then check what the form shows
 * and sends. Run writes or deletes the settings file before the form is built, so each test starts
 * from a known configuration, and afterwards it tears down the form, port, culture and file. The
 * form is driven through its private handlers and fields by reflection. Waits pump the message
 * loop until a condition holds or a time limit passes. Modal dialogs are answered by timers that
 * are queued with WhenShown before the click that opens them.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Windows.Forms;
using ARcontrol;
using Xunit;

public class ARcontrolTests
{
    /// <summary>
    /// The form reads its settings from this file at start and writes them back here on close.
    /// </summary>
    static readonly string Ini = Path.Combine(Application.StartupPath, "ARcontrol.ini");
    static readonly string DefaultMap = Path.Combine(Application.StartupPath, "default.png");

    /// <summary>
    /// Starts the main window as Program.Main does, over a new socat pair, runs the test on it
    /// and closes it again; with no settings file COM1 of the pair is opened. A culture the test
    /// sets is undone.
    /// </summary>
    internal static void Run(Action<MainForm> test, string ini = null)
    {
        CultureInfo culture = CultureInfo.CurrentCulture;
        // This must happen before MainForm is constructed. With no file the form falls back to
        // COM1 at 9600, as the first test checks.
        if (ini == null) File.Delete(Ini);
        else File.WriteAllText(Ini, ini);
        // The pair is made before the form so that the name COM1 resolves to the pair's link in
        // the working folder that Pty sets.
        using (Pty pty = new Pty())
        {
            MainForm form = new MainForm();
            try
            {
                form.Show();
                // Lets start-up events and the first poll run before the test inspects the form.
                Ui.Pump(200);
                test(form);
            }
            finally
            {
                // Runs first so that a test which failed inside a modal dialog leaves no dialog or
                // timer behind to affect the next test.
                Ui.CloseAll();
                CultureInfo.CurrentCulture = culture;
                // Tests set this as well as CurrentCulture so that threads started afterwards also
                // follow the culture. Null returns them to the system default.
                CultureInfo.DefaultThreadCurrentCulture = null;
                form.Dispose();
                // The field is read by reflection and closed through dynamic, so the pty is
                // released before Pty kills socat. It is null when no port was made.
                dynamic port = Ui.Get<object>(form, "comPort");
                if (port != null) port.Close();
                // Deleted again because closing the form writes the settings back.
                File.Delete(Ini);
            }
        }
    }

    static void Click(MainForm form, MouseButtons button, int x, int y)
    {
        // The handler is invoked directly with map coordinates and a null sender, as a single
        // click.
        Ui.Call(form, "map_MouseClick", null, new MouseEventArgs(button, 1, x, y, 0));
    }

    /// <summary>
    /// Reads one byte per char while pumping, until the expected text appears or the default five
    /// seconds pass. It returns everything collected, matched or not, so callers assert on the
    /// result.
    /// </summary>
    static string Receive(TcpClient client, string expected)
    {
        StringBuilder sb = new StringBuilder();
        Ui.Pump(() =>
        {
            while (client.Available > 0) sb.Append((char)client.GetStream().ReadByte());
            return sb.ToString().Contains(expected);
        });
        return sb.ToString();
    }

    [Fact]
    public void Starts_on_COM1_at_9600_with_the_default_map_when_nothing_is_set()
    {
        File.Copy("default.png", DefaultMap, true);
        try
        {
            Run(form =>
            {
                dynamic port = Ui.Get<object>(form, "comPort");
                Assert.True(port.IsOpen);
                Assert.Equal("COM1", port.PortName);
                Assert.Equal(9600, port.BaudRate);
                Assert.True(Ui.Get<Button>(form, "butEeprom").Visible);
                Assert.NotNull(Ui.Get<PictureBox>(form, "map").Image);
            });
        }
        finally { File.Delete(DefaultMap); }
    }

    [Fact]
    public void Shows_the_bearing_the_rotator_reports_and_question_marks_when_it_is_silent()
    {
        // The FarEnd lambda captures this variable, so each reassignment below changes the answer
        // to every later "C" poll.
        string reply = "AZ=000\r";                  // The bearing the form starts with
        Run(form =>
        {
            using (FarEnd rotator = new FarEnd("COM6", line => line == "C" ? reply : null))
            {
                Label az = Ui.Get<Label>(form, "lbActual");
                Assert.True(Ui.Pump(() => az.Text == "Az = 0"), az.Text);

                reply = "AZ=123\r";
                Assert.True(Ui.Pump(() => az.Text == "Az = 123"), az.Text);
                Assert.Equal(123.0, Ui.Get<double>(form, "actualAz"));

                // A second reply format; its leading zeros are dropped in the label.
                reply = "+0045\r";
                Assert.True(Ui.Pump(() => az.Text == "Az = 45"), az.Text);

                reply = null;
                // The longer limit allows for the form showing ??? only after the rotator has been
                // silent for a while.
                Assert.True(Ui.Pump(() => az.Text == "???", 8000), az.Text);
                Assert.Equal(Color.Red, az.BackColor);

                reply = "+0045\r";                     // The same bearing as before the silence
                Assert.True(Ui.Pump(() => az.Text == "Az = 45"), az.Text);
                Assert.Equal(Color.White, az.BackColor);

                // Both are set. The label must now use a comma while the reply keeps its dot.
                CultureInfo.CurrentCulture = CultureInfo.DefaultThreadCurrentCulture = new CultureInfo("de-DE");
                reply = "AZ=12.5\r";                      // A dot whatever the user's decimal separator
                Assert.True(Ui.Pump(() => az.Text == "Az = 12,5"), az.Text);
            }
        });
    }

    [Fact]
    public void A_left_click_on_the_map_sends_the_bearing_of_that_point()
    {
        Run(form =>
        {
            using (FarEnd rotator = new FarEnd("COM6"))
            {
                PictureBox map = Ui.Get<PictureBox>(form, "map");
                // Relative to the map's centre this point is as far right as it is down, so it
                // lies 45° past east, which is 135° clockwise from north. The bearing is sent
                // zero-padded to three digits and ended by CR LF.
                Click(form, MouseButtons.Left, map.Width, map.Height);   // South-east corner
                Assert.True(rotator.WaitFor("M135\r\n"), rotator.Rx);
                Assert.Equal(135.0, form.Azimuth, 6);
            }
        });
    }

    [Fact]
    public void Any_other_click_asks_for_the_bearing_and_sends_it()
    {
        Run(form =>
        {
            using (FarEnd rotator = new FarEnd("COM6"))
            {
                string message = null;
                // Queued before the click because the right click opens CmdDlg modally and
                // ShowDialog blocks this thread. The timer still fires inside that dialog's loop.
                Ui.WhenShown<CmdDlg>(dlg =>
                {
                    // Queued inside the dialog callback so that it catches the box raised by the
                    // invalid entry. The dialog must stay open after that box so that 42 can then
                    // be accepted and sent as M042.
                    Ui.OnMessageBox(text => message = text);
                    Ui.Get<TextBox>(dlg, "txtValue").Text = "north";
                    Ui.Get<Button>(dlg, "butOK").PerformClick();
                    Assert.True(dlg.Visible);
                    Ui.Get<TextBox>(dlg, "txtValue").Text = "42";
                    Ui.Get<Button>(dlg, "butOK").PerformClick();
                });
                Click(form, MouseButtons.Right, 5, 5);
                Assert.Equal("Wrong entry", message);
                Assert.True(rotator.WaitFor("M042\r\n"), rotator.Rx);
                Assert.Equal(42.0, form.Azimuth, 6);
            }
        });
    }

    [Fact]
    public void The_buttons_turn_and_stop_the_rotator()
    {
        Run(form =>
        {
            using (FarEnd rotator = new FarEnd("COM6"))
            {
                Ui.Get<Button>(form, "butCCW").PerformClick();
                Ui.Get<Button>(form, "butStop").PerformClick();
                Ui.Get<Button>(form, "butCW").PerformClick();
                string nl = Environment.NewLine;
                // The button commands end with Environment.NewLine, whereas bearing commands end
                // with CR LF.
                Assert.True(rotator.WaitFor("L" + nl + "S" + nl + "R" + nl), rotator.Rx);
            }
        });
    }

    [Fact]
    public void Setup_switches_to_TCP_where_polling_and_commands_go_over_the_socket()
    {
        // Port 0 lets the system choose a free port, which is read back when the dialog is filled
        // in.
        TcpListener server = new TcpListener(IPAddress.Loopback, 0);
        server.Start();
        string map = Path.GetTempFileName();
        File.Copy("default.png", map, true);
        TcpClient client = null;
        try
        {
            Run(form =>
            {
                // No map is shown yet because this test gives neither a settings file nor
                // default.png in the startup folder.
                Assert.Null(Ui.Get<PictureBox>(form, "map").Image);
                string message = null, error = null;
                for (int i = 0; i < 2; i++)                 // OK on TCP again, with the link up, reconnects
                {
                    Ui.WhenShown<Setup>(dlg =>
                    {
                        // The dialog starts from the current serial settings, which are the
                        // defaults here.
                        Assert.Equal("COM1", dlg.comPort);
                        Assert.Equal(9600, dlg.comBaud);
                        dlg.rbCOM.Checked = false;
                        dlg.txtIP.Text = "127.0.0.1";
                        dlg.textMap.Text = map;
                        if (i == 0)
                        {
                            dlg.txtPort.Text = "tcp";
                            Ui.OnMessageBox(text => message = text);
                            Ui.Get<Button>(dlg, "butOK").PerformClick();
                            // Any box after the first one is captured in error and reported by the
                            // asserts below.
                            Ui.OnMessageBox(text => error = text);  // None is expected from here on
                        }
                        dlg.txtPort.Text = ((IPEndPoint)server.LocalEndpoint).Port.ToString();
                        Ui.Get<Button>(dlg, "butOK").PerformClick();
                    });
                    Ui.Call(form, "butSetup_Click", null, EventArgs.Empty);
                    // On the second pass this still holds the text from the first pass, because it
                    // is never reset.
                    Assert.Equal("Wrong entry", message);
                    Assert.True(Ui.Pump(() => server.Pending()), "no connection: " + error);
                    // On the second pass the previous connection is closed, and the reconnect that
                    // OK caused is accepted.
                    if (client != null) client.Close();
                    client = server.AcceptTcpClient();
                    // Waiting for the first poll ensures that the reply arrives while the form is
                    // connected and polling.
                    Receive(client, "C\r\n");
                    // The count is the exact byte length of "AZ=77\r\n" or "AZ=78\r\n".
                    client.GetStream().Write(Encoding.ASCII.GetBytes("AZ=" + (77 + i) + "\r\n"), 0, 7);
                    Assert.True(Ui.Pump(() => Ui.Get<Label>(form, "lbActual").Text == "Az = " + (77 + i)));
                    Ui.Get<Button>(form, "butCW").PerformClick();
                    Assert.Contains("R" + Environment.NewLine, Receive(client, "R" + Environment.NewLine));
                    Assert.Null(error);
                }
                Assert.NotNull(Ui.Get<PictureBox>(form, "map").Image);
                // The EEPROM button is hidden in TCP mode.
                Assert.False(Ui.Get<Button>(form, "butEeprom").Visible);

                // A zero linger makes Close send a reset instead of an orderly shutdown.
                client.Client.LingerState = new LingerOption(true, 0);
                client.Close();                             // A reset: the next tick connects again
                Assert.True(Ui.Pump(() => server.Pending()), "no connection after a reset: " + error);
                client = server.AcceptTcpClient();
                // A fraction in the bearing has a dot whatever the user's decimal separator.
                CultureInfo.CurrentCulture = CultureInfo.DefaultThreadCurrentCulture = new CultureInfo("de-DE");
                // Nine bytes is the exact length of "AZ=79.5\r\n".
                client.GetStream().Write(Encoding.ASCII.GetBytes("AZ=79.5\r\n"), 0, 9);
                Assert.True(Ui.Pump(() => Ui.Get<Label>(form, "lbActual").Text == "Az = 79,5"), Ui.Get<Label>(form, "lbActual").Text);
            });
        }
        finally
        {
            if (client != null) client.Close();
            server.Stop();
            File.Delete(map);
        }
    }

    [Fact]
    public void Settings_are_read_at_start_and_written_back_on_close()
    {
        string map = Path.GetTempFileName();
        File.Copy("default.png", map, true);
        // One field per line, in the order the form reads and writes them. The trailing empty
        // string gives the file a final newline, which the round-trip comparison needs.
        string ini = string.Join(Environment.NewLine, "1", "127.0.0.1", "4533", "COM1", map, "600", "700", "4800", "");
        Run(form =>
        {
            Assert.Equal(600, form.Width);
            Assert.Equal(700, form.Height);
            Assert.Equal(4800, (int)((dynamic)Ui.Get<object>(form, "comPort")).BaudRate);
            Assert.NotNull(Ui.Get<PictureBox>(form, "map").Image);
            // Deleting the file first proves that the text read back was written by the close.
            File.Delete(Ini);
            form.Close();
            Assert.Equal(ini, File.ReadAllText(Ini));
        }, ini);
        File.Delete(map);
    }

    [Fact]
    public void Resizing_keeps_the_map_square_and_spreads_the_buttons_under_it()
    {
        Run(form =>
        {
            form.Width = 800;
            // The handler is called directly because setting Width does not raise ResizeEnd.
            Ui.Call(form, "MainForm_ResizeEnd", null, EventArgs.Empty);
            PictureBox map = Ui.Get<PictureBox>(form, "map");
            Button ccw = Ui.Get<Button>(form, "butCCW"), stop = Ui.Get<Button>(form, "butStop"), cw = Ui.Get<Button>(form, "butCW");
            Assert.Equal(map.Width, map.Height);
            Assert.True(map.Width > 700);
            Assert.Equal(ccw.Width, stop.Width);
            Assert.Equal(cw.Width, stop.Width);
            // The buttons must sit left to right with gaps between them and must not extend past
            // the map's right edge.
            Assert.True(ccw.Right < stop.Left && stop.Right < cw.Left && cw.Right <= map.Right);
        });
    }
}
