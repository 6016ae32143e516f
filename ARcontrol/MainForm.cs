/*
 * Sends position commands to a remote azimuth controller over a serial port or a TCP socket,
 * picked by useCom, and draws the requested and reported azimuth as two arrows over a map image.
 * The constructor reads the settings, loads the map and connects. A 500 ms timer polls with C,
 * reconnects a dropped link and marks a stale reading. Replies come in on background threads,
 * where the serial handler or RxCallback parses them into actualAz and sets actualAzRcvd for the
 * timer. Over serial, the same handler also runs an EEPROM read chain and write acknowledgements
 * for the EEPROM dialog.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.IO.Ports;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;

namespace ARcontrol
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// The constructor sets this to the new form, so other classes can reach its public EEPROM
        /// members through a static field.
        /// </summary>
        public static MainForm mainForm = null;

        /// <summary>
        /// Gives azimuth in degrees: setting 90 stores PI/2 radians, and the setter repaints so the
        /// red target arrow moves.
        /// </summary>
        public double Azimuth
        {
            get { return azimuth * 180.0 / Math.PI; } //in angular degree
            set
            {
                azimuth = value * Math.PI / 180.0;
                map.Invalidate();
            }
        }

        private bool useCom;
        private string IpAddr;
        private int tcpPort;
        private string comPortName;
        private string mapFileName;
        private SerialPort comPort;
        private int comBaud = 9600;
        /// <summary>
        /// The target is kept in radians, while actualAz holds the last reported value in degrees.
        /// </summary>
        private double azimuth = 0.0; //in radians
        private double actualAz = 0.0;
        /// <summary>
        /// The receive threads set it and timer1_Tick reads and clears it on the UI thread.
        /// </summary>
        private volatile bool actualAzRcvd = false;
        private int actualAzTimeout = 0;
        private double lastAz = 0.0;

        // socket connection is always client = socket
        private Socket soc;
        /* ASCII  buffering */
        private int offset = 0;
        /// <summary>
        /// offset stays 0 and each receive asks for one byte, so only socbuf[0] is filled; socLine
        /// collects characters until a carriage return.
        /// </summary>
        private byte[] socbuf = new byte[5];
        private String socLine = "";

        ////EEEPROM
        public const int EE_LENGTH = 64;
        /// <summary>
        /// The defaults are a second 64-byte copy at device addresses 128 to 191, which
        /// ReadEeprom(true) reads into eepromDefault.
        /// </summary>
        public const int EE_DEF_OFFSET = 128;
        private int eepromAddr;
        public byte[] eepromData = new byte[EE_LENGTH];
        public byte[] eepromDefault = new byte[EE_LENGTH];
        /// <summary>
        /// State shared with the EEPROM dialog: replies are stored only while eepromFlag is true,
        /// readDefault picks the target array, and eepromOK becomes true when an OK line follows
        /// EepromWrite.
        /// </summary>
        public bool readDefault = false;
        public bool eepromFlag = false;
        public bool eepromOK = true;

        /// <summary>
        /// Keeps the timer's repeated Connect retries from opening a new message box each time;
        /// only a successful socket connect clears it.
        /// </summary>
        private bool errFlag = false;

        /// <summary>
        /// The order matters: the controls must exist before LoadSettings resizes them, and LoadMap
        /// and Connect use the file name and link settings it reads.
        /// </summary>
        public MainForm()
        {
            InitializeComponent();

            mainForm = this;

            LoadSettings();

            LoadMap();

            Connect();
        }

        /// <summary>
        /// Loads the configured file as a file URI, then default.png from the startup folder; if
        /// both throw, nothing is reported.
        /// </summary>
        void LoadMap()
        {
            try
            {
                map.Load("file:///" + mapFileName);
            }
            catch
            {
                try
                {
                    String sfile = "file:///" + Application.StartupPath + "\\" + "default.png";
                    map.Load(sfile);
                }
                catch { } //if dafault also fails then no map will be loaded
            }
        }

        /// <summary>
        /// Opens the link that useCom selects and closes the other. It runs at startup, after
        /// Setup, and on each timer tick that finds the link down.
        /// </summary>
        void Connect()
        {
            try
            {
                butEeprom.Visible = false;

                if (useCom)
                {
                    /* close socket if open */
                    if (soc != null && soc.Connected)
                    {
                        // soc is cleared first, so RxCallback leaves the closing socket to this code.
                        Socket old = soc;
                        soc = null;
                        old.Shutdown(SocketShutdown.Both);
                        old.Close();
                    }
                    
                    #region setup and open port
                    // The port and its handler are created once and reused; a NewLine of "\r"
                    // makes ReadLine split replies on carriage returns.
                    if (comPort == null)
                    {
                        comPort = new SerialPort();
                        comPort.BaudRate = comBaud;
                        comPort.NewLine = "\r";
                        comPort.DataReceived += new SerialDataReceivedEventHandler(comPort_DataReceived);                       
                    }

                    // An open port whose name or baud differs from the settings is closed, so the
                    // block below opens it again with the new values.
                    if (comPort.IsOpen && (comPort.PortName != comPortName || comPort.BaudRate != comBaud))
                    {
                        comPort.Close();
                    }

                    if (!comPort.IsOpen)
                    {
                        comPort.PortName = comPortName;
                        comPort.BaudRate = comBaud;
                        comPort.Open();

                        butEeprom.Visible = true;//enable EEPROM edit
                    }
                    #endregion
                }
                else
                {
                    /* close COM port if open */
                    if (comPort != null && comPort.IsOpen)
                    {
                        comPort.Close();
                        comPort = null;
                    }
                    #region setup and open socket
                    /* if not created create socket control */
                    if (soc == null)
                    {
                        soc = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
                    }

                    /* connect to server */
                    if (soc.Connected)
                    {
                        // A closed socket cannot connect again, so the reconnect needs a new one. It
                        // is put in soc first, so RxCallback leaves the closing socket to this code.
                        Socket old = soc;
                        soc = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
                        old.Shutdown(SocketShutdown.Both);
                        old.Close();
                    }
                    if (!soc.Connected)
                    {
                        // Connect blocks the UI thread until it succeeds or throws; after that,
                        // one-byte receives start and chain through RxCallback, with the socket as
                        // their state.
                        soc.Connect(IpAddr, tcpPort);
                        soc.BeginReceive(socbuf, offset, 1, SocketFlags.None, new AsyncCallback(RxCallback), soc);
                        errFlag = false;
                    }
                    #endregion
                }
            }
            catch (Exception ex)
            {
                if (!errFlag)
                {
                    errFlag = true;
                    MessageBox.Show(ex.Message);
                }
            }
        }

        /* callback for receiving each incoming character */
        private void RxCallback(IAsyncResult res)
        {
            // Called on a thread-pool thread; a receive of a socket that Connect or a previous
            // close has already cleared or replaced in soc ends here.
            Socket s = (Socket)res.AsyncState;
            if (soc != s) return;

            int nbbytes;

            // A reset by the peer, or a close by Connect, ends the link as the peer's close does.
            try { nbbytes = s.EndReceive(res); }
            catch { nbbytes = 0; }
            // A carriage return ends a line, line feeds are dropped, and any other byte is
            // appended as a char.
            if (nbbytes > 0)
            {
                char c = (char)socbuf[0];
                if (c == '\r')
                {
                    //AZ=359.px
                    try
                    {
                        // remove leading prefix, if any
                        if (socLine.StartsWith("AZ=")) socLine = socLine.Substring(3);
                        else if (socLine.StartsWith("+0")) socLine = socLine.Substring(2);

                        // For example, "AZ=123.4" parses to 123.4 and "+0123" to 123; a line that
                        // fails to parse is dropped and actualAz keeps its value.
                        actualAz = double.Parse(socLine, CultureInfo.InvariantCulture);
                        actualAzRcvd = true;
                    }
                    catch { }
                    socLine = "";
                }
                else
                {
                    if (c != '\n') socLine += c;
                }
                s.BeginReceive(socbuf, offset, 1, SocketFlags.None, new AsyncCallback(RxCallback), s);
            }
            else
            {
                // Zero bytes means the peer closed the connection; dropping soc lets the next
                // timer tick reconnect. Connect may already have put a new socket there.
                s.Close();
                // soc is cleared only while it still holds this socket, so one that Connect has
                // already put there is left alone.
                Interlocked.CompareExchange(ref soc, null, s);
            }
        }

        int Char2Number(char c)
        {
            if (c >= '0' && c <= '9') return c - '0';
            if (c >= 'A' && c <= 'F') return c - 'A' + 10;
            if (c >= 'a' && c <= 'f') return c - 'a' + 10;
            return -1;
        }

        /// <summary>
        /// Runs on the serial port's event thread and reads one line per event; every exception,
        /// parse errors included, is swallowed.
        /// </summary>
        void comPort_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            try
            {
                string s = comPort.ReadLine().Trim();
                //AZ=359.px
                if (s.StartsWith("AZ="))
                {
                    s = s.Substring(3);
                    actualAz = double.Parse(s, CultureInfo.InvariantCulture);
                    actualAzRcvd = true;
                    return;
                }

                if (s.StartsWith("+0"))
                {
                    s = s.Substring(2);
                    actualAz = double.Parse(s, CultureInfo.InvariantCulture);
                    actualAzRcvd = true;
                    return;
                }

                // Two-character lines are EEPROM replies: "OK" acknowledges EepromWrite, and any
                // other pair is a hex byte for the running read chain.
                if (s.Length == 2)
                {
                    if (s == "OK") eepromOK = true;
                    else if (eepromFlag)
                    {
                        if (readDefault)
                        {
                            // For example, the reply "3F" at eepromAddr 130 stores 16 * 3 + 15 =
                            // 63 in eepromDefault[2]; the chain stops once the address reaches
                            // 192.
                            eepromDefault[eepromAddr++ - EE_DEF_OFFSET] = (byte)(16 * Char2Number(s[0]) + Char2Number(s[1]));
                            if (eepromAddr >= EE_DEF_OFFSET + EE_LENGTH) eepromFlag = false;
                        }
                        else
                        {
                            eepromData[eepromAddr++] = (byte)(16 * Char2Number(s[0]) + Char2Number(s[1]));
                            if (eepromAddr >= EE_LENGTH) eepromFlag = false;
                        }

                        // While the chain runs, each stored byte requests the next address, so
                        // "B0005" follows once address 4 is stored.
                        if (eepromFlag)
                        {
                            String comm = "B" + eepromAddr.ToString("X4") + Environment.NewLine;
                            comPort.Write(comm);
                        }
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Writes one byte: addr 5 with data 200 sends "QC8@0005". eepromOK stays false until an OK
        /// line arrives, and comPort must be open.
        /// </summary>
        public void EepromWrite(int addr, byte data)
        {
            eepromOK = false;

            String comm = "Q" + data.ToString("X2") + "@" + addr.ToString("X4") + Environment.NewLine;
            comPort.Write(comm);
        }

        private void map_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // x and y run from -0.5 to 0.5 around the centre, with y growing downward; a click
                // exactly on the horizontal centre line is ignored.
                double x = (double)e.X / (double)map.Width - 0.5;
                double y = (double)e.Y / (double)map.Height - 0.5;
                if (y == 0.0) return;
                // Adding PI puts north at 0 and east at PI/2: the top centre gives Atan2(0, -0.5)
                // + PI = 2PI, sent as 360, and the bottom centre gives PI, sent as 180.
                azimuth = Math.Atan2(-x, y) + Math.PI;
                map.Invalidate();

                SendAzimuthCommand();
            }
            else
            {
                // Any button other than the left one asks for an azimuth in degrees through
                // CmdDlg.
                CmdDlg dlg = new CmdDlg();
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    Azimuth = dlg.command;
                    map.Invalidate();

                    SendAzimuthCommand();
                }
            }
        }

        /// <summary>
        /// Rounds to whole degrees padded to three digits, so 90.4 becomes "M090" with CR LF, and
        /// sends it on the active link; if that link is down, nothing is sent.
        /// </summary>
        private void SendAzimuthCommand()
        {
            String comm = "M" + Azimuth.ToString("000") + "\r\n";

            /* send request/command servo to given position */
            if (useCom)
            {
                if (comPort != null && comPort.IsOpen)
                {
                    comPort.Write(comm);
                }
            }
            else
            {
                if (soc != null && soc.Connected)
                {
                    byte[] buff = new byte[comm.Length];
                    for (int i = 0; i < comm.Length; i++) buff[i] = (byte)(comm[i]);
                    soc.Send(buff);
                }
            }
        }

        /// <summary>
        /// Draws two triangles with their tips on a circle around the centre: red for the target,
        /// just beyond the image edge, and lime for actualAz, just inside it.
        /// </summary>
        private void map_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                // The arrow length follows the width through integer division: a width of 531
                // gives pos 40 * 531 / 500 = 42 and a tail of 10.5.
                float pos = 40 * map.Width / 500;
                float tail = pos / 4.0f;
                float offset = 0.51f;
                float sin = (float)Math.Sin(azimuth);
                float cos = (float)Math.Cos(azimuth);
                // The centre is the tip. At azimuth 0 it sits at 0.5W, -0.01H, and the other two
                // points lie pos pixels toward the middle and tail pixels to each side.
                float centerX = (float)(offset * sin + 0.5) * map.Width;
                float centerY = (float)(-offset * cos + 0.5) * map.Height;
                PointF[] points = new PointF[3];
                points[0] = new PointF(centerX, centerY);
                points[1] = new PointF(centerX - tail * cos - pos * sin, centerY + pos * cos - tail * sin);
                points[2] = new PointF((int)(centerX + tail * cos - pos * sin), (int)(centerY + pos * cos + tail * sin));
                e.Graphics.FillPolygon(Brushes.Red, points);

                //arrow positioned at different place to draw bicolor
                offset = 0.47f;
                // actualAz is in degrees, so it is converted to radians here.
                sin = (float)Math.Sin(actualAz * Math.PI / 180.0);
                cos = (float)Math.Cos(actualAz * Math.PI / 180.0);
                centerX = (offset * sin + 0.5f) * map.Width;
                centerY = (-offset * cos + 0.5f) * map.Height;

                points[0] = new PointF(centerX, centerY);
                points[1] = new PointF(centerX - tail * cos - pos * sin, centerY + pos * cos - tail * sin);
                points[2] = new PointF((int)(centerX + tail * cos - pos * sin), (int)(centerY + pos * cos + tail * sin));
                e.Graphics.FillPolygon(Brushes.Lime, points);                
            }
            catch { }
        }

        /// <summary>
        /// Copies the settings into Setup and, on OK, reads them all back, reloads the map and
        /// reconnects.
        /// </summary>
        private void butSetup_Click(object sender, EventArgs e)
        {
            Setup form = new Setup();
            form.rbCOM.Checked = useCom;
            form.txtIP.Text = IpAddr;
            form.txtPort.Text = tcpPort.ToString();
            form.comPort = comPortName;
            form.comBaud = comBaud;
            form.textMap.Text = mapFileName;

            if (form.ShowDialog() == DialogResult.OK)
            {
                tcpPort = int.Parse(form.txtPort.Text);
                useCom = form.rbCOM.Checked;
                comPortName = form.comPort;
                comBaud = form.comBaud;
                IpAddr = form.txtIP.Text;
                mapFileName = form.textMap.Text;

                LoadMap();
                Connect();
            }
        }

        /// <summary>
        /// Polls for a position with C, or calls Connect when the active link is down, then brings
        /// the display up to date.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            if (useCom)
            {
                if (comPort != null && comPort.IsOpen)
                {
                    comPort.WriteLine("C" + Environment.NewLine);
                }
                else Connect();
            }
            else 
            {
                /* send command to server */
                if (soc != null && soc.Connected)
                {
                    byte[] buff = { (byte)'C', 13, 10 };
                    soc.Send(buff);
                }
                else Connect();
            }

            if (actualAz != lastAz)
            { 
                map.Invalidate();
                lastAz = actualAz;
            }
            
            //check if actualAz is not read from remote site, then show questionmarks
            if (actualAzRcvd)
            {
                actualAzTimeout = 0;
                lbActual.Text = "Az = " + actualAz;
                lbActual.BackColor = Color.White;
                actualAzRcvd = false;
            }
            else
                if (actualAzTimeout++ == 10)
                {
                    // The post-increment test is true on the eleventh silent tick in a row, about
                    // 5.5 s; jumping to 20 sets the red "???" once, and a fresh reading resets the
                    // count to 0.
                    actualAzTimeout = 20;
                    lbActual.BackColor = Color.Red;
                    lbActual.Text = "???";
                }
        }

        /// <summary>
        /// L, R and S all go out with Environment.NewLine on the active link and are dropped while
        /// it is down.
        /// </summary>
        private void butCCW_Click(object sender, EventArgs e)
        {
            if (useCom)
            {
                if (comPort != null && comPort.IsOpen) comPort.Write("L" + Environment.NewLine);
            }
            else
            {
                if (soc != null && soc.Connected)
                {
                    String comm = "L" + Environment.NewLine;
                    byte[] buff = new byte[comm.Length];
                    for (int i = 0; i < comm.Length; i++) buff[i] = (byte)(comm[i]);
                    soc.Send(buff);
                }
            }
        }

        private void butCW_Click(object sender, EventArgs e)
        {
            if (useCom)
            {
                if (comPort != null && comPort.IsOpen) comPort.Write("R" + Environment.NewLine);
            }
            else
            {
                if (soc != null && soc.Connected)
                {
                    String comm = "R" + Environment.NewLine;
                    byte[] buff = new byte[comm.Length];
                    for (int i = 0; i < comm.Length; i++) buff[i] = (byte)(comm[i]);
                    soc.Send(buff);
                }
            }
        }

        private void butStop_Click(object sender, EventArgs e)
        {
            if (useCom)
            {
                if (comPort != null && comPort.IsOpen) comPort.Write("S" + Environment.NewLine);
            }
            else
            {
                if (soc != null && soc.Connected)
                {
                    String comm = "S" + Environment.NewLine;
                    byte[] buff = new byte[comm.Length];
                    for (int i = 0; i < comm.Length; i++) buff[i] = (byte)(comm[i]);
                    soc.Send(buff);
                }
            }
        }

        /// <summary>
        /// Reads the file line by line in the order SaveSettings writes it: link flag ("1" means
        /// serial), IP, TCP port, COM name, map file, width, height and baud.
        /// </summary>
        private void LoadSettings()
        {
            StreamReader sr = null;
            try
            {
                sr = new StreamReader(Application.StartupPath + "//" + "ARcontrol.ini");
                useCom = sr.ReadLine() == "1";
                IpAddr = sr.ReadLine();
                tcpPort = int.Parse(sr.ReadLine());
                comPortName = sr.ReadLine();
                mapFileName = sr.ReadLine();
                Width = int.Parse(sr.ReadLine());
                Height = int.Parse(sr.ReadLine());
                comBaud = int.Parse(sr.ReadLine());
                MainForm_ResizeEnd(null, null);
                sr.Close();
            }
            catch 
            {
                if (sr != null)
                {
                    sr.Close();
                    sr = null;
                }

                // Any failure resets these five settings, even ones already read, while Width,
                // Height and comBaud keep their current values.
                useCom = true;
                IpAddr = "localhost";
                tcpPort = 23; //default port
                comPortName = "COM1";
                mapFileName = "";
            }
        }

        private void SaveSettings()
        {
            StreamWriter sw = null;
            try
            {
                sw = new StreamWriter(Application.StartupPath + "//" + "ARcontrol.ini");
                sw.WriteLine(useCom ? "1" : "0");
                sw.WriteLine(IpAddr);
                sw.WriteLine(tcpPort.ToString());
                sw.WriteLine(comPortName);
                sw.WriteLine(mapFileName);
                sw.WriteLine(this.Width.ToString());
                sw.WriteLine(this.Height.ToString());
                sw.WriteLine(comBaud.ToString());
                sw.Close();
            }
            catch 
            {
                if (sw != null)
                {
                    sw.Close();
                    sw = null;
                }
            }
        }

        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            SaveSettings();
        }

        /// <summary>
        /// Keeps the map square and splits its width across three buttons: a width of 531 gives
        /// button widths of (531 - 24) / 3 = 169, Stop at 193 and CW at 370, with CCW left in
        /// place.
        /// </summary>
        private void MainForm_ResizeEnd(object sender, EventArgs e)
        {
            map.Height = map.Width;

            butStop.Width = butCCW.Width = butCW.Width = (map.Width - 24) / 3;
            butStop.Left = 24 + butStop.Width;
            butCW.Left = 32 + 2 * butStop.Width;
        }

        /// <summary>
        /// Pauses polling while the modal EEPROM dialog runs, so no C commands reach the port, then
        /// restores the previous timer state.
        /// </summary>
        private void butEeprom_Click(object sender, EventArgs e)
        {
            bool enabled = timer1.Enabled;
            timer1.Enabled = false;

            EepromDlg dlg = new EepromDlg(this);
            dlg.ShowDialog();

            timer1.Enabled = enabled;
        }

        /// <summary>
        /// Requests the first address, "B0000" or "B0080"; replies are stored only if eepromFlag is
        /// already true, since this method leaves it unset.
        /// </summary>
        public void ReadEeprom(bool readDefault)
        {
            this.readDefault = readDefault;
            eepromAddr = readDefault?EE_DEF_OFFSET:0;
            String comm = "B" + eepromAddr.ToString("X4") + Environment.NewLine;
            comPort.Write(comm);
        }
    }
}
