/*
 * Turns a wireless unit's 295-word memory image into the fields of a cMy_Device, either from five
 * "dl" reply packets or from one line of a saved report. Populate_Device checks the packet count,
 * shape, order and serial agreement, then Read_Memory decodes the event log, flags, readings,
 * identity and known devices. The module and head ids then pick the head list held in RETURN_LIST,
 * and Set_Type draws the type from that list, so Set_Head_List must run before Set_Type. Word_Date
 * reads Raw_Data_Converted and only gives meaningful dates after Read_Memory has filled it.
 * checkHouseCodeIntegrity compares one unit's known-device list against the other populated units.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using DeviceClass.Resources; // Using Text Strings from resx file.

namespace DeviceClass
{
    //Device Class: one wireless unit, read from its memory or from a saved report
    [Serializable]
    public class Device
    {
        /// <summary>
        /// Holds every decoded value; each populate method writes into this one object rather than
        /// returning results.
        /// </summary>
        public cMy_Device My_Device = new cMy_Device();

        //Dust level bands shown by the event log
        public int CRIT_DUST_LEVEL_THRESHOLD = 30;
        public int HIGH_DUST_LEVEL_THRESHOLD = 20;
        public int MED_DUST_LEVEL_THRESHOLD = 10;

        //Location names, indexed by the location codes that LocationConversion produces
        public static string[] Device_Names_Localised = new string[] {
            Strings.Device_Names_Default, Strings.Device_Names_Kitchen, Strings.Device_Names_Utility, Strings.Device_Names_Garage,
            Strings.Device_Names_Dining_Room, Strings.Device_Names_Dining_Room_2, Strings.Device_Names_Study, Strings.Device_Names_Living_Room,
            Strings.Device_Names_Living_Room_2, Strings.Device_Names_Hallway, Strings.Device_Names_Hallway_2, Strings.Device_Names_Bedroom_1,
            Strings.Device_Names_Bedroom_2, Strings.Device_Names_Bedroom_3, Strings.Device_Names_Bedroom_4, Strings.Device_Names_Bedroom_5,
            Strings.Device_Names_Master_Bedroom, Strings.Device_Names_Conservatory, Strings.Device_Names_Cloak_Room, Strings.Device_Names_Computer_Room,
            Strings.Device_Names_Attic, Strings.Device_Names_Communal_Area, Strings.Device_Names_Sitting_Room_1, Strings.Device_Names_Sitting_Room_2,
            Strings.Device_Names_1st_Floor_Landing, Strings.Device_Names_2nd_Floor_Landing }
            // 26 to 65: the numbered locations "0-1" to "3-10"
            .Concat(Enumerable.Range(0, 40).Select(i => (i / 10) + "-" + (i % 10 + 1))).ToArray();
        /// <summary>
        /// Refers to the same static array as Device_Names_Localised, so changing an element here
        /// changes it for every Device; Set_Location reads names through this field.
        /// </summary>
        public string[] Device_Names = Device_Names_Localised;

        //Sensor names (resource names without "Device_Types_") to their texts
        public static Dictionary<string, string> Device_Types_Localised = typeof(Strings)
            .GetProperties(System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic)
            .Where(p => p.Name.StartsWith("Device_Types_"))
            .ToDictionary(p => p.Name.Substring("Device_Types_".Length), p => (string)p.GetValue(null));

        //Head lists (shown as Device_Type) with their sensor names, index for index
        public string[] MRF100_SMART_HEADS = { "Ei2110e" };
        public string[] MRF100_SMART_SENSOR_NAMES = { "Ion_Smoke_Alarm" };
        public string[] MRF100_ASIC_HEADS = { "Ei2110", "Ei2110 Heat", "Ei2110 Optical" };
        public string[] MRF100_ASIC_SENSOR_NAMES = { "Ion_Smoke_Alarm", "Heat_Alarm", "Optical_Smoke_Alarm" };
        public string[] MRF200_HEADS = { "Ei208" };
        public string[] MRF200_SENSOR_NAMES = { "Carbon_Monoxide_Alarm" };
        public string[] MRF600_SMART_HEADS = { "Ei650", "Ei650i" };
        /// <summary>
        /// Both smart heads map to the same sensor name, so only Head_Description tells Ei650 from
        /// Ei650i.
        /// </summary>
        public string[] MRF600_SMART_SENSOR_NAMES = { "Optical_Smoke_Alarm", "Optical_Smoke_Alarm" };
        public string[] MRF600_ASIC_HEADS = { "Ei603" };
        public string[] MRF600_ASIC_SENSOR_NAMES = { "Optical_Smoke_Alarm" };
        /// <summary>
        /// Localised texts shown as Device_Type, paired by index with the raw keys below; both
        /// arrays hold 10 entries, so one index is valid in both.
        /// </summary>
        public string[] LEGACY_UNIT_HEADS = {
            Strings.Device_Types_Alt_Default, Strings.Device_Types_Alt_Ion_Smoke_Alarm, Strings.Device_Types_Alt_Optica_Smoke_Alarm,
            Strings.Device_Types_Alt_Heat_Alarm, Strings.Device_Types_Alt_Carbon_Monoxiode_Alarm, Strings.Device_Types_Alt_Multisensor_Alarm,
            Strings.Device_Types_Alt_Manual_Call_Point, Strings.Device_Types_Alt_Auxiliary_Device, Strings.Device_Types_Alt_Alarm_Controller,
            Strings.Device_Types_Alt_Alarm_Hard_Of_Hearing };
        public string[] LEGACY_UNIT_SENSOR_NAMES = {
            "Alt_Default", "Alt_Ion_Smoke_Alarm", "Alt_Optica_Smoke_Alarm", "Alt_Heat_Alarm", "Alt_Carbon_Monoxiode_Alarm",
            "Alt_Multisensor_Alarm", "Alt_Manual_Call_Point", "Alt_Auxiliary_Device", "Alt_Alarm_Controller", "Alt_Alarm_Hard_Of_Hearing" };

        //The head list chosen for this unit
        public string[] RETURN_LIST;
        /// <summary>
        /// Set_Type reads this array with the same index as RETURN_LIST, so the two must always be
        /// replaced together, as Set_Head_List does.
        /// </summary>
        public string[] RETURN_LIST_SENSOR_NAMES;

        /// <summary>
        /// Five packets of PACKET_WORDS words: 5 × 59 = 295.
        /// </summary>
        private const int MEMORY_WORDS = 295;
        private const int PACKET_WORDS = 59;

        public Device()
        {
            // The lists must be set before Set_Type(0), which indexes RETURN_LIST and would fail
            // on a null array.
            RETURN_LIST = LEGACY_UNIT_HEADS;
            RETURN_LIST_SENSOR_NAMES = LEGACY_UNIT_SENSOR_NAMES;
            Set_Serial("00 00 00 00");
            My_Device.User_ID = "00000000";
            My_Device.Head_ID = "00000000";
            My_Device.Module_Description = "Default";
            My_Device.Head_Description = "Default";
            My_Device.Custom_Name = "";
            Set_Type(0);
            Set_Location(0);
        }

        //Reads the five "dl" reply lines (dl II H1 H2 S1 S2 S3 S4 W0 ... W58), sorted by packet index
        public void Populate_Device(List<string> lines, string rfVersion)
        {
            string[] words = new string[MEMORY_WORDS];
            List<string[]> packets = lines.Select(line => line.Trim().Split(' ')).ToList();
            // Anything other than exactly five lines marks the data corrupted before any packet is
            // looked at.
            bool corrupted = packets.Count != 5;

            // The loop stops at the first bad packet, leaving later words unfilled.
            for (int k = 0; k < packets.Count && !corrupted; k++)
            {
                string[] fields = packets[k];
                // Fields are "dl", the hex packet index, two header words, four serial words and
                // 59 data words, 67 in all; Is_Word is tested before Convert.ToInt32 so a
                // malformed index fails the check instead of throwing, and the index must equal k,
                // so the lines must arrive in order 00 to 04. Fields 2 and 3 are not validated.
                corrupted = fields.Length != 8 + PACKET_WORDS || !fields[0].Equals("dl") || !Is_Word(fields[1]) || Convert.ToInt32(fields[1], 16) != k
                            || !fields.Skip(4).All(Is_Word);
                if (!corrupted)
                {
                    // Packet k fills words k*59 to k*59+58; packet 2 covers words 118 to 176,
                    // which hold the serial at 124 to 127.
                    Array.Copy(fields, 8, words, k * PACKET_WORDS, PACKET_WORDS);
                }
            }
            // The serial in each header must match the serial held in memory (words 124 to 127, in packet 2)
            corrupted = corrupted || packets.Any(fields => !fields.Skip(4).Take(4).SequenceEqual(words.Skip(124).Take(4), StringComparer.OrdinalIgnoreCase));

            // On corruption only this flag changes and the rest of My_Device keeps its previous
            // values.
            My_Device.Data_Is_Corrupted = corrupted;
            if (corrupted)
            {
                return;
            }

            // Must be set before Read_Memory, which chooses the event-log layout from RF_Version.
            My_Device.RF_Version = rfVersion;
            Read_Memory(words);
            // Words 93 to 95 hold day, month and year; this runs after Read_Memory because
            // Word_Date reads Raw_Data_Converted.
            My_Device.Install_Date = Word_Date(93);
            My_Device.Update_Date = DateTime.Now;

            // Choose the head list from the module and head ids, as ConvertSaveDTO does
            string module = My_Device.User_ID;
            string head = My_Device.Head_ID;
            // Module and head ids are matched as substrings of the concatenated id text.
            if (module.Contains("42762"))
            {
                My_Device.Module_Description = "Ei100MRF";
                if (head.Contains("43002"))
                {
                    Set_Head_List(MRF100_SMART_HEADS, MRF100_SMART_SENSOR_NAMES);
                    My_Device.Head_Description = "Ei2110e";
                }
                else
                {
                    // Head_Description is left as it was, which is "Default" for a new Device.
                    Set_Head_List(MRF100_ASIC_HEADS, MRF100_ASIC_SENSOR_NAMES);
                }
            }
            else if (module.Contains("43060"))
            {
                Set_Head_List(MRF200_HEADS, MRF200_SENSOR_NAMES);
                My_Device.Module_Description = "Ei200MRF";
                My_Device.Head_Description = "Ei208";
            }
            else if (module.Contains("43061"))
            {
                My_Device.Module_Description = "Ei600MRF";
                if (head.Contains("43207") || head.Contains("43332"))
                {
                    Set_Head_List(MRF600_SMART_HEADS, MRF600_SMART_SENSOR_NAMES);
                    My_Device.Head_Description = head.Contains("43207") ? "Ei650" : "Ei650i";
                }
                else
                {
                    Set_Head_List(MRF600_ASIC_HEADS, MRF600_ASIC_SENSOR_NAMES);
                    My_Device.Head_Description = "Ei603";
                }
            }
            else
            {
                // Unknown modules keep the Module_Description they already had.
                Set_Head_List(LEGACY_UNIT_HEADS, LEGACY_UNIT_SENSOR_NAMES);
            }

            // Word 136 holds the type code; with a one-entry list such as MRF200_HEADS, any code
            // other than 0 falls back to 0 and still gives "Ei208".
            Set_Type(My_Device.Raw_Data_Converted[136]);
            // Word 191 holds the location code; codes past the end of Device_Names keep the index
            // but leave the previous location name.
            Set_Location(My_Device.Raw_Data_Converted[191]);
            My_Device.Is_Populated = true;
        }

        //Reads one packet of a saved report: the 295 words, space separated. Type and location keep their old codes.
        public void Populate_Device_From_Legacy_Save(string packet, DateTime date)
        {
            string[] words = packet.Trim().Split(' ');
            // Every word must be exactly two hex digits, and there must be exactly 295 of them.
            if (words.Length != MEMORY_WORDS || !words.All(Is_Word))
            {
                My_Device.Data_Is_Corrupted = true;
                return;
            }

            My_Device.Data_Is_Corrupted = false;
            // RF_Version is not set here, so Read_Memory chooses the log layout from whatever
            // RF_Version the object already holds.
            Read_Memory(words);
            My_Device.Update_Date = date;
            // The old codes are stored without Set_Type or Set_Location, so RETURN_LIST and
            // Device_Location are not changed; a type code of 10 or more also leaves Device_Type
            // and Sensor_Name as they were.
            My_Device.Device_Type_Index = My_Device.Raw_Data_Converted[136];
            My_Device.Device_Location_Index = My_Device.Raw_Data_Converted[191];
            if (My_Device.Device_Type_Index < LEGACY_UNIT_HEADS.Length)
            {
                My_Device.Device_Type = LEGACY_UNIT_HEADS[My_Device.Device_Type_Index];
                My_Device.Sensor_Name = LEGACY_UNIT_SENSOR_NAMES[My_Device.Device_Type_Index];
            }
            My_Device.Is_Populated = true;
        }

        //A unit stored from its announcement alone, without a download
        public void Populate_Legacy_Device(string spaceSeparatedSerial)
        {
            Populate_Legacy_Device_From_Legacy_Save(spaceSeparatedSerial, DateTime.Now, 0);
        }

        //An Ei-100 record of a saved report; the location keeps its old code
        public void Populate_Legacy_Device_From_Legacy_Save(string serial, DateTime date, int locationIndex)
        {
            // For example "a1 b2 c3 d4" gives Serial "A1B2C3D4" and Comma_Seperated_Serial
            // "A1,B2,C3,D4".
            Set_Serial(serial);
            Set_Head_List(LEGACY_UNIT_HEADS, LEGACY_UNIT_SENSOR_NAMES);
            Set_Type(0);
            My_Device.Device_Location_Index = locationIndex;
            My_Device.Update_Date = date;
            // Kept unpopulated, so checkHouseCodeIntegrity skips these units when checking other
            // units' lists.
            My_Device.Is_Populated = false;
        }

        public void setNameTypeForGateway(bool hasCustomName, string customName, int typeIndex, int locationIndex, string location, string type)
        {
            // Values are stored as given, without checking them against RETURN_LIST or
            // Device_Names, so an index and its text can disagree.
            My_Device.Has_Custom_Name = hasCustomName;
            My_Device.Custom_Name = customName;
            My_Device.Device_Type_Index = typeIndex;
            My_Device.Device_Location_Index = locationIndex;
            My_Device.Device_Location = location;
            My_Device.Device_Type = type;
        }

        //True when this unit's house code looks wrong: it knows fewer units than the best count so far,
        //or another populated unit is missing from its known devices
        public bool checkHouseCodeIntegrity(int maxKnownDevices, Device[] devices)
        {
            // Knowing fewer units than the highest count seen returns true before any serial is
            // compared.
            if (My_Device.Known_Devices_Actual_Count() < maxKnownDevices)
            {
                return true;
            }
            foreach (Device other in devices)
            {
                // The unit itself and units without downloaded data are not expected in the list.
                if (other == this || !other.My_Device.Is_Populated)
                {
                    continue;
                }
                string fireSerial = other.My_Device.Serial;
                string coSerial = cMy_Device.GenerateCOSerial(fireSerial);
                // A unit counts as known if either its own serial or the serial produced by
                // GenerateCOSerial appears; the comparison is case-sensitive, and serials from
                // Read_Memory and Set_Serial are both upper case.
                if (!My_Device.Known_Devices.Any(k => k.Serial.Equals(fireSerial) || k.Serial.Equals(coSerial)))
                {
                    return true;
                }
            }
            // Also reached when devices is empty or holds no other populated unit.
            return false;
        }

        //Reads every field of the memory map except the install date, the type and the location
        private void Read_Memory(string[] words)
        {
            My_Device.Raw_Data = string.Join(" ", words);
            for (int i = 0; i < MEMORY_WORDS; i++)
            {
                My_Device.Raw_Data_Words[i] = words[i];
                // Every word has passed Is_Word, so each converted value lies between 0 and 255.
                My_Device.Raw_Data_Converted[i] = Convert.ToInt32(words[i], 16);
            }
            int[] data = My_Device.Raw_Data_Converted;

            //Event log: 5 words an entry; F2 and FD units hold the EI3000MRF entries instead
            cEvent_Log log = My_Device.Event_Log = new cEvent_Log();
            // Entry e uses words e*5 to e*5+4: total count, count since last read, then day, month
            // and year; the F2/FD layout has 17 entries (words 0 to 84) and the other has 18
            // (words 0 to 89), so word 90 follows either way.
            cLog_Event[] entries = (My_Device.RF_Version == "F2" || My_Device.RF_Version == "FD")
                ? new[] { log.EI3000MRF_Button_Test, log.EI3000MRF_Mains_Absent, log.EI3000MRF_Head_Fault, log.EI3000MRF_Head_Low_Battery,
                          log.EI3000MRF_Module_Low_Battery, log.EI3000MRF_Power_Up, log.EI3000MRF_Miswire, log.EI3000MRF_Smoke, log.EI3000MRF_Heat,
                          log.EI3000MRF_Max_Temp, log.EI3000MRF_Min_Temp, log.EI3000MRF_Low_CO_Alarm, log.EI3000MRF_Med_CO_Alarm,
                          log.EI3000MRF_High_CO_Alarm, log.EI3000MRF_CO_Above_30_ppm_30_Mins, log.EI3000MRF_CO_Above_30_ppm_2_Hours, log.EI3000MRF_Max_CO }
                : new[] { log.Local_Alarm, log.Last_Hardwired_Interconnect_Alarm, log.RF_Interconnect_Alarm, log.Local_Button_Test,
                          log.Own_Remote_Test, log.Alarm_Faults, log.Alarm_Low_Battery_Fault, log.Module_Low_Battery_Fault, log.Alarm_EOL_Fault,
                          log.Head_Removed_Fault, log.Mains_Absent_Fault, log.Interference_Fault, log.CO_High_Level_Fault, log.CO_Medium_Level_Fault,
                          log.CO_Low_Level_Fault, log.CO_Over_30ppm_for_30_Minutes_Fault, log.CO_Over_30ppm_for_2_Hours_Fault, log.Buddy_Missing_Fault };
            for (int e = 0; e < entries.Length; e++)
            {
                entries[e].Occurrences = data[e * 5];
                entries[e].Occurrences_Since_Last_Read = data[e * 5 + 1];
                // For example a total of 7 with 2 since the last read gives 5 previous
                // occurrences.
                entries[e].Previous_Occurrences = data[e * 5] - data[e * 5 + 1];
                entries[e].Event_Date = Word_Date(e * 5 + 2);
            }

            //Flags
            My_Device.Is_Smart_Device = (data[90] & 0x01) != 0;
            My_Device.Is_Repeater = (data[90] & 0x02) != 0;
            My_Device.Monitoring_Enabled = (data[90] & 0x04) != 0;
            My_Device.Has_Battery_Level = (data[90] & 0x08) != 0;
            My_Device.Has_Dust_Level = (data[90] & 0x10) != 0;
            My_Device.Has_Temperature_Level = (data[90] & 0x20) != 0;
            My_Device.Has_CO_Level = (data[90] & 0x40) != 0;

            //Readings
            My_Device.Run_Time = data[91] * 256 + data[92];
            My_Device.Dust_Level = data[96];
            My_Device.Dust_Level_ch2 = data[97];
            // 0xFF marks an invalid dust reading and selects the invalid text instead of the
            // formatted value.
            My_Device.Dust_Level_String = data[96] == 0xFF ? Strings.event_dust_chamber_detail_invalid : string.Format(Strings.event_dust_chamber_detail, data[96]);
            // The cast reads the byte as signed, so 0xFB becomes -5 and the range is -128 to 127.
            My_Device.Temperature_Level = (sbyte)data[98];
            My_Device.Temperature_Level_Max = (sbyte)data[99];
            My_Device.Temperature_Level_Min = (sbyte)data[100];
            My_Device.Temperature_Level_String = string.Format(Strings.event_temperature_detail, My_Device.Temperature_Level);
            My_Device.CO_Level = data[101];
            My_Device.Current_CO_Value = data[102];
            My_Device.CO_Level_String = string.Format(Strings.event_co_detail, My_Device.CO_Level);
            // The low four bits of word 264 give a level of 0 to 15, so Battery_Voltage runs from
            // 2.0 to 3.5 in steps of 0.1.
            My_Device.Battery_Level = data[264] & 0xf;
            My_Device.Battery_Voltage = (float)((double)My_Device.Battery_Level / 10.0 + 2.0);

            //Identity
            Set_Serial(string.Join(" ", words, 124, 4));
            // Words 128 to 131 and 132 to 135 are joined without separators, for example "00 00 A7
            // 0A" becomes "0000A70A", keeping the case as read.
            My_Device.User_ID = string.Concat(words.Skip(128).Take(4));
            My_Device.Head_ID = string.Concat(words.Skip(132).Take(4));
            // The name occupies words 137 to 152 and ends at the first zero byte; a zero first
            // byte means no custom name and an empty string.
            My_Device.Has_Custom_Name = data[137] != 0;
            My_Device.Custom_Name = Encoding.ASCII.GetString(data.Skip(137).Take(16).TakeWhile(b => b != 0).Select(b => (byte)b).ToArray());

            //Known devices: 12 entries of serial, RSSI and flags; empty slots are left out
            My_Device.Known_Devices = new List<cKnown_Devices>();
            // Twelve slots of six words, 192 to 263: four serial words, RSSI, then flags; the last
            // slot ends just before the battery word 264.
            for (int i = 192; i < 264; i += 6)
            {
                string serial = string.Concat(words.Skip(i).Take(4)).ToUpper();
                // These three fill patterns mark an empty slot and are left out, so the list can
                // hold fewer than 12 entries.
                if (serial == "FFFFFFFF" || serial == "C0C0C0C0" || serial == "00000000")
                {
                    continue;
                }
                // Low nibble is the repeat level and bits 4 to 7 are buddy states; for example
                // 0x93 gives repeat level 3, Is_Buddy and Buddy_Confirmed.
                int flags = data[i + 5];
                My_Device.Known_Devices.Add(new cKnown_Devices
                {
                    Is_Populated = true,
                    Serial = serial,
                    Comma_Seperated_Serial = string.Join(",", words, i, 4).ToUpper(),
                    Space_Seperated_Serial = string.Join(" ", words, i, 4).ToUpper(),
                    RSSI = data[i + 4],
                    Buddy_Flags = flags,
                    Repeat_Level = flags & 0x0F,
                    Is_Buddy = (flags & 0x10) != 0,
                    Buddy_Request_Sent = (flags & 0x20) != 0,
                    Buddy_Request_Received = (flags & 0x40) != 0,
                    Buddy_Confirmed = (flags & 0x80) != 0
                });
            }
        }

        private void Set_Serial(string spaceSeparatedSerial)
        {
            // Upper-cased before splitting on single spaces, so every serial form is stored in
            // upper case.
            string[] parts = spaceSeparatedSerial.ToUpper().Split(' ');
            My_Device.Serial = string.Concat(parts);
            My_Device.Comma_Seperated_Serial = string.Join(",", parts);
            My_Device.Space_Seperated_Serial = string.Join(" ", parts);
        }

        private void Set_Head_List(string[] heads, string[] sensorNames)
        {
            RETURN_LIST = heads;
            RETURN_LIST_SENSOR_NAMES = sensorNames;
        }

        //Picks the type from the chosen head list, 0 when out of range
        private void Set_Type(int typeIndex)
        {
            // A code past the end falls back to 0; for example 5 against the three ASIC heads
            // gives "Ei2110".
            My_Device.Device_Type_Index = typeIndex < RETURN_LIST.Length ? typeIndex : 0;
            My_Device.Device_Type = RETURN_LIST[My_Device.Device_Type_Index];
            My_Device.Sensor_Name = RETURN_LIST_SENSOR_NAMES[My_Device.Device_Type_Index];
        }

        private void Set_Location(int locationIndex)
        {
            My_Device.Device_Location_Index = locationIndex;
            // Out-of-range codes keep the index but leave Device_Location unchanged.
            if (locationIndex < Device_Names.Length)
            {
                My_Device.Device_Location = Device_Names[locationIndex];
            }
        }

        //Day, month and year less 2000 from three words; 0 0 0 (or no valid date) gives DateTime.MinValue
        private DateTime Word_Date(int at)
        {
            // Year is stored less 2000, so the words 0F 06 18 give 15 June 2024.
            int day = My_Device.Raw_Data_Converted[at], month = My_Device.Raw_Data_Converted[at + 1], year = 2000 + My_Device.Raw_Data_Converted[at + 2];
            // Impossible days such as 31 in month 2 return DateTime.MinValue instead of letting
            // the DateTime constructor throw.
            if (month < 1 || month > 12 || day < 1 || day > DateTime.DaysInMonth(year, month))
            {
                return DateTime.MinValue;
            }
            return new DateTime(year, month, day);
        }

        private static bool Is_Word(string word)
        {
            // Exactly two characters, each a hex digit in either case; an "0x" prefix is not
            // accepted by AllowHexSpecifier.
            return word.Length == 2 && int.TryParse(word, NumberStyles.AllowHexSpecifier, CultureInfo.InvariantCulture, out _);
        }
    }
}
