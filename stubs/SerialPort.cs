// Stand-in for the framework's System.IO.Ports.SerialPort, compiled into ARcontrol and ProtocolSim
// when not building on Windows. Under Mono the framework's class raises no DataReceived event and
// cannot open a pseudo-terminal, so this one opens PortName as a path from the working folder (a
// socat link such as COM1 or COM6) and reads it on a background thread. The baud rate is only
// kept. It holds just the members the two programs call.
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;

namespace System.IO.Ports
{
    public class SerialPort : Component
    {
        [StructLayout(LayoutKind.Sequential)]
        struct PollFd
        {
            public int fd;
            public short events;
            public short revents;
        }

        [DllImport("libc", SetLastError = true)]
        static extern int open(string path, int flags);
        [DllImport("libc")]
        static extern int close(int fd);
        [DllImport("libc")]
        static extern IntPtr read(int fd, byte[] buf, UIntPtr count);
        [DllImport("libc")]
        static extern IntPtr write(int fd, byte[] buf, UIntPtr count);
        [DllImport("libc")]
        static extern int poll(PollFd[] fds, UIntPtr nfds, int timeout);

        const int O_RDWR = 2, O_NOCTTY = 0x100, POLLIN = 1;

        private volatile int fd = -1;
        private Thread reader;
        /// <summary>
        /// Bytes read but not yet taken by ReadLine or ReadExisting; also the lock that ReadLine
        /// waits on.
        /// </summary>
        private StringBuilder received = new StringBuilder();

        public SerialPort()
        {
            PortName = "COM1";
            BaudRate = 9600;
            NewLine = "\n";
        }

        public SerialPort(IContainer container) : this()
        {
            container.Add(this);
        }

        public string PortName { get; set; }
        public int BaudRate { get; set; }
        public string NewLine { get; set; }
        public bool IsOpen { get { return fd >= 0; } }

        /// <summary>
        /// Raised on a thread-pool thread each time bytes arrive, as the framework does; the
        /// event arguments are null, since the framework's class gives them no public constructor.
        /// </summary>
        public event SerialDataReceivedEventHandler DataReceived;

        public void Open()
        {
            if (IsOpen) throw new InvalidOperationException("The port is already open.");
            int f = open(Path.GetFullPath(PortName), O_RDWR | O_NOCTTY);
            if (f < 0) throw new IOException("The port '" + PortName + "' does not exist.");
            fd = f;
            reader = new Thread(Receive);
            reader.IsBackground = true;
            reader.Start(f);
        }

        public void Close()
        {
            if (!IsOpen) return;
            int f = fd;
            fd = -1;
            reader.Join();
            close(f);
            lock (received)
            {
                received.Length = 0;
                Monitor.PulseAll(received);
            }
        }

        protected override void Dispose(bool disposing)
        {
            Close();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Polls so that Close can end the thread; a port whose far end has gone away reports an
        /// error on read, and is then polled again after a pause.
        /// </summary>
        private void Receive(object f)
        {
            PollFd[] fds = { new PollFd { fd = (int)f, events = POLLIN } };
            byte[] buf = new byte[256];
            while (fd == (int)f)
            {
                if (poll(fds, (UIntPtr)1, 50) <= 0) continue;
                int n = (int)read((int)f, buf, (UIntPtr)buf.Length);
                if (n <= 0)
                {
                    Thread.Sleep(50);
                    continue;
                }
                lock (received)
                {
                    received.Append(Encoding.ASCII.GetString(buf, 0, n));
                    Monitor.PulseAll(received);
                }
                SerialDataReceivedEventHandler handler = DataReceived;
                if (handler != null) ThreadPool.QueueUserWorkItem(s => handler(this, null));
            }
        }

        public void Write(string text)
        {
            if (!IsOpen) throw new InvalidOperationException("The port is closed.");
            byte[] bytes = Encoding.ASCII.GetBytes(text);
            if ((int)write(fd, bytes, (UIntPtr)bytes.Length) != bytes.Length)
                throw new IOException("Write to port '" + PortName + "' failed.");
        }

        public void WriteLine(string text)
        {
            Write(text + NewLine);
        }

        /// <summary>
        /// Waits, with no time limit as the framework's default, for NewLine and returns the text
        /// before it; throws once the port is closed.
        /// </summary>
        public string ReadLine()
        {
            lock (received)
            {
                int i;
                while ((i = received.ToString().IndexOf(NewLine)) < 0)
                {
                    if (!IsOpen) throw new InvalidOperationException("The port is closed.");
                    Monitor.Wait(received);
                }
                string line = received.ToString(0, i);
                received.Remove(0, i + NewLine.Length);
                return line;
            }
        }

        public string ReadExisting()
        {
            lock (received)
            {
                string s = received.ToString();
                received.Length = 0;
                return s;
            }
        }
    }
}
