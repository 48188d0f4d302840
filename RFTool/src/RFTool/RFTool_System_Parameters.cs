using System.Collections.Generic;
using System.IO.Ports;
using DeviceClass;

namespace RFTool
{
    /// <summary>
    /// Settings shared by every form: the dongle's serial port, the units read so far, the unit
    /// chosen and the highest known-device count seen.
    /// </summary>
    public class RFTool_System_Parameters
    {
        public SerialPort serial_port = new SerialPort();
        public List<Device> My_Devices = new List<Device>();
        public int index = 0;
        public int maxKnownDevices = 0;
    }
}
