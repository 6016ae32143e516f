using System;
using System.Windows.Forms;

namespace ProtocolSim
{
    partial class ProtSim : Form
    {
        /// <summary>
        /// Emulate GS232A (or GS232B if checkbox checked).
        /// </summary>

        // Protocol commands
        //
        // The GS232B supports two new commands X (AZ EL) and O (AZ EL) that are not
        // supported here.
        //
        // Command       Where       Action
        // Mnnn          n/a         Rotate to nnn degrees
        // R             n/a         Manual CW rotation
        // L             n/a         Man CCW rotation
        // S             n/a         Stop manual rotation
        // A             n/a         Same as S. Stop.
        // C             AZ=nnn      Return azimuth. Handled
        // C2            AZ=nnn      Return azimiuth and elevation. Handled
        // Wnnn | nnnn   n/a         Same as Mnnn Handled

        void ProcessGs232()
        {
            int ln;
            do
            {
                ln = rxBuffer.IndexOf('\r');            // Protocol delimiter is "\r"
                // continue goes to the while test with ln negative, which ends the loop, so
                // partial input stays buffered.
                if (ln < 0) continue;                   // Line delimiter not found yet

                // Lower-cased and trimmed so "C\r" and "c" match the same case.
                string inString = rxBuffer.Substring(0, ln).ToLower().Trim();
                rxBuffer = rxBuffer.Substring(ln + 1);

                if (inString.Length > 0)
                {
                    switch (inString)
                    {
                        case "c":
                            {
                                string res = null;
                                if (rbGs232a.Checked)
                                {
                                    // GS232A reply "+0nnn": 180.0 degrees gives "+0180\r".
                                    res = "+0" + Position.ToString("000") + "\r";
                                }
                                else
                                {
                                    res = "AZ=" + Position.ToString("000") + "\r";
                                }
                                SendData(res);
                            }
                            break;
                        case "c2":
                            {
                                string res = null;
                                if (rbGs232a.Checked)
                                {
                                    res = "+0" + Position.ToString("000") + "+0000\r";
                                }
                                else
                                {
                                    res = "AZ=" + Position.ToString("000") + "EL=000\r";
                                }
                                SendData(res);
                            }
                            break;
                        case "a":
                        case "s":
                            {
                                moveCCW = moveCW = false;
                                manualMove = false;
                            }
                            break;
                        case "r":
                            {
                                moveCW = true;
                                moveCCW = false;
                                manualMove = true;
                            }
                            break;
                        case "l":
                            {
                                moveCW = false;
                                moveCCW = true;
                                manualMove = true;
                            }
                            break;
                        default:
                            // Mnnn must be exactly four characters, so "m90" is ignored and "m090"
                            // is accepted.
                            bool notMnnn = inString.StartsWith("m") ? inString.Length != 4 : true;

                            if (!notMnnn)                   // Test for GS/232A Mnnn
                            {
                                try
                                {
                                    manualMove = false;
                                    Command = double.Parse(inString.Substring(1));
                                }
                                catch { }
                            }								// Test for GS/232B wnnn | nnnn
                            else if (inString.StartsWith("w") && inString.IndexOf(' ') > 0)
                            {
                                try
                                {
                                    manualMove = false;
                                    Command = double.Parse(inString.Substring(1, 3));
                                }
                                catch { }
                            }
                            break;
                    }
                }
            } while (ln >= 0);      
        }
    }
}
