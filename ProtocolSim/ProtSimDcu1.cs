using System;
using System.Windows.Forms;

namespace ProtocolSim
{
    partial class ProtSim : Form
    {
        /// <summary>
        /// Emulated the Idiom Press DCU-1.
        /// </summary>

        void ProcessDcu1()
        {
            int ln;
            do
            {
                ln = rxBuffer.IndexOf(';');
                // Ends the loop until a ';' arrives.
                if (ln < 0) continue;
                string inString = rxBuffer.Substring(0, ln).ToLower();
                rxBuffer = rxBuffer.Substring(ln + 1);
                // Always true, so an empty command (a bare ";") reaches the stop case.
                if (inString.Length >= 0)
                {
                    switch (inString)
                    {
                        case "ai1":     // Return azimuth with no decimal point
                            string rsp = Position.ToString("000") + ";";
                            SendData(rsp);
                            break;
                        // Only moves to a heading that an earlier "ap1" has stored.
                        case "am1":     // Move to heading in bearing value
                            if (dcuCommand >= 0 && dcuCommand <= 360) Command = dcuCommand;
                            break;
                        case "":        // Stop
                            moveCCW = moveCW = false;
                            manualMove = false;
                            break;
                        default:        // Set the command state bearing ap1xxx.x
                            if (inString.StartsWith("ap1"))
                            {
                                // A parse failure keeps the earlier heading.
                                try { dcuCommand = double.Parse(inString.Substring(3)); }
                                catch { }
                            }
                            break;
                    }
                }
            } while (ln >= 0);      // Loop until all characters in buffer are processed
        }
    }
}
