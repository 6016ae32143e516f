/*
 * Parses the AlphaSpid command stream by cutting the receive buffer at each space. Only
 * 12-character tokens starting with 'W' are acted on, and their last character picks stop,
 * position report or new target.
 */
using System;
using System.Windows.Forms;

namespace ProtocolSim
{
    partial class ProtSim : Form
    {
        /// <summary>
        /// Emulator for AlphaSpid Tucker protocol.
        /// </summary>
        void ProcessAlpha()
        {
            int ln;
            do
            {
                ln = rxBuffer.IndexOf(' ');
                // With no space left, continue jumps to the loop test, which ends the loop and
                // leaves the partial command in rxBuffer for the next tick.
                if (ln < 0) continue;           // Command not completed
                string inString = rxBuffer.Substring(0, ln);
                rxBuffer = rxBuffer.Substring(ln + 1);

                if (inString.Length == 12 && inString[0] == 'W')
                {
                    switch (inString[11])
                    {
                        case '\x0f':            // Stop
                            moveCCW = moveCW = false;
                            manualMove = false;
                            break;
                        case '\x1f':    //   response   1E 01 05 04 00 00 01 20
                            string res = "W";
                            // The position is offset by 360 and scaled by 10, then sent one raw
                            // digit value per character, not ASCII: Position 180 gives 5400, sent
                            // as values 5, 4, 0, 0.
                            int resPos = (int)((Position + 360) * 10);
                            for (int i = 0; i < 4; i++)
                            {
                                res += (char)(resPos / 1000);
                                resPos = resPos % 1000 * 10;
                            }
                            res += (char)1;
                            res += (char)3;         // Who knows what these status bytes do?
                            res += (char)6;
                            res += (char)0; 
                            res += (char)0; 
                            res += (char)1;
                            res += (char)' ';
                            SendData(res);
                            break;
                        default:        // Compute new command from digits
                            if (inString[11] == '/')
                            {
                                string acmd = inString.Substring(1, 4);
                                double dcmd = double.Parse(acmd);
                                // This is the character code, not a digit: the target is the four
                                // digits divided by it, minus 360, so "0540" with code 1 gives
                                // 180.
                                int scale = inString[5];
                                double pos = dcmd / scale - 360.0;
                                Command = pos;
                            }
                            break;
                    }
                }
            } while (ln >= 0);
        }
    }
}
