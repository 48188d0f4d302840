/*
 * Runs the program's real entry point on its own STA thread and checks three things. The Summary
 * window opens, the upload endpoint comes from RFTOOL_API_ENDPOINT, and the shared serial port
 * stays closed without an adapter. It then closes the window so Main returns.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using RFTool.Forms;
using Xunit;

namespace RFTool.Tests
{
    public class StartTests
    {
        [Fact]
        public void Main_OpensTheSummaryPointsTheUploadAtTheEndpointAndPollsForTheDongle()
        {
            // Main is non-public, so it is found and invoked through reflection.
            MethodInfo main = typeof(Summary).Assembly.GetType("RFTool.Program").GetMethod("Main", BindingFlags.Static | BindingFlags.NonPublic);
            var thread = new Thread(() => main.Invoke(null, null));
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();

            Summary summary = null;
            // Polls every 100 ms for up to 100 tries, about 10 s, until the Summary form appears.
            for (int i = 0; i < 100 && summary == null; i++)
            {
                Thread.Sleep(100);
                summary = Application.OpenForms.OfType<Summary>().FirstOrDefault();
            }
            Assert.NotNull(summary);
            Assert.Equal(Environment.GetEnvironmentVariable("RFTOOL_API_ENDPOINT"), DetailEntry.API_ENDPOINT);

            // Let connectFTDI poll: with no FTDI adapter here, the shared port stays closed.
            Thread.Sleep(1200);
            var syspar = (RFTool_System_Parameters)typeof(Summary).GetField("System_Parameters", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(summary);
            Assert.False(syspar.serial_port.IsOpen);
            // Text is read on the form's own thread through Invoke.
            Assert.Equal("Report Summary", (string)summary.Invoke(new Func<string>(() => summary.Text)));

            // Closing the Summary ends Main's message loop, so the thread must finish within 5 s.
            summary.Invoke(new Action(summary.Close));
            Assert.True(thread.Join(5000));
        }
    }
}
