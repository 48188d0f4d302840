using System;
using System.Windows.Forms;
using RFTool.Forms;

namespace RFTool
{
    static class Program
    {
        /// <summary>
        /// Starts the dongle polling and opens the main window. RFTOOL_API_ENDPOINT, when set,
        /// points the upload at another portal address.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            RFTool_System_Parameters System_Parameters = new RFTool_System_Parameters();
            new connectFTDI().Check_Serial_Port_Connection(System_Parameters);

            string endpoint = Environment.GetEnvironmentVariable("RFTOOL_API_ENDPOINT");
            if (!string.IsNullOrEmpty(endpoint))
            {
                DetailEntry.API_ENDPOINT = endpoint;
            }

            Application.Run(new Summary(System_Parameters));
        }
    }
}
