// Stand-in for the rotator controller, a device that is not here, so that ARcontrol's bearing
// display, its commands and its EEPROM parameter editor can run. It answers on the serial path
// given on its command line (the far end of a socat pair) with a bearing in degrees and a 256-byte
// memory that starts as zeros; defaults live at 128 and up, as ARcontrol expects.
using System;
using System.IO.Ports;
using System.Threading;

namespace RotatorController
{
    class Program
    {
        static SerialPort port = new SerialPort();
        static string rxBuffer = "";
        static int bearing = 0;
        static int turn = 0;                            // +1 turning CW, -1 CCW, 0 stopped
        static byte[] memory = new byte[256];

        static void Main(string[] args)
        {
            if (args.Length != 1)
            {
                Console.WriteLine("Usage: RotatorController PORT");
                return;
            }
            port.PortName = args[0];
            port.DataReceived += port_DataReceived;
            port.Open();
            Console.WriteLine("Rotator controller on " + args[0]);
            while (true)                                // One degree per 100 ms, end stops 0 and 360
            {
                Thread.Sleep(100);
                lock (memory) bearing = Math.Max(0, Math.Min(360, bearing + turn));
            }
        }

        // Commands end in CR or LF; ARcontrol sends "\n" under Mono and "\r\n" on Windows.

        static void port_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            lock (memory)
            {
                rxBuffer += port.ReadExisting();
                int ln;
                while ((ln = rxBuffer.IndexOfAny(new[] { '\r', '\n' })) >= 0)
                {
                    string cmd = rxBuffer.Substring(0, ln).Trim();
                    rxBuffer = rxBuffer.Substring(ln + 1);
                    try { Answer(cmd); }
                    catch { }                           // A malformed command is ignored
                }
            }
        }

        static void Answer(string cmd)
        {
            if (cmd == "C") port.Write("AZ=" + bearing.ToString("000") + "\r");
            else if (cmd == "R") turn = 1;
            else if (cmd == "L") turn = -1;
            else if (cmd == "S") turn = 0;
            else if (cmd.StartsWith("M"))               // Mnnn: go to nnn degrees
            {
                bearing = int.Parse(cmd.Substring(1));
                turn = 0;
            }
            else if (cmd.StartsWith("B"))               // Bxxxx: read the byte at xxxx
            {
                port.Write(memory[Convert.ToInt32(cmd.Substring(1), 16)].ToString("X2") + "\r");
            }
            else if (cmd.StartsWith("Q") && cmd[3] == '@')  // Qdd@aaaa: store dd at aaaa
            {
                memory[Convert.ToInt32(cmd.Substring(4), 16)] = Convert.ToByte(cmd.Substring(1, 2), 16);
                port.Write("OK\r");
            }
        }
    }
}
