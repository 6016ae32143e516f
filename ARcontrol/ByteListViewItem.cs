/*
 * Shows one array byte as a list row with its hex value and three-digit hex address; WriteValue
 * refreshes the value column and stores value back at that address.
 */
using System.Windows.Forms;

namespace ARcontrol
{
    public class ByteListViewItem : ListViewItem
    {

        public byte value;
        private int addr;


        public ByteListViewItem(string name, int addr, byte[] data):base()
        {
            this.Text = name;
            this.addr = addr;
            value = data[addr];
            SubItems.Add( "0x" + value.ToString("X2"));
            SubItems.Add("0x" + addr.ToString("X3"));
        }

        public void WriteValue(ref byte[] data)
        {
            SubItems[1].Text = "0x" + value.ToString("X2");
            data[addr] = value;
        }

    }
}
