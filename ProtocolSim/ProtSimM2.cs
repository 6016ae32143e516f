/*
 * Parses carriage-return-terminated M2 controller commands from rxBuffer on each timer tick,
 * answering azimuth and elevation status requests and setting Command from azimuth targets. Each
 * loop pass takes one complete line, lower-cases it and dispatches on its text, while incomplete
 * input stays in rxBuffer for later ticks. The fields lastElevation, m2cyclic and m2cyclicTimer
 * carry state between ticks: the last axis asked for decides what an empty line reports and
 * whether a bare number is taken as azimuth, and cyclic mode produces periodic status replies when
 * no line is pending. Replies use the old V1 format when rbM2old is checked, otherwise the newer
 * format.
 */
using System;
using System.Windows.Forms;

namespace ProtocolSim
{
    partial class ProtSim : Form
    {
        /// <summary>
        /// Emulate the M2 rotor controller
        /// </summary>

        void ProcessM2()
        {
            // ln also drives the loop condition, so a cyclic report made with no CR pending leaves
            // it negative and the loop ends after that single report.
            int ln;
            do
            {
                ln = rxBuffer.IndexOf('\r');
                // With cyclic reports on and no CR pending, the counter runs down; at one, every
                // m2cycle ticks, the code falls through and inString stays empty, which sends a
                // status report.
                if (ln < 0)
                {                   // Request for current azimuth
                    if (m2cyclic)
                    {
                        if (m2cyclicTimer > 1)
                        {
                            m2cyclicTimer--;
                            // Jumps to the while test with ln negative, which ends the loop, so
                            // the counter drops by at most one per tick.
                            continue;
                        }
                    }
                    else continue;
                }

                string inString = "";
                // Any command or cyclic report reloads the cycle counter.
                m2cyclicTimer = m2cycle;
                if (ln >= 0)
                {
                    // Not trimmed, so matching is on the exact text between terminators.
                    inString = rxBuffer.Substring(0, ln).ToLower();
                    // Removing the line and its CR lets the loop go on to any further complete
                    // lines within the same tick.
                    rxBuffer = rxBuffer.Substring(ln + 1);
                }

                switch (inString)
                {
                    case "a":   // azimuth request
                        {
                            string rsp = null;
                            // The reply format follows the rbM2old radio button, not the useM2old
                            // field that the autodetect parser uses.
                            if (rbM2old.Checked)
                            {
                                rsp = "A P= " + Position.ToString("000") + "   S=9 ";
                                // The position is rounded to three digits: at 90.4 degrees while
                                // moving this gives "A P= 090   S=9 MV".
                                rsp += Speed == 0 ? "ST\r\n" : "MV\r\n";
                            }
                            else
                            {
                                // The new-format reply has one decimal, for example "A=180.0 S=1
                                // S".
                                rsp = "A=" + Position.ToString("F1") + " S=1 ";
                                rsp += Speed == 0 ? "S\r\n" : "M\r\n";
                            }
                            // Clearing the flag lets later bare numbers be taken as azimuth
                            // targets again.
                            lastElevation = false;
                            SendData(rsp);
                        }
                        break;
                    case "e":   // elevation request
                        {
                            string rsp = null;
                            if (rbM2old.Checked)
                            {
                                rsp = "E P= 001   S=9 ST\r\n";
                            }
                            else
                            {
                                // Elevation is not simulated, so both formats report a fixed,
                                // stopped elevation.
                                rsp = "E=0.0 S=0 S\r\n";
                            }
                            // From here on, bare numbers are ignored and empty lines repeat this
                            // elevation reply.
                            lastElevation = true;
                            SendData(rsp);
                        }
                        break;
                    // Repeats the last axis asked for, azimuth or elevation.
                    case "":    // Status request
                        {
                            string rsp = null;
                            if (lastElevation)          // Last was elevation
                            {
                                if (rbM2old.Checked)    // Old V1 elevation response
                                {
                                    rsp = "E P= 001   S=9 ST\r\n";
                                }
                                else               // New elevation response
                                {
                                    rsp = "E=0.0 S=0 S\r\n";
                                }
                            }
                            else
                            {
                                if (rbM2old.Checked)
                                {
                                    rsp = "A P= " + Position.ToString("000") + "   S=9 ";
                                    rsp += Speed == 0 ? "ST\r\n" : "MV\r\n";
                                }
                                else
                                {
                                    rsp = "A=" + Position.ToString("F1") + " S=1 ";
                                    rsp += Speed == 0 ? "S\r\n" : "M\r\n";
                                }
                            }
                            SendData(rsp);
                        }
                        break;
                    case "s":       // Stop
                        // Only the move flags are cleared, so the timer ramps the speed down over
                        // several ticks instead of stopping at once.
                        moveCW = moveCCW = false;
                        break;
                    case "u":       // Cyclic update on
                        // Reports then come from the ln < 0 branch above, on ticks with no
                        // complete line pending.
                        m2cyclic = true;
                        break;
                    case "n":       // Cyclic update off
                        m2cyclic = false;
                        break;
                    default:
                        if (inString.StartsWith("a"))   // Azimuth
                        {
                            try
                            {
                                // The text after 'a' is parsed as a number, so "a123.5" targets
                                // 123.5 degrees; a parse failure leaves Command and the direction
                                // flags unchanged.
                                Command = double.Parse(inString.Substring(1));
                            }
                            catch { }
                        }
                        else if (inString.Length > 0 && inString[0] >= '0' && inString[0] <= '9') // Azimuth without "a"
                        {
                            if (!lastElevation)         // Elevation does not get redirected to azimuth
                            {
                                try
                                {
                                    Command = double.Parse(inString);
                                }
                                catch { }
                            }
                        }
                        break;
                }
            } while (ln >= 0);
        }
    }
}
