/*
 * Tests the Summary window's unit list and the loading of saved reports from the report.ei file,
 * and the report.el beside it, under Data in the test output. LoadReport is expected to keep the
 * units of the report's latest date. ConvertLegacySaveList is expected to return one unit list per
 * date, latest first. The last test checks that dates are still matched under a month-first
 * culture and that a date missing from the .ei fails instead of looping. It also checks that more
 * than a hundred dates are read.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using DeviceClass;
using Xunit;

namespace RFTool.Tests
{
    public class ReportTests
    {
        static readonly string Report = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data", "report.ei");

        /// <summary>
        /// One string array per ListView row, in column order: serial, type, location and update
        /// date.
        /// </summary>
        static string[][] Rows(Form form)
        {
            var list = (ListView)form.Controls.Find("unitList", true)[0];
            return list.Items.Cast<ListViewItem>().Select(i => i.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text).ToArray()).ToArray();
        }

        [Fact]
        public void MainWindowListsTheUnitsAndSelectingARowChoosesTheUnit()
        {
            var syspar = new RFTool_System_Parameters();
            foreach (var memory in new[] { new UnitMemory("D1 C4 E5 F6").Set(191, 11), new UnitMemory("D2 C4 E5 F6").Set(128, 0x43, 0x06, 0x00, 0x01).Set(191, 7) })
            {
                var device = new Device();
                device.Populate_Device(memory.DlLines(), "F1");
                syspar.My_Devices.Add(device);
            }
            var rows = Ui.Run(() =>
            {
                using (var summary = new Summary(syspar))
                {
                    // Selecting row 1 must set syspar.index to 1.
                    summary.Show();
                    ((ListView)summary.Controls.Find("unitList", true)[0]).Items[1].Selected = true;
                    return Rows(summary);
                }
            });

            // The unit without words at 128 shows type Default. Location 11 shows Bedroom 1 and
            // location 7 shows Living Room.
            Assert.Equal(new[] { "D1 C4 E5 F6", "Default", "Bedroom 1", syspar.My_Devices[0].My_Device.Update_Date.ToString() }, rows[0]);
            Assert.Equal(new[] { "D2 C4 E5 F6", "Ei208", "Living Room" }, rows[1].Take(3));
            Assert.Equal(1, syspar.index);
        }

        [Fact]
        public void LoadReportReplacesTheUnitsWithTheLatestDateOfTheReport()
        {
            // Starts with index 1 and one blank unit, both of which LoadReport must replace.
            var syspar = new RFTool_System_Parameters { index = 1 };
            syspar.My_Devices.Add(new Device());
            string message = null;
            var rows = Ui.Run(() =>
            {
                using (var summary = new Summary(syspar))
                using (var timer = new Timer { Interval = 100 })
                {
                    // LoadReport ends with a MessageBox, a modal Form under Mono: close it when it shows
                    timer.Tick += (s, e) =>
                    {
                        // The timer ticks while the modal box runs its message loop on the same UI
                        // thread. Any open form other than the summary is taken as the box: its
                        // title is kept and it is closed, which lets LoadReport return.
                        foreach (var box in Application.OpenForms.Cast<Form>().Where(f => f != summary).ToList())
                        {
                            message = box.Text;
                            box.Close();
                        }
                    };
                    summary.Show();
                    timer.Start();
                    try
                    {
                        summary.LoadReport(Report);
                    }
                    finally
                    {
                        // Stopped in finally, so a load that throws leaves no timer closing later
                        // forms.
                        timer.Stop();
                    }
                    return Rows(summary);
                }
            });

            Assert.Equal("Success", message);
            Assert.Equal(0, syspar.index);
            Assert.Equal(3, syspar.My_Devices.Count);
            // Rows follow the report's unit order.
            Assert.Equal(new[] { "A1 00 00 01", "Please Set Type", "3-10" }, rows[0].Take(3));
            Assert.Equal(new[] { "B2 00 00 02", "Ei208", "Bedroom 1" }, rows[1].Take(3));
            Assert.Equal(new[] { "C3 00 00 03", "Please Set Type", "Living Room" }, rows[2].Take(3));
            var co = syspar.My_Devices[1].My_Device;
            Assert.Equal("Ei200MRF", co.Module_Description);
            // 2.7 and 9:02 belong to the report's latest date; the older date's list holds 2.5 for
            // this unit.
            Assert.Equal(2.7f, co.Battery_Voltage);
            Assert.Equal(new DateTime(2026, 3, 1, 9, 2, 0), co.Update_Date);
        }

        [Fact]
        public void ConvertLegacySaveListGivesOneListPerDateLatestFirst()
        {
            var lists = new ConvertSaveDTO().ConvertLegacySaveList(Report);

            Assert.Equal(2, lists.Count);
            Assert.All(lists, units => Assert.Equal(new[] { "A1000001", "B2000002", "C3000003" }, units.Select(u => u.My_Device.Serial)));
            // The second unit's battery is 2.7 in the first list and 2.5 in the second, which puts
            // the latest date first.
            Assert.Equal(new[] { 2.7f, 2.5f }, lists.Select(units => units[1].My_Device.Battery_Voltage));
            Assert.Equal(new DateTime(2026, 3, 1, 10, 0, 0), lists[0][2].My_Device.Install_Date);
            Assert.Equal(new[] { 65, 11, 7 }, lists[1].Select(u => u.My_Device.Device_Location_Index));
        }

        // Runs ConvertLegacySave on a thread of its own in a month-first culture.
        static Task<List<Device>> LoadInUsCulture(string ei)
        {
            // Carries the result or the exception back to the test thread; a failed load makes
            // Wait throw AggregateException.
            var done = new TaskCompletionSource<List<Device>>();
            // A background thread, so a load that never ends cannot keep the test process alive.
            new System.Threading.Thread(() =>
            {
                // Only this thread runs in en-US, so the test thread's culture stays as it was.
                System.Threading.Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
                try { done.SetResult(new ConvertSaveDTO().ConvertLegacySave(ei)); }
                catch (Exception e) { done.SetException(e); }
            }) { IsBackground = true }.Start();
            return done.Task;
        }

        [Fact]
        public void ReportDatesAreFoundWhateverTheCultureOrTheirNumber()
        {
            string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            string ei = Path.Combine(dir, "report.ei"), el = Path.Combine(dir, "report.el");
            // The .ei date is rewritten day first as 01/03/2026. A month-first reading would give
            // January 3, yet the test still expects the March 1 update date.
            File.WriteAllText(ei, File.ReadAllText(Report).Replace("2026-03-01 10:00:00", "01/03/2026 10:00:00"));
            // The .el beside the .ei is copied too, since the load reads both.
            File.Copy(Path.ChangeExtension(Report, ".el"), el);

            var load = LoadInUsCulture(ei);
            Assert.True(load.Wait(10000));
            Assert.Equal(new DateTime(2026, 3, 1, 9, 2, 0), load.Result[1].My_Device.Update_Date);

            // A date that the .ei file does not hold fails at its end instead of reading on for ever.
            File.AppendAllText(el, "<Date>\n05/05/2026 10:00:00\n");
            // The failure comes back through the task, and Wait rethrows it as AggregateException
            // within the 10 s limit.
            Assert.Throws<AggregateException>(() => LoadInUsCulture(ei).Wait(10000));

            // 101 entries, each a <Date> line followed by its value. findDates takes the .ei path
            // and is expected to count the entries of the .el beside it.
            File.WriteAllText(el, string.Concat(Enumerable.Range(0, 101).Select(i => "<Date>\n01/01/2026 10:00:00\n")));
            Assert.Equal(101, new ConvertSaveDTO().findDates(ei).Count);
        }
    }
}
