using System;

namespace wsprMsgConv {
    class Program {
        static void Main(string[] args) {
            if (args.GetLength(0) != 1) {
                Console.WriteLine("Enter filename of file (output of WSPRcode.exe)");
                return;
            }
            string msg = FillBuffer(args[0]);
            string ar = MsgToBytes(msg);
            Console.Write(ar);
        }

        private static string FillBuffer(string filename) {
            // Read the file line by line.
            string linebuf = "";
            bool inbuf = false;
            System.IO.TextReader file =
               new System.IO.StreamReader(filename);
            string line;
            //each line gets read sequentially
            while ((line = file.ReadLine()) != null) {
                if (line.IndexOf("Channel symbols:") >= 0) {
                    inbuf = true;
                    continue;
                }
                if (inbuf) {
                    // A blank line ends the symbol block; later digits count only after another
                    // header line.
                    if (line.Trim().Length <= 0)
                        inbuf = false;
                    for (int i = 0; i < line.Length; i++) {
                        //append the character 0-3 which represents a point in a graph
                        char c = line[i];
                        // Any 0-3 on a line in the block is kept, including digits inside other
                        // text.
                        if (c >= '0' && c <= '3')
                            linebuf += c;
                    }
                }
            }
            file.Close();
            return linebuf;
        }

        private static string MsgToBytes(string msg) {
            // Anything but exactly 162 symbols gives null, and Main then prints nothing.
            if (msg.Length != 162) return null;
            // 162 is not a multiple of 4, so two zero symbols pad it to 41 groups of four.
            msg += "00"; //add two zeros to make it 164 characters in length
            string s = "";
            for (int i = 0; i < 164; i += 4) {
                //convert a 4-character string of base-4 digits to a hex value, ex. "0000" -> 0x0, "0001" -> 0x1, "0320" -> 0x38
                int val = 0;
                // Each group is a base-4 number, so one group fits one byte (0 to 255); "0320" is
                // 3*16 + 2*4 = 56, or 0x38.
                for (int j = 0; j < 4; j++) val = val * 4 + (msg[i + j] - 48);
                s += "0x" + val.ToString("x") + ", ";
            }
            return s;
        }
    }
}
