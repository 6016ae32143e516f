using System;
using System.Windows.Forms;

namespace ProtocolSim
{
    partial class ProtSim : Form
    {
        /// <summary>
        /// Emulator for Prosistel ptotocol.
        /// </summary>
        void ProcessProsistel()
        {
            int ln;
            do
            {
                ln = rxBuffer.IndexOf('\r');
                if (ln < 0) continue;                   // Command not yet completed
                string inString = rxBuffer.Substring(0, ln).ToLower();
                rxBuffer = rxBuffer.Substring(ln + 1);
                // STX has to be the first byte, and it survives ToLower unchanged.
                if (inString.Length == 0 || inString[0] != 0x02) continue;      // Must start with STX

                if (inString.Length > 2)
                {
                    // After ToLower, 'G' never matches; only 'g' does.
                    if (inString[1] == 'a') lastElevation = false;          // Azimuth
                    else if (inString[1] == 'e') lastElevation = true;      // Elevation
                    switch (inString[2])
                    {
                        case '?':       // Requests current position and sends response
                            string cmd = "\x02" + "A,?," + Position.ToString("000") + (Speed == 0 ? ",R" : ",B") + "\r";
                            SendData(cmd);
                            break;
                        case 'G':       // Set target position and sends a 'R' response
                        case 'g':
                            if (inString.Length > 3)
                            {
                                string ss = inString.Substring(3);
                                // A target that is not a whole number is ignored, with no reply.
                                Int32 iss;
                                if (!Int32.TryParse(ss, out iss)) break;
                                if (iss == 9990 || iss == 9970 || iss == 977 || iss == 999)   // Stops
                                {
                                    moveCCW = moveCW = false;
                                }
                                else Command = iss;
                                // Echoes the received digits back, followed by "=R".
                                cmd = "\x02" + "A,G," + ss + "=R\r";
                                SendData(cmd);
                            }
                            break;
                    }
                }
            } while (ln >= 0);                              // Loop until all characters in buffer are processed

        }
    }
}
