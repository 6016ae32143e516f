/*
 * Holds a four-byte IP address read from a byte image at addr and shows it in dotted decimal, with
 * the address in hex beside it. WriteValue shows value again and copies its bytes back to the same
 * offset.
 */
using System.Windows.Forms;

namespace ARcontrol
{
    public class IPListViewItem : ListViewItem
    {
        public int addr;
        public byte[] value = new byte[4]; //IP address

        public IPListViewItem(string name, int addr, byte[] data)
            : base()
        {
            Text = name;
            this.addr = addr;
            value[0] = data[addr];
            value[1] = data[addr+1];
            value[2] = data[addr+2];
            value[3] = data[addr+3];
            SubItems.Add(value[0] + "." + value[1] + "." + value[2] + "." + value[3]);
            SubItems.Add("0x" + addr.ToString("X3"));
        }

        public void WriteValue(ref byte[] data)
        {
            SubItems[1].Text = value[0] + "." + value[1] + "." + value[2] + "." + value[3];
            data[addr] = value[0];
            data[addr + 1] = value[1];
            data[addr + 2] = value[2];
            data[addr + 3] = value[3];
        }
    }
}
