/*
 * Drives the Download, setDeviceParameters and Update forms on the test UI thread against a
 * pseudo-terminal port, feeding them the text lines a unit would send and checking what they write
 * back and what they store in the shared RFTool_System_Parameters. Feed and RunUpdate give each
 * form a fresh PtyPort, push lines through SetText in order, then read the bytes written.
 * UnitMemory supplies the memory lines, and Corrupt spoils one of them. Download must request
 * memory only from an announced unit it does not already hold. Download and Update must both skip
 * a corrupted reply and still take the unit's next good one.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO.Ports;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DeviceClass;
using Xunit;

namespace RFTool.Tests
{
    public class DownloadTests
    {
        /// <summary>
        /// Announcement lines for unit D1 C4 E5 F6. They differ only in their third word, F1 here
        /// and F0 in Legacy, and the legacy test expects F0 to end up as the stored RF_Version.
        /// </summary>
        const string Announce = "D2 00 F1 00 D1 C4 E5 F6 00 00";
        const string Legacy = "D2 00 F0 00 D1 C4 E5 F6 00 00";
        /// <summary>
        /// The exact text the forms are expected to write when they ask unit D1 C4 E5 F6 for its
        /// memory, newline included.
        /// </summary>
        const string Request = "*frx,E3,D1,C4,E5,F6\n";

        /// <summary>
        /// A fresh memory on every call, because Set changes the instance it is called on.
        /// </summary>
        static UnitMemory Memory() { return new UnitMemory("D1 C4 E5 F6"); }

        /// <summary>
        /// Builds an already populated unit from the memory's five dl lines, with F1 as its version
        /// string.
        /// </summary>
        static Device Unit(UnitMemory memory)
        {
            var device = new Device();
            device.Populate_Device(memory.DlLines(), "F1");
            return device;
        }

        /// <summary>
        /// Replaces the 21st word of the third dl line with a non-hex value. After dl, the packet
        /// number, two zero words and four serial words, index 20 is data word 12 of packet 02,
        /// which is memory word 2×59+12 = 130. The list passed in is changed in place and also
        /// returned.
        /// </summary>
        static List<string> Corrupt(List<string> lines)
        {
            var words = lines[2].Split(' ');
            words[20] = "ZZ";
            lines[2] = string.Join(" ", words);
            return lines;
        }

        // Shows Download on a pty port, feeds it the lines, closes the setDeviceParameters it opened and itself.
        static (string written, string status, bool opened) Feed(RFTool_System_Parameters syspar, IEnumerable<string> lines)
        {
            // A new pseudo-terminal per call, so the bytes read back belong to this form only.
            using (var pty = new PtyPort())
            {
                syspar.serial_port = pty.Port;
                var run = Ui.Run(() =>
                {
                    // Everything from showing to closing runs inside one Ui.Run on the UI thread;
                    // only the tuple leaves it.
                    var form = new Download(syspar);
                    form.Show();
                    foreach (var line in lines) form.SetText(line);
                    var status = form.Controls.Find("statusLabel", true)[0].Text;
                    // Download opens the parameters form itself. The last one open is taken, and
                    // none found means the form never opened it.
                    var set = Application.OpenForms.OfType<setDeviceParameters>().LastOrDefault();
                    set?.Close();
                    form.Close();
                    return (status, set != null);
                });
                // ReadWritten waits up to 300 ms for the first byte, so a run that writes nothing
                // costs that wait and returns an empty string.
                return (pty.ReadWritten(300), run.Item1, run.Item2);
            }
        }

        [Fact]
        public void Download_AsksAnnouncedUnitForItsMemoryAndAddsIt()
        {
            var syspar = new RFTool_System_Parameters();
            // With the words at 90 and 128 set, the test expects a smart unit of type Ei208 after
            // the download.
            var memory = Memory().Set(90, 0x01).Set(128, 0x43, 0x06, 0x00, 0x01);
            // The announcement comes first, then the five memory lines, in the order a unit
            // answers.
            var run = Feed(syspar, new[] { Announce }.Concat(memory.DlLines()));
            Assert.Equal(Request, run.written);
            Assert.True(run.opened);
            var unit = Assert.Single(syspar.My_Devices).My_Device;
            Assert.True(unit.Is_Populated && unit.Is_Smart_Device);
            Assert.Equal("D1C4E5F6", unit.Serial);
            Assert.Equal("Ei208", unit.Device_Type);
        }

        [Theory]
        [InlineData(Announce)]
        [InlineData(Legacy)]
        public void Download_IgnoresUnitAlreadyHeld(string announcement)
        {
            var syspar = new RFTool_System_Parameters();
            // The held unit has the same serial as both announcements, so neither may trigger a
            // request or a parameters form.
            syspar.My_Devices.Add(Unit(Memory()));
            var run = Feed(syspar, new[] { announcement });
            Assert.Equal("", run.written);
            Assert.False(run.opened);
            Assert.Single(syspar.My_Devices);
        }

        [Fact]
        public void Download_StoresLegacyUnitFromItsAnnouncement()
        {
            var syspar = new RFTool_System_Parameters();
            var run = Feed(syspar, new[] { Legacy });
            Assert.Equal("", run.written);
            Assert.True(run.opened);
            var unit = Assert.Single(syspar.My_Devices).My_Device;
            Assert.Equal("F0", unit.RF_Version);
            // Only the announcement was fed, so the unit is stored unpopulated with just its
            // serial and version, and no request is written.
            Assert.False(unit.Is_Populated);
            Assert.Equal("D1C4E5F6", unit.Serial);
        }

        [Fact]
        public void Download_RejectsCorruptedMemory()
        {
            var syspar = new RFTool_System_Parameters();
            // Only the corrupted reply follows the announcement, so the download never completes
            // and the status line names the unit and the failure.
            var run = Feed(syspar, new[] { Announce }.Concat(Corrupt(Memory().DlLines())));
            Assert.Empty(syspar.My_Devices);
            Assert.False(run.opened);
            Assert.Equal("D1 C4 E5 F6 failed: Download not complete", run.status);
        }

        [Fact]
        public void Download_TakesUnitsNextReplyAfterCorruptedOne()
        {
            var syspar = new RFTool_System_Parameters();
            // A good copy of the same memory follows the corrupted reply, and the form must accept
            // this second one.
            var run = Feed(syspar, new[] { Announce }.Concat(Corrupt(Memory().DlLines())).Concat(Memory().DlLines()));
            Assert.True(run.opened);
            Assert.True(Assert.Single(syspar.My_Devices).My_Device.Is_Populated);
        }

        // Mono keeps a SerialPort's DataReceived handlers in Component.Events under the port's key data_received.
        static Delegate DataReceived(SerialPort port)
        {
            // Reads the non-public Events list that Component keeps, then looks up the port's
            // handler by the key held in SerialPort's private data_received field. The lookup
            // gives null when no handler is attached.
            var events = (EventHandlerList)typeof(Component).GetProperty("Events", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(port);
            return events[typeof(SerialPort).GetField("data_received", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(port)];
        }

        [Fact]
        public void Download_ClosedBeforeItsParametersFormStaysOffThePort()
        {
            using (var pty = new PtyPort())
            {
                var syspar = new RFTool_System_Parameters { serial_port = pty.Port };
                var handler = Ui.Run(() =>
                {
                    var form = new Download(syspar);
                    form.Show();
                    foreach (var line in new[] { Announce }.Concat(Memory().DlLines())) form.SetText(line);
                    var set = Application.OpenForms.OfType<setDeviceParameters>().Single();
                    // Download is closed before the parameters form it opened. After both close,
                    // the port must have no DataReceived handler left.
                    form.Close();
                    set.Close();
                    return DataReceived(pty.Port);
                });
                Assert.Null(handler);
                Assert.Single(syspar.My_Devices);
            }
        }

        [Fact]
        public void SetDeviceParameters_StoresChosenTypeLocationAndName()
        {
            var syspar = new RFTool_System_Parameters();
            syspar.My_Devices.Add(Unit(new UnitMemory("A1 A2 A3 A4")));
            // The second held unit has 2 at word 136 and 7 at word 191. The form is expected to
            // show these as its first type and location selections, not the first unit's zeros.
            var unit = Unit(Memory().Set(128, 0x42, 0x76, 0x20, 0x01).Set(136, 2).Set(191, 7));
            syspar.My_Devices.Add(unit);
            var run = Ui.Run(() =>
            {
                var form = new setDeviceParameters(syspar);
                form.Show();
                var type = (ComboBox)form.Controls.Find("typeList", true)[0];
                var location = (ComboBox)form.Controls.Find("locationList", true)[0];
                var shown = (type.SelectedIndex, location.SelectedIndex);
                // Picks type 1 and location 11 and types a custom name before Next, which must
                // store them on the unit and close or hide the form.
                type.SelectedIndex = 1;
                location.SelectedIndex = 11;
                form.Controls.Find("customNameText", true)[0].Text = "Hall";
                ((Button)form.Controls.Find("nextButton", true)[0]).PerformClick();
                return (shown, form.IsDisposed || !form.Visible);
            });
            Assert.Equal((2, 7), run.Item1);
            Assert.True(run.Item2);
            var d = unit.My_Device;
            // Index 1 gives both the type text and the sensor name.
            Assert.Equal((1, "Ei2110 Heat", "Heat_Alarm"), (d.Device_Type_Index, d.Device_Type, d.Sensor_Name));
            Assert.Equal((11, Device.Device_Names_Localised[11]), (d.Device_Location_Index, d.Device_Location));
            Assert.Equal((true, "Hall"), (d.Has_Custom_Name, d.Custom_Name));
        }

        // Opens Update for the second of two held units, feeds it the lines and tells whether it stayed open.
        static bool RunUpdate(Device unit, IEnumerable<string> lines, out string written)
        {
            using (var pty = new PtyPort())
            {
                // index = 1 points the form at the second held unit, so the first one (A1 A2 A3
                // A4) must be left alone.
                var syspar = new RFTool_System_Parameters { serial_port = pty.Port, index = 1 };
                syspar.My_Devices.Add(Unit(new UnitMemory("A1 A2 A3 A4")));
                syspar.My_Devices.Add(unit);
                var open = Ui.Run(() =>
                {
                    var form = new Update(syspar);
                    form.Show();
                    foreach (var line in lines) form.SetText(line);
                    // A successful update closes the form, so a form still visible is still
                    // waiting for a good reply.
                    bool stayed = !form.IsDisposed && form.Visible;
                    if (stayed) form.Close();
                    return stayed;
                });
                written = pty.ReadWritten(300);
                return open;
            }
        }

        /// <summary>
        /// Puts a battery value at word 264 and an alarm count at word 0; the update tests expect
        /// them back as Battery_Level and Local_Alarm.Occurrences.
        /// </summary>
        static UnitMemory Readings(int battery, int alarms) { return Memory().Set(264, battery).Set(0, alarms); }

        [Fact]
        public void Update_AsksChosenUnitAndRefreshesIt()
        {
            var unit = Unit(Readings(5, 1));
            // The unit is held with battery 5 and 1 alarm and answers with 9 and 3. The form
            // closes and the unit takes the new values.
            Assert.False(RunUpdate(unit, Readings(9, 3).DlLines(), out var written));
            Assert.Equal(Request, written);
            Assert.Equal(9, unit.My_Device.Battery_Level);
            Assert.Equal(3, unit.My_Device.Event_Log.Local_Alarm.Occurrences);
        }

        [Fact]
        public void Update_KeepsUnitOnCorruptedMemory()
        {
            var unit = Unit(Readings(5, 1));
            // The corrupted reply leaves the form open and the unit at its old 5 and 1.
            Assert.True(RunUpdate(unit, Corrupt(Readings(9, 3).DlLines()), out _));
            Assert.Equal(5, unit.My_Device.Battery_Level);
            Assert.Equal(1, unit.My_Device.Event_Log.Local_Alarm.Occurrences);
        }

        [Fact]
        public void Update_TakesUnitsNextReplyAfterCorruptedOne()
        {
            var unit = Unit(Readings(5, 1));
            Assert.False(RunUpdate(unit, Corrupt(Readings(9, 3).DlLines()).Concat(Readings(9, 3).DlLines()), out _));
            Assert.Equal(9, unit.My_Device.Battery_Level);
        }
    }
}
