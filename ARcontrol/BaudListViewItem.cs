/*
 * Shows one stored baud-rate byte as a list row with its name, rate text and hex address, and
 * writes an edited rate index back to the same array position.
 */
using System.Windows.Forms;

namespace ARcontrol
{
    public class BaudListViewItem : ListViewItem
    {
        public byte value;
        private int addr;
        public static string[] speeds = {
            "9600 Bd", "4800 Bd", "2400 Bd","1200 Bd","600 Bd","300 Bd" 
        };

        public BaudListViewItem(string name, int addr, byte[] data) 
            : base()
        {
            this.Text = name;
            this.addr = addr;
            // value is an index into speeds, so 0 shows "9600 Bd" and 5 shows "300 Bd".
            value = data[addr];
            // 13.09.09 if the rate was not visualized we must set it to the standart
            if (value >= speeds.GetLength(0)) value = 0;
            SubItems.Add(speeds[value]);
            SubItems.Add("0x" + addr.ToString("X3"));
            ToolTipText = "Baud Tooltip";
        }

        public void WriteValue(ref byte[] data)
        {
            SubItems[1].Text = speeds[value];
            data[addr] = value;
        }

    }
}
