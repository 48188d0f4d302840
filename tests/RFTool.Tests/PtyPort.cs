// Test helper: a pseudo-terminal pair; the forms get an open SerialPort on its slave side and the
// test reads what they write from the master side (run with tests/ptyshim.so preloaded).
using System;
using System.IO.Ports;
using System.Runtime.InteropServices;
using System.Text;

namespace RFTool.Tests
{
    sealed class PtyPort : IDisposable
    {
        [DllImport("libc", SetLastError = true)] static extern int posix_openpt(int flags);
        [DllImport("libc")] static extern int grantpt(int fd);
        [DllImport("libc")] static extern int unlockpt(int fd);
        [DllImport("libc")] static extern int ptsname_r(int fd, StringBuilder buf, IntPtr len);
        [DllImport("libc")] static extern int poll(int[] fds, uint nfds, int timeout);
        [DllImport("libc")] static extern IntPtr read(int fd, byte[] buf, IntPtr count);
        [DllImport("libc")] static extern int close(int fd);

        readonly int master;
        public readonly SerialPort Port;

        public PtyPort()
        {
            master = posix_openpt(2 | 0x100);  // O_RDWR | O_NOCTTY
            var name = new StringBuilder(128);
            if (master < 0 || grantpt(master) != 0 || unlockpt(master) != 0 || ptsname_r(master, name, (IntPtr)name.Capacity) != 0)
            {
                throw new InvalidOperationException("no pseudo-terminal");
            }
            Port = new SerialPort(name.ToString(), 115200) { NewLine = "\n" };
            Port.Open();
        }

        /// <summary>Everything written to the port so far, waiting up to timeoutMs for the first bytes.</summary>
        public string ReadWritten(int timeoutMs = 2000)
        {
            var text = new StringBuilder();
            var buffer = new byte[4096];
            // struct pollfd { int fd; short events = POLLIN; short revents; }
            while (poll(new[] { master, 1 }, 1, text.Length == 0 ? timeoutMs : 100) > 0)
            {
                int n = (int)read(master, buffer, (IntPtr)buffer.Length);
                if (n <= 0) break;
                text.Append(Encoding.ASCII.GetString(buffer, 0, n));
            }
            return text.ToString();
        }

        public void Dispose()
        {
            Port.Close();
            close(master);
        }
    }
}
