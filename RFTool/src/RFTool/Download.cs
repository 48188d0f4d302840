/*
 * Reads radio frames from the shared serial port, requests a data download from each newly seen
 * unit, and turns the five numbered "dl" records it returns into a Device added to
 * System_Parameters.My_Devices. DataReceivedHandler runs on the port's thread and passes each line
 * to SetText on the UI thread through myDelegate. SetText is driven by Button_Test_Received_Flag:
 * a frame from an unstored unit sends a request and starts Download_Fail_Timer, which resends it
 * until five attempts have been made. When a device is added, a setDeviceParameters window opens;
 * this form leaves the port while that window is loaded and rejoins it when the window closes,
 * then refreshes the unit tally.
 */
using DeviceClass;
using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Linq;
using System.Windows.Forms;


namespace RFTool
{
    public partial class Download : Form
    {
        /// <summary>
        /// The constructor replaces this with the shared parameters, which hold the serial port,
        /// the device list and the maxKnownDevices tally.
        /// </summary>
        private RFTool_System_Parameters System_Parameters = new RFTool_System_Parameters();
        /// <summary>
        /// Field 2 of the last F1, F2 or FD announcement, or empty after any other version; passed
        /// to Populate_Device once all five records are in.
        /// </summary>
        private string rfVersion = "";

        /// <summary>
        /// Keys are whole "dl" lines and values their record index 0 to 4; because an index is only
        /// added once, a count of 5 means every index arrived.
        /// </summary>
        private System.Collections.Generic.Dictionary<string, int> download_Data = new System.Collections.Generic.Dictionary<string, int>();
        /// <summary>
        /// Holds the requested unit's four serial bytes at indexes 0 to 3 and its version field at
        /// index 4; timer resends reuse the first four.
        /// </summary>
        private List<string> retryData = new List<string>();
        // The unit being downloaded, shown as Space_Seperated_Serial shows it: "A1 B2 C3 D4".
        private string retrySerial => string.Join(" ", retryData.GetRange(0, 4)).ToUpper();
        /// <summary>
        /// System.Timers.Timer raises Elapsed on a thread-pool thread, so its handler must marshal
        /// label updates.
        /// </summary>
        System.Timers.Timer Download_Fail_Timer = new System.Timers.Timer();
        /// <summary>
        /// True from sending a request until the download completes or times out; while set, new
        /// announcements start no request and "dl" lines are accepted.
        /// </summary>
        private bool Button_Test_Received_Flag = false;
        public AddDataDelegate myDelegate = null;
        /// <summary>
        /// Counts timer expiries since the current request was first sent; reset for each new unit.
        /// </summary>
        private int download_Retry_Counter = 0;

        public delegate void AddDataDelegate(string value);

        public Download(RFTool_System_Parameters syspar)
        {
            InitializeComponent();
            this.Text = Resources.Strings.download_form_label;
            this.finishButton.Text = Resources.Strings.download_finishbutton_text;            
            // The designer gives this label a 2 point font, so a readable size is set here.
            this.statusLabel.Font = new System.Drawing.Font("Segoe UI", 12);
            this.statusLabel.Text = Resources.Strings.download_statusbutton_text;

            myDelegate = new AddDataDelegate(SetText);

            this.Download_Fail_Timer.Elapsed += new System.Timers.ElapsedEventHandler(Download_Timer_Fail_Elapsed);
            this.Download_Fail_Timer.Interval = 10000;                       // Set Wait Time, if expired with no response start sending retry button commands
            this.Download_Fail_Timer.Enabled = false;

            System_Parameters = syspar;
            // false keeps the house code warning from showing when the window opens.
            update_Unit_Count(false);

            // Drops bytes received before subscribing, so the first handled line is current.
            System_Parameters.serial_port.DiscardInBuffer();
            System_Parameters.serial_port.DataReceived += new SerialDataReceivedEventHandler(DataReceivedHandler);
        }

        private void DataReceivedHandler(object sender, SerialDataReceivedEventArgs e)     // SERIAL PORT
        {
            try
            {
                var s = (SerialPort)sender;
                string data = "";

                // ReadLine waits for a full line, so a partial line at the end of the buffer holds
                // this loop until it completes.
                while (s.BytesToRead > 0)
                {
                    data = s.ReadLine();
                    if (data != string.Empty)
                    {
                        Console.Write(data + " " + DateTime.Now.ToString() + " Down" + "\n");
                        // Invoke blocks this thread until SetText returns, so lines are handled
                        // one at a time and in order.
                        this.Invoke(myDelegate, new object[] { data });
                    }
                }
            }
            catch (Exception c)
            {
                Console.WriteLine("Data Receive Handler (Down) " + c.Message);
            }
        }

