using System;
using System.IO.Ports;
using System.Timers;
using FTD2XX_NET;

namespace RFTool
{
    /// <summary>
    /// Polls every 500 ms for an FTDI adapter and opens its virtual COM port at 115200 8N1.
    /// </summary>
    class connectFTDI
    {
        RFTool_System_Parameters System_Parameters = new RFTool_System_Parameters();
        public SerialPort serial_Port = new SerialPort();
        FTDI ftdi = new FTDI();
        private Timer serial_Port_Check_Timer = new Timer();     // Check the timer for porting configure_port() as to not hog processing

        // Response to ftdi_device_check
        const int PORT_OPEN = 0;
        const int PORT_CLOSED = 1;
        const int PORT_CLOSED_DEVICE_DETECTED = 2;
        const int PORT_ERROR = -1;

        /// <summary>
        /// Returns false when the port is already open or no FTDI device is found; otherwise
        /// returns true even if opening the port threw.
        /// </summary>
        private bool Configure_Serial_Port()

        {
            // This functions takes the information from a device check on an FTDI chip and sets up this information to a COMPORT
            UInt32 ftdiDeviceCount = 0;

            // Determine the number of FTDI devices connected to the machine
            ftdi.GetNumberOfDevices(ref ftdiDeviceCount);

            // Check to see if a FTDI device is present
            if (checkFtdiPresent(serial_Port) != PORT_CLOSED_DEVICE_DETECTED)
            {
                return false;
            }
            else
            {
                // Open device and close device to force Windows to create a virtual port. (at least 2 seconds)
                ftdi.OpenByIndex(0);
                string s;
                ftdi.GetCOMPort(out s);
                ftdi.Close();

                // Assuming new FTDI device is connected, check get its com port number
                if (s != "")
                {
                    try
                    {
                        // Pass FTDI device properties into serial port
                        serial_Port.PortName = s;
                        serial_Port.BaudRate = 115200;
                        serial_Port.Parity = Parity.None;
                        serial_Port.DataBits = 8;
                        serial_Port.StopBits = StopBits.One;
                        serial_Port.Handshake = Handshake.None;
                        // ReadLine splits on line feed only; a carriage return stays in the text.
                        serial_Port.NewLine = "\n";
                        // DataReceived may be raised as soon as one byte is buffered.
                        serial_Port.ReceivedBytesThreshold = 1;
                        serial_Port.Open();             // Open a serial connection

                        // Where we store serial port settings throughout RFTool
                        System_Parameters.serial_port = serial_Port;
                    }
                    catch
                    {
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Each call subscribes OnTimedEvent again; the first tick fires 500 ms after enabling.
        /// </summary>
        public void Check_Serial_Port_Connection(RFTool_System_Parameters syspar)
        {
            // Create a timer event to configure serial port
            serial_Port_Check_Timer.Elapsed += OnTimedEvent;
            serial_Port_Check_Timer.Interval = 500;
            // Each tick starts the timer again when it ends, so ticks never overlap.
            serial_Port_Check_Timer.AutoReset = false;
            serial_Port_Check_Timer.Enabled = true;

            // Get system parameters
            this.System_Parameters = syspar;
        }

        /// <summary>
        /// Runs on a thread-pool thread, so it can overlap UI work but not a previous tick.
        /// </summary>
        private void OnTimedEvent(object sender, ElapsedEventArgs e)  // Check most recently used Com Port number against plugged FTDI devices
        {
            try
            {
                Configure_Serial_Port();
            }
            finally
            {
                serial_Port_Check_Timer.Enabled = true;
            }
        }

        private int checkFtdiPresent(SerialPort sp)
        {
            // Has an existing port been opened?
            int response = PORT_ERROR;
            FTDI thisDevice = new FTDI();                                   // Check for any FTDI devices
            uint devices = 0;

            // device is closed
            if (sp.IsOpen == false)
            {
                thisDevice.GetNumberOfDevices(ref devices);
                if (devices > 0)
                {
                    response = PORT_CLOSED_DEVICE_DETECTED;                 // Device is closed but one or more FTDI devices are present
                }
                else
                {
                    response = PORT_CLOSED;                                 // Device is closed but no FTDI devices are present
                }
            }
            else
            {
                response = PORT_OPEN;
            }
            return response;
        }
    }
}
