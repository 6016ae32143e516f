/*
 * Holds a six-byte MAC address read from a byte image at addr and shows it as six dash-separated
 * hex pairs, with the address in hex in the next column. WriteValue shows value again and copies
 * all six bytes back to the same offset.
 */
using System.Windows.Forms;

namespace ARcontrol
{
    public class MacListViewItem : ListViewItem
    {
        public int addr;
        public byte[] value = new byte[6]; //MAC address

        public MacListViewItem(string name, int addr, byte[] data)
            : base()
        {
            Text = name;
            this.addr = addr;
            value[0] = data[addr];
            value[1] = data[addr + 1];
            value[2] = data[addr + 2];
            value[3] = data[addr + 3];
            value[4] = data[addr + 4];
            value[5] = data[addr + 5];
            // Each byte takes two uppercase hex digits, so bytes 0, 26, 43, 60, 77, 94 show as
            // "00-1A-2B-3C-4D-5E".
            SubItems.Add(value[0].ToString("X2") + "-" + value[1].ToString("X2") + "-" + value[2].ToString("X2") + "-" + value[3].ToString("X2") + "-" + value[4].ToString("X2") + "-" + value[5].ToString("X2"));
            SubItems.Add("0x" + addr.ToString("X3"));
        }

        /// <summary>
        /// Only the six bytes from addr to addr + 5 change; the caller has to keep image at least
        /// addr + 6 bytes long.
        /// </summary>
        public void WriteValue(ref byte[] image)
        {
            SubItems[1].Text = value[0].ToString("X2") + "-" + value[1].ToString("X2") + "-" + value[2].ToString("X2") + "-" + value[3].ToString("X2") + "-" + value[4].ToString("X2") + "-" + value[5].ToString("X2");
            image[addr] = value[0];
            image[addr + 1] = value[1];
            image[addr + 2] = value[2];
            image[addr + 3] = value[3];
            image[addr + 4] = value[4];
            image[addr + 5] = value[5];
        }
    }
}
