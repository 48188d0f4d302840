/*
 * Checks the Event form's tiles for held units: the readings panel, one tile per event with its
 * date, count and colour, and the header of a unit without memory. It also checks how Next and
 * Previous move syspar.index between units. Units are built from UnitMemory words with a given
 * version string, so an F1 unit and an F2 unit show different event sets.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DeviceClass;
using Xunit;

namespace RFTool.Tests
{
    public class EventTests
    {
        /// <summary>
        /// Same builder as in the download tests, but the version string is a parameter because the
        /// F1 and F2 units here are expected to show different event sets.
        /// </summary>
        static Device Unit(UnitMemory memory, string rfVersion)
        {
            var device = new Device();
            device.Populate_Device(memory.DlLines(), rfVersion);
            return device;
        }

        /// <summary>
        /// Every child of the named panel is cast to TextBox, so a child of any other type throws
        /// InvalidCastException.
        /// </summary>
        static TextBox[] Tiles(Form form, string panel)
        {
            return form.Controls.Find(panel, true)[0].Controls.Cast<TextBox>().ToArray();
        }

        [Fact]
        public void EventFormShowsReadingsAndEventCountsAndStepsThroughTheUnits()
        {
            // Smart unit with battery, dust (30, on the critical threshold: shows high), temperature and CO; Local_Alarm 5 (2 new), Alarm_Faults 3 (none new)
            var standard = Unit(new UnitMemory("D1 C4 E5 F6").Set(0, 5, 2, 1, 2, 26).Set(25, 3, 0).Set(90, 0x79).Set(96, 30).Set(264, 0x27), "F1");
            // A second unit with version F2; after stepping to it, the panel holds its own
            // EI3000MRF event tiles.
            var f2 = Unit(new UnitMemory("D2 C4 E5 F6").Set(0, 4, 1).Set(90, 0x11).Set(96, 31), "F2");
            var syspar = new RFTool_System_Parameters();
            syspar.My_Devices.Add(standard);
            syspar.My_Devices.Add(f2);
            var log = standard.My_Device.Event_Log;

            Ui.Run(() =>
            {
                using (var form = new Event(syspar))
                {
                    form.Show();
                    var readings = Tiles(form, "diagnosticPanel").Select(t => t.Text).ToArray();
                    Assert.Equal(5, readings.Length);
                    // Tile 1 ends with the battery voltage followed by V.
                    Assert.EndsWith("\r\n" + standard.My_Device.Battery_Voltage + "V", readings[1]);
                    Assert.EndsWith("\r\nAll High", readings[2]);
                    Assert.EndsWith(standard.My_Device.CO_Level_String, readings[3]);

                    var events = Tiles(form, "eventFlowPanel");
                    Assert.Equal(9, events.Length);
                    Assert.StartsWith(log.Local_Alarm.eventName, events[0].Text);
                    // A count of 5 with 2 new is shown as 5(+2), after the event date in
                    // day/month/year form.
                    Assert.Contains("\r\nDate: " + log.Local_Alarm.Event_Date.ToString("dd/MM/yyyy") + "\r\nEvent Count: 5(+2)\r\n", events[0].Text);
                    Assert.Equal(log.Local_Alarm.errorColor, events[0].BackColor);
                    Assert.Equal(Color.Red, events[0].BackColor);
                    // An event with nothing to report shows only its name, on green.
                    Assert.Equal(log.Local_Button_Test.eventName, events[1].Text);
                    Assert.Equal(Color.Green, events[1].BackColor);
                    // Alarm_Faults has 3 occurrences but none new, so its tile is orange and
                    // carries no date line.
                    var faults = events.Single(t => t.Text.StartsWith(log.Alarm_Faults.eventName));
                    Assert.Equal(Color.Orange, faults.BackColor);
                    Assert.DoesNotContain("Date", faults.Text);

                    var next = (Button)form.Controls.Find("nextButton", true)[0];
                    var previous = (Button)form.Controls.Find("previousButton", true)[0];
                    // Previous on the first unit keeps index 0, and two Next clicks on two units
                    // stop at 1, so neither button wraps round.
                    previous.PerformClick();
                    Assert.Equal(0, syspar.index);
                    next.PerformClick();
                    next.PerformClick();
                    Assert.Equal(1, syspar.index);
                    var f2Log = f2.My_Device.Event_Log;
                    events = Tiles(form, "eventFlowPanel");
                    // The panel is rebuilt for the F2 unit, with 8 tiles and none from the first
                    // unit's log.
                    Assert.Equal(8, events.Length);
                    Assert.DoesNotContain(events, t => t.Text.StartsWith(log.Local_Alarm.eventName));
                    Assert.Contains(events, t => t.Text.StartsWith(f2Log.EI3000MRF_Power_Up.eventName));
                    Assert.Equal(f2Log.EI3000MRF_Button_Test.errorColor, events[0].BackColor);
                    Assert.Contains(events, t => t.Text.StartsWith(f2Log.EI3000MRF_Smoke.eventName));
                    Assert.EndsWith("\r\n" + f2.My_Device.Dust_Level_String, Tiles(form, "diagnosticPanel")[1].Text);

                    previous.PerformClick();
                    Assert.Equal(0, syspar.index);
                    Assert.Equal(9, Tiles(form, "eventFlowPanel").Length);
                }
            });
        }

        [Fact]
        public void EventFormShowsUnknownLocationForUnitWithoutMemory()
        {
            var unit = new Device();
            // The location index is the length of Device_Names_Localised, one past its last entry,
            // and the header is expected to show it as Unknown.
            unit.Populate_Legacy_Device_From_Legacy_Save("D1 C4 E5 F6", System.DateTime.Now, Device.Device_Names_Localised.Length);
            var syspar = new RFTool_System_Parameters();
            syspar.My_Devices.Add(unit);

            string header = Ui.Run(() =>
            {
                // The header is read without Show, so the constructor already fills it.
                using (var form = new Event(syspar))
                    return form.Controls.Find("headerLabel", true)[0].Text;
            });
            Assert.Equal(Device.Device_Types_Localised[unit.My_Device.Sensor_Name] + "\r\nUnknown\r\n" + unit.My_Device.Custom_Name, header);
        }
    }
}