        public void SetText(string value)      // SERIAL PORT - UPDATES ALL SERIAL PORT FEEDBACK
        {
            try
            {
                string[] splitLine;
                // Frames are space-separated hex fields, e.g. "D2 ?? F1 ?? A1 B2 C3 D4": field 0
                // the type, field 2 the version, fields 4 to 7 the serial. Any line, "dl" records
                // included, with fewer than eight fields throws at the next check and is dropped
                // by the catch.
                splitLine = value.Split(' ');

                //Ignore Empty Units
                if (splitLine[4] == "C0" && splitLine[5] == "C0" && splitLine[6] == "C0" && splitLine[7] == "C0") { }
                else
                {
                    // D2, C8 and F5 frames announce a unit; F1, F2 and FD units go through a
                    // download, any other version is handled as F0 below.
                    if (splitLine[0] == "D2" || splitLine[0] == "C8" || splitLine[0] == "F5")
                    {
                        if (splitLine[2] == "F1" || splitLine[2] == "F2" || splitLine[2] == "FD")
                        {
                            rfVersion = splitLine[2];

                            if (Button_Test_Received_Flag == false)
                            {
                                bool dupFlag = false;

                                foreach (Device dev in System_Parameters.My_Devices)
                                {
                                    // Matches the joined bytes, e.g. "A1B2C3D4", anywhere in a
                                    // stored Serial, so a stored unit is not requested again.
                                    if (dev.My_Device.Serial.Contains(splitLine[4] + splitLine[5] + splitLine[6] + splitLine[7]))
                                    { dupFlag = true; break; }
                                }

                                if (!dupFlag)
                                {
                                    download_Retry_Counter = 0;
                                    retryData.Clear();
                                    retryData.Add(splitLine[4]);
                                    retryData.Add(splitLine[5]);
                                    retryData.Add(splitLine[6]);
                                    retryData.Add(splitLine[7]);
                                    retryData.Add(splitLine[2]);

                                    Button_Test_Received_Flag = true;
                                    // For the example serial the request reads
                                    // "frx,E3,A1,B2,C3,D4" followed by a newline, after a lone
                                    // "*".
                                    System_Parameters.serial_port.Write("*");
                                    System_Parameters.serial_port.Write("frx,E3," + splitLine[4] + "," + splitLine[5] + "," + splitLine[6] + "," + splitLine[7] + "\n");

                                    // Discards records left from an earlier unfinished attempt.
                                    download_Data.Clear();
                                    this.Download_Fail_Timer.Enabled = true;
                                    // This send is attempt 1/5; the timer reports attempts 2/5
                                    // onwards.
                                    statusLabel.Text = RFTool.Resources.Strings.download_statusbutton_downloading_text + "...\r\n" + string.Format(Resources.Strings.download_attempt, retrySerial, "1/5") + "...";
                                    playSound();

                                }
                            }
                        }

                        //F0
                        else
                        {
                            rfVersion = "";

                            if (Button_Test_Received_Flag == false)
                            {
                                bool dupFlag = false;

                                foreach (Device dev in System_Parameters.My_Devices)
                                {
                                    if (dev.My_Device.Serial.Contains(splitLine[4] + splitLine[5] + splitLine[6] + splitLine[7]))
                                    { dupFlag = true; break; }
                                }

                                if (!dupFlag)
                                {
                                    // No download on this path: the device is built from the
                                    // serial alone, as "A1 B2 C3 D4".
                                    Device newDevice = new Device();

                                    newDevice.My_Device.RF_Version = "F0";
                                    newDevice.Populate_Legacy_Device(splitLine[4] + " " + splitLine[5] + " " + splitLine[6] + " " + splitLine[7]);

                                    Button_Test_Received_Flag = false;
                                    this.Download_Fail_Timer.Enabled = false;

                                    System_Parameters.My_Devices.Add(newDevice);

                                    // The window's Load handler takes this form off the port and
                                    // its FormClosed handler puts it back, so frames arriving
                                    // while parameters are edited are not handled here.
                                    setDeviceParameters setDevicesPar = new setDeviceParameters(System_Parameters);
                                    setDevicesPar.FormClosed += new FormClosedEventHandler(set_Parameter_Closed);
                                    setDevicesPar.Load += new System.EventHandler(set_Parameter_Open);
                                    playSound();
                                    setDevicesPar.Show();


                                }

                            }
                        }
                    }


                    if (splitLine[0] == "dl" && Button_Test_Received_Flag)
                    {
                        // Field 1 is read as hex, so "03" gives 3; a non-hex value throws and the
                        // line is dropped.
                        int count = System.Convert.ToInt32(splitLine[1], 16);

                        // Indexes outside 0 to 4 and repeats of an index already held are ignored.
                        if (!download_Data.ContainsValue(count) && count > -1 && count < 5)
                        {
                            download_Data.Add(value, count);
                        }

                        if (download_Data.Count == 5)
                        {
                            Device tempDevice = new Device();

                            // Orders the records by index so Populate_Device receives them as
                            // record 0 through 4.
                            download_Data = (from entry in download_Data
                                             orderby entry.Value ascending
                                             select entry).ToDictionary(x => x.Key, x => x.Value);

                            tempDevice.Populate_Device(download_Data.Keys.ToList(), rfVersion);

                            // Only the records are cleared; the flag and timer stay on, so the
                            // next resend can bring a fresh set of five.
                            if (tempDevice.My_Device.Data_Is_Corrupted)
                            {
                                download_Data.Clear();
                                statusLabel.Invoke(new MethodInvoker(delegate
                                {
                                    statusLabel.Text = string.Format(RFTool.Resources.Strings.download_failed_corrupted, retrySerial);
                                }));
                            }
                            else
                            {
                                Button_Test_Received_Flag = false;
                                this.Download_Fail_Timer.Enabled = false;

                                bool dupFlag = false;

                                foreach (Device dev in System_Parameters.My_Devices)
                                {
                                    // Exact match on the decoded serial; a duplicate is reported
                                    // and not added, with the flag already cleared for the next
                                    // unit.
                                    if (dev.My_Device.Serial.Equals(tempDevice.My_Device.Serial))
                                    {
                                        statusLabel.Invoke(new MethodInvoker(delegate
                                        {
                                            statusLabel.Text = string.Format(RFTool.Resources.Strings.download_failed_duplicate, tempDevice.My_Device.Space_Seperated_Serial);
                                        }));
                                        dupFlag = true; break;
                                    }
                                }

                                if (!dupFlag)
                                {
                                    System_Parameters.My_Devices.Add(tempDevice);

                                    setDeviceParameters setDevicesPar = new setDeviceParameters(System_Parameters);
                                    setDevicesPar.FormClosed += new FormClosedEventHandler(set_Parameter_Closed);
                                    setDevicesPar.Load += new System.EventHandler(set_Parameter_Open);
                                    setDevicesPar.Show();
                                }
                            }
                        }
                    }

                }
            }
            catch (Exception e)
            {
                System.Console.WriteLine(e.ToString());
                System.Console.WriteLine("Set Text Delegate " + e.Message);
            }
        }

