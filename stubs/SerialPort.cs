// Stand-in for System.IO.Ports.SerialPort, compiled into the program only where the build is not
// on Windows: Mono's own SerialPort cannot open a pseudo-terminal and never raises DataReceived.
// It holds only the members that the program calls. Open opens the terminal device named by
// PortName through libc, a reader thread raises DataReceived when bytes arrive, ReadExisting hands
// them over and Write sends. The line settings are kept but not applied to the device.
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;

namespace System.IO.Ports
{
    public class SerialPort : IDisposable
    {
        [StructLayout(LayoutKind.Sequential)]
        struct PollFd
        {
            public int Fd;
            public short Events;
            public short Revents;
        }

        private const int O_RDWR = 2;
        private const int O_NOCTTY = 0x100;
        private const short POLLIN = 1;

        [DllImport("libc", SetLastError = true)]
        static extern int open(string path, int flags);

        [DllImport("libc")]
        static extern int close(int fd);

        [DllImport("libc")]
        static extern int read(int fd, byte[] buffer, IntPtr count);

        [DllImport("libc")]
        static extern int write(int fd, byte[] buffer, IntPtr count);

        [DllImport("libc")]
        static extern int poll(ref PollFd fds, uint nfds, int timeout);

        private volatile int fd = -1;
        private Thread reader;
        private StringBuilder received = new StringBuilder();

        public string PortName { get; set; } = "COM1";
        public int BaudRate { get; set; }
        public int DataBits { get; set; }
        public Parity Parity { get; set; }
        public StopBits StopBits { get; set; }
        public Handshake Handshake { get; set; }
        public int WriteTimeout { get; set; }
        public int ReadTimeout { get; set; }
        public int ReadBufferSize { get; set; }
        public int WriteBufferSize { get; set; }
        public int ReceivedBytesThreshold { get; set; }

        public event SerialDataReceivedEventHandler DataReceived;
#pragma warning disable 67
        public event SerialErrorReceivedEventHandler ErrorReceived;
#pragma warning restore 67

        public bool IsOpen
        {
            get
            {
                return fd >= 0;
            }
        }

        public static string[] GetPortNames()
        {
            List<string> names = new List<string>();

            foreach (string pattern in new string[] { "ttyS*", "ttyUSB*", "ttyACM*" })
                names.AddRange(Directory.GetFiles("/dev", pattern));

            return names.ToArray();
        }

        public void Open()
        {
            int f = open(PortName, O_RDWR | O_NOCTTY);

            if (f < 0)
                throw new IOException("The port '" + PortName + "' could not be opened (errno " + Marshal.GetLastWin32Error() + ").");

            fd = f;
            reader = new Thread(ReadLoop);
            reader.IsBackground = true;
            reader.Start();
        }

        /// <summary>
        /// Waits for data with a short poll, so that a closed port's reader stops before the same
        /// device is opened again.
        /// </summary>
        private void ReadLoop()
        {
            int f = fd;
            PollFd p = new PollFd();
            byte[] buffer = new byte[256];

            p.Fd = f;
            p.Events = POLLIN;

            while (fd == f)
            {
                p.Revents = 0;
                if (poll(ref p, 1, 50) <= 0)
                    continue;

                int n = read(f, buffer, (IntPtr)buffer.Length);
                if (n <= 0)
                {
                    Thread.Sleep(50);
                    continue;
                }

                lock (received)
                    received.Append(Encoding.ASCII.GetString(buffer, 0, n));

                if (DataReceived != null)
                    DataReceived(this, null);
            }
        }

        public string ReadExisting()
        {
            lock (received)
            {
                string s = received.ToString();
                received.Clear();
                return s;
            }
        }

        public void Write(string text)
        {
            byte[] bytes = Encoding.ASCII.GetBytes(text);

            if (fd < 0)
                throw new InvalidOperationException("The port is closed.");

            if (write(fd, bytes, (IntPtr)bytes.Length) != bytes.Length)
                throw new IOException("Writing to the port '" + PortName + "' failed.");
        }

        /// <summary>
        /// Also called from inside DataReceived, on the reader thread, which then ends by itself.
        /// </summary>
        public void Close()
        {
            int f = fd;

            if (f < 0)
                return;

            fd = -1;

            if (reader != Thread.CurrentThread)
                reader.Join();

            close(f);
        }

        public void Dispose()
        {
            Close();
        }
    }
}
