/*
 * Shows a borderless, topmost "Updating..." window while it asks the selected device over the
 * serial port for its data and collects five indexed "dl" reply lines. The constructor sends the
 * request and starts a ten-second timer. Serial lines arrive on the port's thread and are passed
 * to the UI thread into SetText, which gathers them until indices 0 to 4 are all present, then
 * hands them in index order to Populate_Device. Each timer tick resends the request, and the fifth
 * tick gives up with a message. Closing the form unhooks the port handler and disposes the timer.
 */
using System;
using System.IO.Ports;
using System.Linq;
using System.Windows.Forms;

namespace RFTool
{
   public partial class Update : Form
   {
      RFTool_System_Parameters System_Parameters = new RFTool_System_Parameters();

      System.Timers.Timer Download_Fail_Timer = new System.Timers.Timer();
      /// <summary>
      /// Counts timer ticks: ticks 1 to 4 resend the request, and tick 5 ends the download.
      /// </summary>
      int download_Retry_Counter;

      /// <summary>
      /// Keyed by the whole reply line and valued by its block index; the ContainsValue check keeps
      /// at most one line per index.
      /// </summary>
      System.Collections.Generic.Dictionary<string, int> download_Data = new System.Collections.Generic.Dictionary<string, int>();
      /// <summary>
      /// Holds the first four serial fields so the timer can resend the identical request.
      /// </summary>
      System.Collections.Generic.List<string> retry_Serial = new System.Collections.Generic.List<string>();
      public AddDataDelegate myDelegate;
      public Update(RFTool_System_Parameters syspar)
      {
         InitializeComponent();

         Download_Fail_Timer.Elapsed += new System.Timers.ElapsedEventHandler(Download_Timer_Fail_Elapsed);
         Download_Fail_Timer.Interval = 10000; // 10 sec.
         Download_Fail_Timer.Enabled = false;

         System_Parameters = syspar;

         myDelegate = new AddDataDelegate(SetText);

         // Discarding stale input before hooking the handler keeps earlier replies from being
         // taken as download lines.
         System_Parameters.serial_port.DiscardInBuffer();
         System_Parameters.serial_port.DataReceived += new SerialDataReceivedEventHandler(DataReceivedHandler);
         download_Retry_Counter = 0;

         // Needs at least four space-separated fields; with fewer, the indexing below throws.
         string[] temp_Split_Report = System_Parameters.My_Devices[System_Parameters.index].My_Device.Space_Seperated_Serial.Split(' ');



         retry_Serial.Clear();
         retry_Serial.Add(temp_Split_Report[0]);
         retry_Serial.Add(temp_Split_Report[1]);
         retry_Serial.Add(temp_Split_Report[2]);
         retry_Serial.Add(temp_Split_Report[3]);

         System_Parameters.serial_port.Write("*");
         System_Parameters.serial_port.Write("frx,E3," + temp_Split_Report[0] + "," + temp_Split_Report[1] +
                                                   "," + temp_Split_Report[2] + "," + temp_Split_Report[3] + "\n");



         download_Data.Clear();
         // The timer starts only after the first request has been written.
         Download_Fail_Timer.Enabled = true;
      }

      private void DataReceivedHandler(object sender, SerialDataReceivedEventArgs e)
      {
         try {
            SerialPort sp = (SerialPort)sender;
            string indata = "";
            // Reads whole lines while bytes remain; ReadLine blocks until a newline arrives.
            while (sp.BytesToRead > 0) {
               indata = sp.ReadLine();
               if (indata != string.Empty) {
                  Console.Write(indata + " " + DateTime.Now.ToString("HH:mm:ss.fff") + " Down\n");
                  object[] par = { indata };
                  // Invoke runs SetText on the UI thread and waits, so download_Data is only
                  // touched there.
                  Invoke(myDelegate, par);
               }
            }
         }
         catch (Exception Serial_Exception) {
            Console.WriteLine("Data Receive Handler (Down) " + Serial_Exception.Message);
         }
      }

      public void SetText(string value)
      {
         try {
            string[] temp_Which_Response = value.Split(' ');

            if (temp_Which_Response[0] == "Invalid") {
               return;
            }
            else {
               // Lines whose fields 4 to 7 are all "C0" are ignored; lines with fewer than eight
               // fields throw and are caught below.
               if (!(temp_Which_Response[4] == "C0" && temp_Which_Response[5] == "C0" && temp_Which_Response[6] == "C0" && temp_Which_Response[7] == "C0")) {
                  if (temp_Which_Response[0] == "dl") {
                     // The index field is hex, e.g. "04" gives 4; only 0 to 4 are kept.
                     int temp_idx = Convert.ToInt32(temp_Which_Response[1], 16);
                     if (!(download_Data.ContainsValue(temp_idx)) && temp_idx > -1 && temp_idx < 5) {
                        download_Data.Add(value, temp_idx);
                     }

                     // Five distinct indices in 0 to 4 means every block has arrived.
                     if (download_Data.Count == 5) {
                        var download_Sorted = from entry in download_Data
                                              orderby entry.Value ascending
                                              select entry;

                        // Rebuilds the dictionary sorted by index so Keys yields the lines as
                        // block 0 through 4.
                        download_Data = download_Sorted.ToDictionary(x => x.Key, x => x.Value);

                        System_Parameters.My_Devices[System_Parameters.index].Populate_Device(download_Data.Keys.ToList(), System_Parameters.My_Devices[System_Parameters.index].My_Device.RF_Version);
                        if (System_Parameters.My_Devices[System_Parameters.index].My_Device.Data_Is_Corrupted) {
                           Console.WriteLine("Set Text Delegate: Corrupted Download ");
                           // Clearing restarts collection; the timer keeps running, so later ticks
                           // resend the request.
                           download_Data.Clear();
                        }
                        else {
                           Download_Fail_Timer.Enabled = false;
                           this.Close();
                        }


                     }
                  }
               }
            }
         }
         catch (Exception SetText_Exception) {
            Console.WriteLine(SetText_Exception.ToString());
            Console.WriteLine("Set Text Delegate " + SetText_Exception.Message);
         }
      }

      private void Download_Timer_Fail_Elapsed(Object sender, System.Timers.ElapsedEventArgs e)
      {
         download_Retry_Counter++;

         if (download_Retry_Counter == 5) {
            Console.WriteLine("Download Failed");
            Download_Fail_Timer.Enabled = false;
            // Elapsed fires on a pool thread, so Close must be marshalled to the UI thread.
            if (InvokeRequired) {
               Invoke(new MethodInvoker(() => { Close(); }));
            }

            MessageBox.Show(string.Format(RFTool.Resources.Strings.update_download_failed, string.Join(" ", retry_Serial)));
         }
         else {
            System_Parameters.serial_port.Write("*");
            System_Parameters.serial_port.Write("frx,E3," + retry_Serial[0] + "," + retry_Serial[1] + "," + retry_Serial[2] + "," + retry_Serial[3] + "\n");
         }

      }

      private void Update_FormClosing(object sender, FormClosingEventArgs e)
      {
         // Unhooking stops the port from calling Invoke on a closed form.
         System_Parameters.serial_port.DataReceived -= new SerialDataReceivedEventHandler(DataReceivedHandler);
         Download_Fail_Timer.Enabled = false;
         Download_Fail_Timer.Dispose();
         Dispose();
      }

      public delegate void AddDataDelegate(String value);
   }
}