        private void set_Parameter_Open(object sender, EventArgs e)
        {
            Console.WriteLine("Open");
            // Removal works with a new delegate instance because delegates compare equal by target
            // and method.
            System_Parameters.serial_port.DataReceived -= new SerialDataReceivedEventHandler(DataReceivedHandler);

        }
        private void set_Parameter_Closed(object sender, EventArgs e)
        {
            Console.WriteLine("Closed");
            // Once this form has closed, it stays off the port.
            if (IsDisposed) return;
            // Drops frames that arrived while the parameter window was open.
            System_Parameters.serial_port.DiscardInBuffer();
            System_Parameters.serial_port.DataReceived += new SerialDataReceivedEventHandler(DataReceivedHandler);
            this.statusLabel.Text = Resources.Strings.download_statusbutton_text;
            update_Unit_Count(true);
        }

        /// <summary>
        /// Shows "unit N / M", N being the next unit (stored count + 1) and M being maxKnownDevices
        /// + 1; with 3 stored and a maximum of 4 it reads "4 / 5". With no devices it shows only
        /// "1".
        /// </summary>
        private void update_Unit_Count(bool allowErrorMessage)
        {
            if (System_Parameters.My_Devices.Count == 0)          //if there are no stored devices
            {
                this.UnitTallyLabel.Text = Resources.Strings.download_unit + " 1";      // display 1 until first unit successfully downloaded
                return;
            }

            else if (System_Parameters.My_Devices[System_Parameters.My_Devices.Count - 1].My_Device.Is_Populated)        //if there are stored devices and the last device is populated
            {
                // maxKnownDevices only ever rises to the largest count reported by a last-added
                // unit.
                int testCount = System_Parameters.My_Devices[System_Parameters.My_Devices.Count - 1].My_Device.Known_Devices_Actual_Count();      // get the count number of the last downloaded unit

                if (System_Parameters.maxKnownDevices < testCount)     // if the latest count is higher than the highest found count then update the found count
                {
                    System_Parameters.maxKnownDevices = testCount;
                }

                // The warning needs at least two devices, allowErrorMessage set, and
                // checkHouseCodeIntegrity returning true for the last device.
                if (System_Parameters.My_Devices.Count > 1 && (System_Parameters.My_Devices[System_Parameters.My_Devices.Count - 1].checkHouseCodeIntegrity(System_Parameters.maxKnownDevices, System_Parameters.My_Devices.ToArray()) && allowErrorMessage))                               // check the house code counter and produce msg box if incorrectly counted
                {
                    MessageBox.Show(string.Format(Resources.Strings.download_housecodefailed, System_Parameters.My_Devices[System_Parameters.My_Devices.Count - 1].My_Device.Space_Seperated_Serial), Resources.Strings.all_warning);
                }
            }
            this.UnitTallyLabel.Text = Resources.Strings.download_unit + " " + (System_Parameters.My_Devices.Count + 1).ToString() + " / " + (System_Parameters.maxKnownDevices + 1).ToString();

        }

