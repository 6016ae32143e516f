/*
 * Holds a 16-bit value from a byte image together with its allowed range and unit, and shows it
 * with the address in hex. WriteValue stores value back in the same byte order.
 */
using System.Windows.Forms;

namespace ARcontrol
{
    public class IntListViewItem : ListViewItem
    {
        public int min, max, addr;
        public string unit;
        public int value;

        public IntListViewItem(string name,string unit,int min,int max, int addr, byte[] data)
            : base()
        {
            this.min = min;
            this.max = max;
            Text = name;
            this.unit = unit;
            this.addr = addr;
            // The low byte comes first: bytes 0x2C and 0x01 give 44 + 256 * 1 = 300.
            value = data[addr] + 256 * data[addr + 1];
            SubItems.Add(value.ToString()+" "+unit);
            SubItems.Add("0x" + addr.ToString("X3"));
        }

        public void WriteValue(ref byte[] data)
        {
            SubItems[1].Text = value + " " + unit;
            // For 300 this writes 300 % 256 = 44 and 300 >> 8 = 1, which the constructor reads
            // back as 300 for values from 0 to 65535.
            data[addr] = (byte)(value % 256);
            data[addr + 1] = (byte)(value >> 8);
        }
    }
}
