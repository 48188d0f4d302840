/*
 * Tests for how Device decodes unit memory. Unit builds a UnitMemory image from a serial and bytes
 * written at addresses; DlLines renders it as the five "dl" lines Populate_Device reads, and
 * Packet renders it as the legacy save string. The tests check the decoded fields for RF versions
 * F1 and F2, that every corrupt input sets Data_Is_Corrupted while keeping the earlier data, both
 * legacy save paths, and the house code check.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DeviceClass;
using Xunit;

namespace RFTool.Tests
{
    public class DeviceTests
    {
        // An Ei600MRF module (43061) with an Ei650i head (43332), type 1, location 16 (Master Bedroom)
        static UnitMemory Unit(string serial = "D1 C4 E5 F6")
        {
            // Set writes its values to consecutive addresses from the first argument. Byte 136
            // carries the type index (1) and byte 191 the location index (16); the legacy test
            // overrides them with Set(136, 3) and Set(191, 6).
            return new UnitMemory(serial)
                .Set(0, 5, 2, 10, 3, 22)
                .Set(85, 9, 9, 1, 1, 23)
                .Set(90, 0x5D, 0x01, 0x2C, 15, 6, 21, 25, 7, 0xFB, 30, 0xF6, 12, 40)
                .Set(128, 0x43, 0x06, 0x10, 0x01, 0x43, 0x33, 0x20, 0x01, 1)
                .Set(137, "Hall top".Select(c => (int)c).ToArray())
                .Set(191, 16)
                .Set(192, 0xA1, 0xB2, 0xC3, 0xD4, 0x40, 0x93)
                .Set(198, 0xFF, 0xFF, 0xFF, 0xFF, 0x20, 0x00)
                .Set(204, 0x0A, 0x1B, 0x2C, 0x3D, 0x31, 0x64)
                .Set(210, 0xC0, 0xC0, 0xC0, 0xC0, 0x20, 0x00)
                .Set(264, 0xF7);
        }

        [Fact]
        public void FiveDlLinesGiveTheUnit()
        {
            var d = new Device();

            // The second argument is the RF version; it is stored as RF_Version and chooses the
            // memory layout, as the F2 test shows.
            d.Populate_Device(Unit().DlLines(), "F1");

            var m = d.My_Device;
            Assert.False(m.Data_Is_Corrupted);
            Assert.True(m.Is_Populated);
            Assert.Equal("F1", m.RF_Version);
            Assert.Equal("D1C4E5F6", m.Serial);
            Assert.Equal("D1,C4,E5,F6", m.Comma_Seperated_Serial);
            Assert.Equal("D1 C4 E5 F6", m.Space_Seperated_Serial);
            Assert.Equal("43061001", m.User_ID);
            Assert.Equal("43332001", m.Head_ID);
            Assert.Equal("Ei600MRF", m.Module_Description);
            Assert.Equal("Ei650i", m.Head_Description);
            // The Ei600MRF module selects MRF600_SMART_HEADS as RETURN_LIST, and type index 1 in
            // it gives "Ei650i".
            Assert.Same(d.MRF600_SMART_HEADS, d.RETURN_LIST);
            Assert.Equal(1, m.Device_Type_Index);
            Assert.Equal("Ei650i", m.Device_Type);
            Assert.Equal("Optical_Smoke_Alarm", m.Sensor_Name);
            Assert.Equal(16, m.Device_Location_Index);
            Assert.Equal("Master Bedroom", m.Device_Location);
            Assert.True(m.Has_Custom_Name);
            Assert.Equal("Hall top", m.Custom_Name);

            // The dust level of 25 is the byte at 96 (90 + 6), and the string form adds the "Dust
            // Chamber" prefix and a percent sign.
            Assert.Equal(7, m.Battery_Level);
            Assert.Equal(2.7, m.Battery_Voltage, 3);
            Assert.Equal(25, m.Dust_Level);
            Assert.Equal(7, m.Dust_Level_ch2);
            Assert.Equal("Dust Chamber 25%", m.Dust_Level_String);
            Assert.Equal(-5f, m.Temperature_Level);
            Assert.Equal(30f, m.Temperature_Level_Max);
            Assert.Equal(-10f, m.Temperature_Level_Min);
            Assert.Equal("-5°C", m.Temperature_Level_String);
            Assert.Equal(12, m.CO_Level);
            Assert.Equal(40f, m.Current_CO_Value);
            Assert.Equal("12 ppm", m.CO_Level_String);

            // The flags are compared as one array in the order smart, repeater, monitoring,
            // battery, dust, temperature, CO.
            Assert.Equal(new[] { true, false, true, true, true, false, true }, new[] { m.Is_Smart_Device, m.Is_Repeater,
                m.Monitoring_Enabled, m.Has_Battery_Level, m.Has_Dust_Level, m.Has_Temperature_Level, m.Has_CO_Level });
            Assert.Equal(300, m.Run_Time);
            Assert.Equal(new DateTime(2021, 6, 15), m.Install_Date);

            var alarm = m.Event_Log.Local_Alarm;
            // Previous occurrences are expected as the count minus those since the last read: 5 −
            // 2 = 3.
            Assert.Equal(new[] { 5, 2, 3 }, new[] { alarm.Occurrences, alarm.Occurrences_Since_Last_Read, alarm.Previous_Occurrences });
            Assert.Equal(new DateTime(2022, 3, 10), alarm.Event_Date);
            Assert.Equal(9, m.Event_Log.Buddy_Missing_Fault.Occurrences);
            Assert.Equal(new DateTime(2023, 1, 1), m.Event_Log.Buddy_Missing_Fault.Event_Date);
            // An event block the test leaves unset is expected to give DateTime.MinValue as its
            // date.
            Assert.Equal(DateTime.MinValue, m.Event_Log.Alarm_Faults.Event_Date);

            Assert.Equal(new[] { "A1B2C3D4", "0A1B2C3D" }, m.Known_Devices.Select(k => k.Serial));
            var known = m.Known_Devices[0];
            Assert.Equal("A1,B2,C3,D4", known.Comma_Seperated_Serial);
            Assert.Equal(0x40, known.RSSI);
            Assert.Equal(new object[] { 3, true, false, false, true }, new object[] { known.Repeat_Level, known.Is_Buddy,
                known.Buddy_Request_Sent, known.Buddy_Request_Received, known.Buddy_Confirmed });
            known = m.Known_Devices[1];
            Assert.Equal(new object[] { 4, false, true, true, false }, new object[] { known.Repeat_Level, known.Is_Buddy,
                known.Buddy_Request_Sent, known.Buddy_Request_Received, known.Buddy_Confirmed });
        }

        [Theory]
        [InlineData("four lines")]
        [InlineData("field missing")]
        [InlineData("wrong index")]
        [InlineData("bad word")]
        [InlineData("header serial")]
        public void CorruptLinesLeaveTheUnitAsItWas(string corruption)
        {
            // A good unit is loaded first and its Raw_Data kept. The corrupt lines come from a
            // different serial, so a partial overwrite would show as a changed serial or changed
            // raw data.
            var d = new Device();
            d.Populate_Device(Unit().DlLines(), "F1");
            string raw = d.My_Device.Raw_Data;
            List<string> lines = Unit("11 22 33 44").DlLines();
            switch (corruption)
            {
                // The five cases are: only four lines, a line missing its last field, the second
                // line carrying index 02, a word that is not hex, and a fifth-line header serial
                // (11 23) that differs from the unit's (11 22).
                case "four lines": lines.RemoveAt(4); break;
                case "field missing": lines[2] = lines[2].Substring(0, lines[2].LastIndexOf(' ')); break;
                case "wrong index": lines[1] = "dl 02" + lines[1].Substring(5); break;
                case "bad word": lines[3] = lines[3].Substring(0, lines[3].Length - 2) + "G0"; break;
                case "header serial": lines[4] = lines[4].Replace("dl 04 00 00 11 22", "dl 04 00 00 11 23"); break;
            }

            d.Populate_Device(lines, "F1");

            // A corrupt read sets the flag but leaves Serial and Raw_Data as they were.
            Assert.True(d.My_Device.Data_Is_Corrupted);
            Assert.Equal("D1C4E5F6", d.My_Device.Serial);
            Assert.Equal(raw, d.My_Device.Raw_Data);

            // A later good read clears the flag and replaces the unit, so corruption does not
            // stick.
            d.Populate_Device(Unit("11 22 33 44").DlLines(), "F1");

            Assert.False(d.My_Device.Data_Is_Corrupted);
            Assert.Equal("11223344", d.My_Device.Serial);
        }

        [Fact]
        public void F2UnitFillsTheEi3000MrfEvents()
        {
            var d = new Device();

            // Only the blocks at 25 and 80 are added for F2.
            d.Populate_Device(Unit().Set(25, 4, 1, 2, 2, 24).Set(80, 6, 0, 3, 3, 24).DlLines(), "F2");

            var log = d.My_Device.Event_Log;
            Assert.Equal(5, log.EI3000MRF_Button_Test.Occurrences);
            Assert.Equal(new[] { 4, 1, 3 }, new[] { log.EI3000MRF_Power_Up.Occurrences,
                log.EI3000MRF_Power_Up.Occurrences_Since_Last_Read, log.EI3000MRF_Power_Up.Previous_Occurrences });
            Assert.Equal(new DateTime(2024, 2, 2), log.EI3000MRF_Power_Up.Event_Date);
            Assert.Equal(6, log.EI3000MRF_Max_CO.Occurrences);
            // Addresses 0 and 85 still hold data, yet Local_Alarm and Buddy_Missing_Fault stay 0,
            // so an F2 read does not fill those events from those blocks.
            Assert.Equal(0, log.Local_Alarm.Occurrences);
            Assert.Equal(0, log.Buddy_Missing_Fault.Occurrences);
        }

        [Fact]
        public void LegacySaveKeepsOldCodes()
        {
            var d = new Device();
            var installed = new DateTime(2015, 4, 1);
            var saved = new DateTime(2016, 5, 2, 10, 30, 0);
            d.My_Device.Install_Date = installed;

            // 0xFF at address 96 replaces the dust level and is expected to read as "Dust Chamber
            // Invalid". Type 3 and location 6 are kept as given, rather than converted
            // (LocationConversion maps 6 to 11).
            d.Populate_Device_From_Legacy_Save(Unit().Set(136, 3).Set(191, 6).Set(96, 0xFF).Packet(), saved);

            var m = d.My_Device;
            Assert.False(m.Data_Is_Corrupted);
            Assert.True(m.Is_Populated);
            Assert.Equal("D1C4E5F6", m.Serial);
            Assert.Equal(3, m.Device_Type_Index);
            Assert.Equal(6, m.Device_Location_Index);
            Assert.Equal("Heat Alarm", m.Device_Type);
            Assert.Equal("Alt_Heat_Alarm", m.Sensor_Name);
            Assert.Equal(saved, m.Update_Date);
            // The install date set beforehand survives, although the bytes at 93 to 95 decode to
            // 15 June 2021 in the F1 test. The update date comes from the save time.
            Assert.Equal(installed, m.Install_Date);
            Assert.Equal("Dust Chamber Invalid", m.Dust_Level_String);

            // One byte too many marks the packet corrupt and leaves the previous serial in place.
            d.Populate_Device_From_Legacy_Save(Unit("11 22 33 44").Packet() + " 00", saved);

            Assert.True(m.Data_Is_Corrupted);
            Assert.Equal("D1C4E5F6", m.Serial);
        }

        [Fact]
        public void LegacyDeviceFromSaveHoldsSerialDateAndOldLocation()
        {
            var d = new Device();
            var saved = new DateTime(2016, 5, 2);

            // The lowercase serial is stored in upper case in all three forms. Location 18 is
            // stored unconverted, and the unit stays unpopulated.
            d.Populate_Legacy_Device_From_Legacy_Save("a1 b2 c3 d4", saved, 18);

            var m = d.My_Device;
            Assert.Equal("A1B2C3D4", m.Serial);
            Assert.Equal("A1,B2,C3,D4", m.Comma_Seperated_Serial);
            Assert.Equal("A1 B2 C3 D4", m.Space_Seperated_Serial);
            Assert.Equal(0, m.Device_Type_Index);
            Assert.Equal("Default", m.Device_Type);
            Assert.Equal(saved, m.Update_Date);
            Assert.Equal(18, m.Device_Location_Index);
            Assert.False(m.Is_Populated);
        }

        /// <summary>
        /// Builds a unit with only a serial, the populated flag and a known-device list, which is
        /// all checkHouseCodeIntegrity needs in these cases.
        /// </summary>
        static Device Populated(string serial, params string[] known)
        {
            var d = new Device();
            d.My_Device.Serial = serial;
            d.My_Device.Is_Populated = true;
            d.My_Device.Known_Devices = known.Select(s => new cKnown_Devices { Serial = s }).ToList();
            return d;
        }

        [Fact]
        public void HouseCodeIsWrongWhenAUnitIsMissingOrTooFewAreKnown()
        {
            var unit = Populated("D1C4E5F6", "A1B2C3D4", cMy_Device.GenerateCOSerial("0A1B2C3D"));
            var notPopulated = Populated("55667788");
            notPopulated.My_Device.Is_Populated = false;
            var devices = new[] { Populated("A1B2C3D4"), unit, Populated("0A1B2C3D"), notPopulated };

            // True marks a fault here. With 2 the check passes: the CO serial stands for 0A1B2C3D
            // and the unpopulated unit is not required. Raising the first argument to 3 fails, and
            // so does adding a populated unit that the checked unit does not know.
            Assert.False(unit.checkHouseCodeIntegrity(2, devices));
            Assert.True(unit.checkHouseCodeIntegrity(3, devices));
            Assert.True(unit.checkHouseCodeIntegrity(2, devices.Concat(new[] { Populated("12345678") }).ToArray()));
        }
    }
}