        /// <summary>
        /// Runs every 10 s while enabled. Expiries 1 to 4 show attempts 2/5 to 5/5 and resend;
        /// expiry 5 briefly shows "6/5", replaces it with the timeout message, and stops.
        /// </summary>
        private void Download_Timer_Fail_Elapsed(Object sender, System.Timers.ElapsedEventArgs e)
        {
            download_Retry_Counter++;

            // The label is only updated when called off the UI thread, which is always the case
            // from this timer.
            if (statusLabel.InvokeRequired)
            {
                statusLabel.Invoke(new MethodInvoker(delegate
                {
                    statusLabel.Text = string.Format(Resources.Strings.download_attempt, retrySerial, (download_Retry_Counter + 1).ToString() + "/5") + "...";
                }));
            }

            if (download_Retry_Counter == 5)
            {
                if (statusLabel.InvokeRequired)
                {
                    statusLabel.Invoke(new MethodInvoker(delegate
                    {
                        statusLabel.Text = string.Format(RFTool.Resources.Strings.download_failed_timeout, retrySerial);
                    }));
                }

                // Clearing the flag lets the next announcement start a fresh request.
                Button_Test_Received_Flag = false;
                System.Console.WriteLine("Download Failed");
                this.Download_Fail_Timer.Enabled = false;

            }

            else
            {
                System_Parameters.serial_port.Write("*");
                System_Parameters.serial_port.Write("frx,E3," + retryData[0] + "," + retryData[1] + "," + retryData[2] + "," + retryData[3] + "\n");

            }

        }

        /// <summary>
        /// Unhooks the port and stops the timer so neither reaches this form after disposal;
        /// set_Parameter_Closed then sees IsDisposed and does not rehook.
        /// </summary>
        private void Download_FormClosing(object sender, EventArgs e)
        {
            System_Parameters.serial_port.DataReceived -= new SerialDataReceivedEventHandler(DataReceivedHandler);  // remove serial data handler when form is closed
            Download_Fail_Timer.Enabled = false;
            Download_Fail_Timer.Dispose();
            Dispose();
        }

        private void finishButton_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Plays the Windows notify sound to signal a new unit; any failure to load or play it is
        /// ignored.
        /// </summary>
        private void playSound()
        {
            try
            {
                using (var soundPlayer = new System.Media.SoundPlayer(@"c:\Windows\Media\notify.wav"))
                {
                    soundPlayer.Play();
                }
            }

            catch { }
        }
    }
}
