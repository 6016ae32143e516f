using System;
using System.Windows.Forms;

namespace ProtocolSim
{
    partial class ProtSim : Form
    {
        /// <summary>
        /// Emulate the Arduino Rotator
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

        void ProcessArdRot()
        {
            int ln;
            do
            {
                // '\r' is tried before ';', so one buffer may mix terminators. A ';' is only used
                // when no CR is present, and that sets DCU mode.
                ln = rxBuffer.IndexOf('\r');            // GS232 protocol
                if (ln < 0)
                {
                    ln = rxBuffer.IndexOf(';');         // DCU-1 protocol
                    // Leaves data buffered until some terminator arrives.
                    if (ln < 0) continue;
                    ardProt = prots.dcu;
                    m2cyclic = false;
                }

                string inString = rxBuffer.Substring(0, ln).ToLower().Trim();
                rxBuffer = rxBuffer.Substring(ln + 1);

                // Protocol autodetect communications. Each command is identified.
                // The protocols is that detected matches the last command.
                //
                // Important: the M2 and DCU-1 protocols both use the semicolon terminator
                // so the detection must correctly know when the previous protocol was one or the other
                // and be correctly initialized.

                switch (inString)
                {
                    case "c":
                        {
                            ardProt = prots.gs232;
                            m2cyclic = false;
                            string res = null;
                            if (useGS232B)
                            {
                                res = "AZ=" + Position.ToString("000") + "\r";
                            }
                            else
                            {
                                res = "+0" + Position.ToString("000") + "\r";
                            }
                            SendData(res);
                        }
                        break;
                    case "c2":
                        {
                            ardProt = prots.gs232;
                            m2cyclic = false;
                            string res = null;
                            if (useGS232B)
                            {
                                res = "AZ=" + Position.ToString("000") + "EL=000\r";
                            }
                            else
                            {
                                res = "+0" + Position.ToString("000") + "+0000\r";
                            }
                            SendData(res);
                        }
                        break;
                    case "a":      // Azimuth detect. Nothing but M2 uses the "A" command
                        // "a" means M2 status only when no other protocol is active; under GS232
                        // or DCU it is a stop.
                        if (ardProt == prots.m2 || ardProt == prots.none)
                        {
                            ardProt = prots.m2;
                            if (useM2old)
                            {
                                string rsp = "A P= " + Position.ToString("000") + "   S=9 ";
                                rsp += Speed == 0 ? "ST\r\n" : "MV\r\n";
                                SendData(rsp);
                            }
                            else
                            {
                                string rsp = "A=" + Position.ToString("F1") + " S=1 ";
                                rsp += Speed == 0 ? "S\r\n" : "M\r\n";
                                SendData(rsp);
                            }
                            lastElevation = false;
                            m2cyclicTimer = m2cycle;
                        }
                        else
                        {
                            moveCW = moveCCW = false;
                            manualMove = false;
                        }
                        break;
                    case "s":       // Stop manual and may get changed to rotation
                        {
                            moveCW = moveCCW = false;
                            manualMove = false;
                        }
                        break;
                    case "r":       // Manual CW
                        {
                            moveCW = true;
                            moveCCW = false;
                            manualMove = true;
                        }
                        break;
                    case "l":       // Manual CCW
                        {
                            moveCW = false;
                            moveCCW = true;
                            manualMove = true;
                        }
                        break;
                    // Sends no reply; it only steers how later bare numbers are read.
                    case "e":       // Elevation, only response happens for M2 protocol
                        lastElevation = true;
                        break;
                    case "ai1":     // DCU-1 azimuth with no decimal
                        {
                            ardProt = prots.dcu;
                            m2cyclic = false;
                            string res = Position.ToString("000") + ";";
                            SendData(res);
                        }
                        break;
                    case "am1":     // Moce to DCU-1 heading in ap1
                        {
                            ardProt = prots.dcu;
                            m2cyclic = false;
                            if (dcuCommand >= 0 && dcuCommand <= 360) Command = dcuCommand;
                        }
                        break;
                    // An empty line is a DCU stop or an M2 status request, depending on the
                    // protocol last detected.
                    case "":        // Stop for DCU-1 or cyclic request
                        if (ardProt == prots.dcu)
                        {
                            moveCW = moveCCW = false;
                            manualMove = false;
                        }
                        else if (ardProt == prots.m2 || ardProt == prots.none)  // Cyclic update
                        {
                            ardProt = prots.m2;
                            if (useM2old)
                            {
                                string rsp = "A P= " + Position.ToString("000") + "   S=9 ";
                                rsp += Speed == 0 ? "ST\r\n" : "MV\r\n";
                                SendData(rsp);
                            }
                            else
                            {
                                string rsp = "A=" + Position.ToString("F1") + " S=1 ";
                                rsp += Speed == 0 ? "S\r\n" : "M\r\n";
                                SendData(rsp);
                            }
                            m2cyclicTimer = m2cycle;
                        }
                        break;
                    case "u":   // Cyclic update on
                        ardProt = prots.m2;
                        m2cyclic = true;
                        break;
                    case "n":   // Cyclic update off
                        m2cyclic = false;
                        break;
                    default:
                        // The order matters: "ap1" has to be tested before the general "a" azimuth
                        // branch.
                        bool notMnnn = inString.StartsWith("m") ? inString.Length != 4 : true;

                        if (!notMnnn)                   // Test for GS/232A Mnnn
                        {
                            ardProt = prots.gs232;
                            m2cyclic = false;
                            try
                            {
                                manualMove = false;
                                Command = double.Parse(inString.Substring(1));
                            }
                            catch { }
                        }								// Test for GS/232B wnnn | nnnn
                        else if (inString.StartsWith("w") && inString.IndexOf(' ') > 0)
                        {
                            ardProt = prots.gs232;
                            m2cyclic = false;
                            try
                            {
                                manualMove = false;
                                Command = double.Parse(inString.Substring(1, 3));
                            }
                            catch { }
                        }
                        else if (inString.StartsWith("ap1"))    // DCU-1
                        {
                            ardProt = prots.dcu;
                            m2cyclic = false;
                            try
                            {
                                dcuCommand = double.Parse(inString.Substring(3));   // Just wait for "am1"
                            }
                            catch { }
                        }
                        else if (inString.StartsWith("a"))      // Azimuth command
                        {
                            try
                            {
                                Command = double.Parse(inString.Substring(1));
                                // Set after a successful parse, so a bad number does not switch
                                // the protocol.
                                ardProt = prots.m2;    // Likely use of a M2
                                useM2old = false;
                            }
                            catch { }
                        }
                        else if (inString.Length > 0 && inString[0] >= '0' && inString[0] <= '9' && !lastElevation) // Azimuth without "a"
                        {
                            try
                            {
                                Command = double.Parse(inString);
                                ardProt = prots.m2;    // Likely use of a M2
                            }
                            catch { }
                        }
                        break;
                }
            } while (ln >= 0);
        }
    }
}
