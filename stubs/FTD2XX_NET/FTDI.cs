// Stand-in for FTDI's FTD2XX_NET.dll (the managed D2XX driver wrapper), which no registry serves; on Windows reference the real DLL instead.
using System;
using System.IO;
using System.Linq;

namespace FTD2XX_NET
{
    /// <summary>
    /// Finds FTDI adapters the way Linux shows them, as /dev/ttyUSB* serial devices, with only the
    /// members that RFTool calls.
    /// </summary>
    public class FTDI
    {
        private string openPort = "";

        private static string[] Ports()
        {
            return Directory.GetFiles("/dev", "ttyUSB*").OrderBy(p => p, StringComparer.Ordinal).ToArray();
        }

        public void GetNumberOfDevices(ref uint devcount)
        {
            devcount = (uint)Ports().Length;
        }

        public void OpenByIndex(uint index)
        {
            string[] ports = Ports();
            openPort = index < ports.Length ? ports[index] : "";
        }

        /// <summary>
        /// The device's serial port path, or "" when no device is open.
        /// </summary>
        public void GetCOMPort(out string ComPortName)
        {
            ComPortName = openPort;
        }

        public void Close()
        {
            openPort = "";
        }
    }
}
