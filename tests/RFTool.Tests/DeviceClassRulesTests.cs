/*
 * Unit tests for the device-class rules that need no hardware. They cover how a fire serial and
 * its generated CO serial count as one unit, de-duplication of known-device lists, event name
 * setup, and conversion of old location codes. Each test builds its input inline.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using DeviceClass;
using Xunit;

namespace RFTool.Tests
{
    public class DeviceClassRulesTests
    {
        /// <summary>
        /// Builds known-device entries that carry only a serial.
        /// </summary>
        static List<cKnown_Devices> Known(params string[] serials)
        {
            return serials.Select(s => new cKnown_Devices { Serial = s }).ToList();
        }

        [Fact]
        public void FireAndCoSerialOfOneUnitCountOnce()
        {
            // Pins the CO serial generated for this fire serial; the list below uses it as the
            // fire unit's partner.
            string co = cMy_Device.GenerateCOSerial("0A1B2C3D");
            Assert.Equal("F61B2C3D", co);

            var unit = new cMy_Device { Known_Devices = Known("A1B2C3D4", "0A1B2C3D", co, "12345678") };
            // Four entries count as three because the CO serial pairs with 0A1B2C3D. Without the
            // partner, three distinct serials also count three, but no dual pair is reported.
            Assert.Equal(3, unit.Known_Devices_Actual_Count());
            Assert.True(unit.ContainsKnownDualSerialDevices());

            unit.Known_Devices = Known("A1B2C3D4", "0A1B2C3D", "12345678");
            Assert.Equal(3, unit.Known_Devices_Actual_Count());
            Assert.False(unit.ContainsKnownDualSerialDevices());
        }

        [Fact]
        public void DuplicatesRemovedKeepsOrderAndDropsCoPartner()
        {
            var list = Known("A1B2C3D4", "F61B2C3D", "0A1B2C3D", "12345678");

            // The CO partner is dropped even though it comes before its fire serial. The other
            // entries keep their order, and the input list still holds all four entries.
            var result = cMy_Device.KnownDeviceListDuplicatesRemoved(list);

            Assert.Equal(new[] { "A1B2C3D4", "0A1B2C3D", "12345678" }, result.Select(k => k.Serial));
            Assert.Equal(4, list.Count);
        }

        [Fact]
        public void EventNamesLookupCodesAndColoursAreFilledIn()
        {
            var log = new cEvent_Log();

            log.populate_Event_Names();

            // Besides names, populate_Event_Names sets each event's lookup code and display
            // colour.
            Assert.Equal("Local Alarm", log.Local_Alarm.eventName);
            Assert.Equal("CO Over 30ppm for 2 Hours Fault", log.CO_Over_30ppm_for_2_Hours_Fault.eventName);
            Assert.Equal("Power Up", log.EI3000MRF_Power_Up.eventName);
            Assert.Equal("Local Button Test", log.EI3000MRF_Button_Test.eventName);
            Assert.Equal(1, log.Local_Alarm.Event_Type_Lookup);
            Assert.Equal(14, log.CO_Over_30ppm_for_2_Hours_Fault.Event_Type_Lookup);
            Assert.Equal(21, log.EI3000MRF_Power_Up.Event_Type_Lookup);
            Assert.Equal(Color.Red, log.Local_Alarm.errorColor);
            Assert.Equal(Color.Orange, log.RF_Interconnect_Alarm.errorColor);
        }

        [Fact]
        public void OldLocationCodesConvertToNewOnes()
        {
            var conversion = new LocationConversion();

            // Old codes map to new ones one by one: 1 and 6 both give 11, and 63 throws
            // KeyNotFoundException. The lookup has no fallback, so callers must pass a code it
            // knows.
            Assert.Equal(0, conversion.Convert_Location_Index(0));
            Assert.Equal(17, conversion.Convert_Location_Index(18));
            Assert.Equal(11, conversion.Convert_Location_Index(1));
            Assert.Equal(11, conversion.Convert_Location_Index(6));
            Assert.Equal(26, conversion.Convert_Location_Index(23));
            Assert.Equal(65, conversion.Convert_Location_Index(62));
            Assert.Throws<KeyNotFoundException>(() => conversion.Convert_Location_Index(63));
        }
    }
}
