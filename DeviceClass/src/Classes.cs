/*
 * Holds, in serializable classes, the data read from an alarm device. cMy_Device carries raw
 * words, decoded readings, flags, an event log and a list of other known devices, each a
 * cKnown_Devices entry. GenerateCOSerial maps a serial to a partner CO serial.
 * Known_Devices_Actual_Count, ContainsKnownDualSerialDevices and KnownDeviceListDuplicatesRemoved
 * use it to pair entries in a list. cEvent_Log holds one cLog_Event per event kind, and
 * populate_Event_Names fills in names, lookup codes and colours, so it has to run before anything
 * reads those fields. The DefaultValue attributes only describe defaults for serializers and
 * designers; they never set a value, so a new instance starts with null strings, zeros and false.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using DeviceClass.Resources; // Using Text Strings from resx file.
using System.ComponentModel;

namespace DeviceClass
{
    //Known_Device Class
    [Serializable]
    public class cKnown_Devices
    {
        /// <summary>
        /// DefaultValueAttribute is metadata only, so Serial and the other strings here stay null
        /// until assigned. GenerateCOSerial throws NullReferenceException if it is handed a null
        /// Serial.
        /// </summary>
        [DefaultValue(false)]
        public bool      Is_Populated     { get; set; }
        /// <summary>
        /// The three serial forms are independent auto-properties, and nothing in this class keeps
        /// them consistent with each other.
        /// </summary>
        [DefaultValue("C0,C0,C0,C0")]
        public string    Comma_Seperated_Serial { get; set; }  //"C0,C0,C0,C0"
        [DefaultValue("C0 C0 C0 C0")]
        public string    Space_Seperated_Serial { get; set; }  //"C0 C0 C0 C0"
        /// <summary>
        /// Serial is the only form the dual serial helpers compare, using ordinal, case-sensitive
        /// string equality. A lowercase serial will therefore not match the uppercase first byte
        /// that GenerateCOSerial produces.
        /// </summary>
        [DefaultValue("C0C0C0C0")]
        public string    Serial           { get; set; }    //"C0C0C0C0"
        /// <summary>
        /// No range is enforced on RSSI, Buddy_Flags or Repeat_Level; each holds whatever int the
        /// caller assigns.
        /// </summary>
        [DefaultValue(0)]
        public int       RSSI             { get; set; }
        [DefaultValue(0)]
        public int       Buddy_Flags      { get; set; }
        [DefaultValue(0)]
        public int       Repeat_Level     { get; set; }
        /// <summary>
        /// The four buddy booleans are separate properties, and no code here derives them from
        /// Buddy_Flags or from each other.
        /// </summary>
        [DefaultValue(false)]
        public bool      Is_Buddy         { get; set; }
        [DefaultValue(false)]
        public bool      Buddy_Request_Sent { get; set; }
        [DefaultValue(false)]
        public bool      Buddy_Request_Received { get; set; }
        [DefaultValue(false)]
        public bool      Buddy_Confirmed  { get; set; }
    }


    /// <summary>
    /// Aggregates one device's readings, its event log and its known device list. Apart from the
    /// field initializers, every value is set by outside code.
    /// </summary>
    [Serializable]
    public class cMy_Device
    {
        /// <summary>
        /// Two parallel arrays of 295 slots, one for the raw words and one for their converted
        /// values. Both are allocated at full size with null strings and zeros, so code filling
        /// them must stay within indices 0 to 294.
        /// </summary>
        public string[] Raw_Data_Words = new string[295];
        public int[] Raw_Data_Converted = new int[295];

        public DateTime   Update_Date       { get; set; }    //Date and Time of last update to this class
        public string     Raw_Data          { get; set; }    //Full hex string
        /// <summary>
        /// Data_Is_Corrupted and Is_Populated are independent flags, and nothing in this class sets
        /// either.
        /// </summary>
        [DefaultValue(false)]
        public bool       Data_Is_Corrupted { get; set; }    //Is Class really corrupt
        [DefaultValue(false)]
        public bool       Is_Populated      { get; set; }     //Have we successfully read a device

        [DefaultValue(false)]
        public bool       Is_Smart_Device   { get; set; }
        /// <summary>
        /// Is_Repeater declares a DefaultValue of true, but the attribute does not initialise it,
        /// so a newly constructed instance starts with false.
        /// </summary>
        [DefaultValue(true)]
        public bool       Is_Repeater       { get; set; }
        [DefaultValue(false)]
        public bool       Monitoring_Enabled { get; set; }
        [DefaultValue(false)]
        public bool       Has_Battery_Level { get; set; }
        [DefaultValue(false)]
        public bool       Has_Dust_Level    { get; set; }
        [DefaultValue(false)]
        public bool       Has_Temperature_Level { get; set; }
        [DefaultValue(false)]
        public bool       Has_CO_Level      { get; set; }
        [DefaultValue(false)]
        public bool       Has_Custom_Name   { get; set; }

        [DefaultValue("00000000")]
        public string     Comma_Seperated_Serial { get; set; } //"00,00,00,00"
        [DefaultValue("00000000")]
        public string     Space_Seperated_Serial { get; set; } //"00 00 00 00"
        [DefaultValue("00000000")]
        public string     Serial            { get; set; }  //"00000000"
        [DefaultValue(0)]
        public int        Serial_Index      { get; set; }
        [DefaultValue(0)]
        public int        RSSI              { get; set; }
        [DefaultValue(0)]
        public int        Run_Time            { get; set; }  //Hours Run
        [DefaultValue(0)]
        public DateTime   Install_Date      { get; set; }
        [DefaultValue("Default")]
        public string     Module_Description { get; set; }
        [DefaultValue("00000")]
        public string     User_ID           { get; set; }
        [DefaultValue("Default")]
        public string     Head_Description  { get; set; }
        [DefaultValue("00000")]
        public string     Head_ID           { get; set; }
        /// <summary>
        /// Device_Type and Device_Type_Index, like Device_Location and its index, are stored side
        /// by side. No code here keeps the text and its index in step.
        /// </summary>
        [DefaultValue("Default")]
        public string     Device_Type       { get; set; }
        [DefaultValue(0)]
        public int        Device_Type_Index { get; set; }
        [DefaultValue("Default")]
        public string     Device_Location   { get; set; }
        [DefaultValue(0)]
        public int        Device_Location_Index { get; set; }
        [DefaultValue("Default")]
        public string     Custom_Name       { get; set; }
        [DefaultValue("Default")]
        public string     Sensor_Name       { get; set; }

        [DefaultValue(0)]
        public int        Battery_Level     { get; set; }
        [DefaultValue(0)]
        public float      Battery_Voltage   { get; set; }

        /// <summary>
        /// Each reading is held as a number plus a display string. The strings advertise defaults
        /// such as "No Dust Level" in metadata only, so they stay null until outside code sets
        /// them.
        /// </summary>
        [DefaultValue(0)]
        public int        Dust_Level        { get; set; }
        [DefaultValue("No Dust Level")]
        public string     Dust_Level_String { get; set; }
        [DefaultValue(0)]
        public int        Dust_Level_ch2    { get; set; }

        [DefaultValue(0)]
        public float      Temperature_Level { get; set; }
        [DefaultValue(0)]
        public float      Temperature_Level_Max { get; set; }
        [DefaultValue(0)]
        public float      Temperature_Level_Min { get; set; }
        [DefaultValue("No Temperature Level")]
        public string     Temperature_Level_String { get; set; }

        [DefaultValue(0)]
        public int        CO_Level          { get; set; }
        [DefaultValue(0)]
        public float      Current_CO_Value  { get; set; }
        [DefaultValue("No CO Level")]
        public string     CO_Level_String   { get; set; }
        [DefaultValue(0)]
        public float      Class_Version     { get; set; }
        [DefaultValue("")]
        public string     RF_Version        { get; set; }

        //Event Log Details
        public cEvent_Log Event_Log = new cEvent_Log();

        //Known_Devices
        public List<cKnown_Devices> Known_Devices = new List<cKnown_Devices>();

        //Counts the actual number of devices held in the known device list
        //[NOTE] A device storing two serial numbers appears twice in the list and is counted once
        public int Known_Devices_Actual_Count()
        {
            // Starts from the raw entry count and subtracts one for each fire/CO pair found, so a
            // pair is counted as a single device.
            int count = Known_Devices.Count;
            foreach (cKnown_Devices check_list in Known_Devices)
            {
                // Each entry's CO serial is computed and looked up. For example, 10ABCDEF maps to
                // F6ABCDEF.
                string check_serial = GenerateCOSerial(check_list.Serial);
                if (!check_serial.Equals(check_list.Serial))
                {
                    foreach (cKnown_Devices find_check_list in Known_Devices)
                    {
                        // The subtraction happens once for every other entry whose Serial equals
                        // the computed CO serial. If the same CO serial appears in two entries,
                        // one fire entry subtracts twice.
                        if (check_serial.Equals(find_check_list.Serial) && (!check_list.Serial.Equals(find_check_list.Serial)))
                        {
                            //Dual Serial Device Found
                            count--;
                        }
                    }
                }
            }
            // Example: for [10ABCDEF, F6ABCDEF], the first entry finds F6ABCDEF, so the count
            // drops from 2 to 1. The second entry maps to F2ABCDEF, which is absent, so the result
            // is 1. The nested scan is quadratic in the list length.
            return (count);
        }

        //Helper function to support dual serial smoke alarm detection
        public static string GenerateCOSerial(string fireSerial)
        {
            //Swaps the first byte of the serial for the CO Serial
            int ostyle = Convert.ToInt32((fireSerial.Substring(0, 2)), 16);
            // The first two characters are parsed as hex, reduced mod 6 and added to 242, so the
            // new first byte is always one of F2 to F7 in uppercase; the rest is copied unchanged.
            // Example: 10 is 16, 16 % 6 = 4, 242 + 4 = 246 = F6, giving F6ABCDEF. Applying it
            // again does not return the original: F6 gives 246 % 6 = 0, so F2. Input shorter than
            // two characters throws ArgumentOutOfRangeException, and a non-hex prefix throws
            // FormatException.
            return Convert.ToString(242 + (ostyle % 6), 16).ToUpper() + fireSerial.Substring(2);
        }
        //Helper function for dual serial devices
        public bool ContainsKnownDualSerialDevices()
        {
            // Returns true only when at least one pair was subtracted, so an empty list or a list
            // with no pairs returns false.
            return Known_Devices_Actual_Count() != Known_Devices.Count;
        }
        //Helper function for dual serial devices
        public static List<cKnown_Devices> KnownDeviceListDuplicatesRemoved(List<cKnown_Devices> deviceList)
        {
            // The input list is left unchanged. Every entry is first copied into returnList, and
            // entries matched as CO partners are removed afterwards.
            List<cKnown_Devices> returnList = new List<cKnown_Devices>();
            List<cKnown_Devices> removeList = new List<cKnown_Devices>();

            foreach (cKnown_Devices checkDevice in deviceList)
            {
                // CO entries also get a computed serial. So if F6ABCDEF and F2ABCDEF are both
                // present, F2ABCDEF is marked for removal as well.
                string relatedDevice = GenerateCOSerial(checkDevice.Serial);
                returnList.Add(checkDevice);

                foreach(cKnown_Devices relatedDeviceCheckingCandidate in deviceList)
                {
                    if (relatedDevice.Equals(relatedDeviceCheckingCandidate.Serial))
                    {
                        // The same entry can be added to removeList several times, once for each
                        // entry whose CO serial points at it.
                        removeList.Add(relatedDeviceCheckingCandidate);
                    }
                }
            }

            foreach (cKnown_Devices removable in removeList)
            {
                // List.Remove uses Equals, which cKnown_Devices does not override, so the exact
                // object is removed, first occurrence only. A repeated entry in removeList simply
                // returns false. Example: [10ABCDEF, F6ABCDEF] returns [10ABCDEF].
                returnList.Remove(removable);
            }

            return returnList;
        }
    }


    //Event Log Class
    [Serializable]
    public class cEvent_Log
    {
        //Local_Alarm
        public cLog_Event Local_Alarm = new cLog_Event();

        //Last_Hardwired_Interconnect_Alarm
        public cLog_Event Last_Hardwired_Interconnect_Alarm = new cLog_Event();

        //RF_Interconnect_Alarm
        public cLog_Event RF_Interconnect_Alarm = new cLog_Event();

        //Local_Button_Test
        public cLog_Event Local_Button_Test = new cLog_Event();

        //Own_Remote_Test
        public cLog_Event Own_Remote_Test = new cLog_Event();

        //[Faults] //-----------------------------------------------
        //Alarm_Faults
        public cLog_Event Alarm_Faults = new cLog_Event();

        //Alarm_Low_Battery_Fault
        public cLog_Event Alarm_Low_Battery_Fault = new cLog_Event();

        //Module_Low_Battery_Fault
        public cLog_Event Module_Low_Battery_Fault = new cLog_Event();

        //Alarm_EOL_Fault
        public cLog_Event Alarm_EOL_Fault = new cLog_Event();

        //Head_Removed_Fault
        public cLog_Event Head_Removed_Fault = new cLog_Event();

        //Mains_Absent_Fault
        public cLog_Event Mains_Absent_Fault = new cLog_Event();

        //Interference_Fault
        public cLog_Event Interference_Fault = new cLog_Event();

        //CO_High_Level_Fault
        public cLog_Event CO_High_Level_Fault = new cLog_Event();

        //CO_Medium_Level_Fault
        public cLog_Event CO_Medium_Level_Fault = new cLog_Event();

        //CO_Low_Level_Fault
        public cLog_Event CO_Low_Level_Fault = new cLog_Event();

        //CO_Over_30ppm_for_30_Minutes_Fault
        public cLog_Event CO_Over_30ppm_for_30_Minutes_Fault = new cLog_Event();

        //CO_Over_30ppm_for_2_Hours_Fault
        public cLog_Event CO_Over_30ppm_for_2_Hours_Fault = new cLog_Event();

        //Buddy_Missing_Fault
        public cLog_Event Buddy_Missing_Fault = new cLog_Event();

        //---------------------------------------------EI3000MRF-------//
        //EI3000MRF_Button_Test
        public cLog_Event EI3000MRF_Button_Test = new cLog_Event();

        //EI3000MRF_Mains_Absent
        public cLog_Event EI3000MRF_Mains_Absent = new cLog_Event();

        //EI3000MRF_Head_Fault
        public cLog_Event EI3000MRF_Head_Fault = new cLog_Event();

        //EI3000MRF_Head_Low_Battery
        public cLog_Event EI3000MRF_Head_Low_Battery = new cLog_Event();

        //EI3000MRF_Module_Low_Battery
        public cLog_Event EI3000MRF_Module_Low_Battery = new cLog_Event();

        //EI3000MRF_Power_Up
        public cLog_Event EI3000MRF_Power_Up = new cLog_Event();

        //EI3000MRF_Miswire
        public cLog_Event EI3000MRF_Miswire = new cLog_Event();

        //EI3000MRF_Smoke
        public cLog_Event EI3000MRF_Smoke = new cLog_Event();

        //EI3000MRF_Heat
        public cLog_Event EI3000MRF_Heat = new cLog_Event();

        //EI3000MRF_Max_Temp
        public cLog_Event EI3000MRF_Max_Temp = new cLog_Event();

        //EI3000MRF_Min_Temp
        public cLog_Event EI3000MRF_Min_Temp = new cLog_Event();

        //EI3000MRF_Low_CO_Alarm
        public cLog_Event EI3000MRF_Low_CO_Alarm = new cLog_Event();

        //EI3000MRF_Med_CO_Alarm
        public cLog_Event EI3000MRF_Med_CO_Alarm = new cLog_Event();

        //EI3000MRF_High_CO_Alarm
        public cLog_Event EI3000MRF_High_CO_Alarm = new cLog_Event();

        //EI3000MRF_CO_Above_30_ppm_30_Mins
        public cLog_Event EI3000MRF_CO_Above_30_ppm_30_Mins = new cLog_Event();

        //EI3000MRF_CO_Above_30_ppm_2_Hours
        public cLog_Event EI3000MRF_CO_Above_30_ppm_2_Hours = new cLog_Event();

        //EI3000MRF_Max_CO
        public cLog_Event EI3000MRF_Max_CO = new cLog_Event();


        // POPULATE ALL EVENT CLASSES WITH EVENT NAMES BECAUSE THE EVENT LOG DOESN'T STORE THIS DATA
        public void populate_Event_Names()
        {
            // Names are read from the resx-backed Strings properties at call time. The method
            // overwrites any existing names, lookup codes and colours, so calling it again is
            // harmless and refreshes the text.
            Local_Alarm.eventName = Strings.cLog_Event_Local_alarm;
            Last_Hardwired_Interconnect_Alarm.eventName = Strings.cLog_Event_Last_Hardwired_Interconnect_Alarm;
            // RF_Interconnect_Alarm, Last_Hardwired_Interconnect_Alarm, Own_Remote_Test and
            // Interference_Fault receive a name and a colour but no lookup code. Their
            // Event_Type_Lookup therefore keeps its prior value, which is 0 on a fresh object.
            RF_Interconnect_Alarm.eventName = Strings.cLog_Event_RF_Interconnect_Alarm;
            Local_Button_Test.eventName = Strings.cLog_Event_Local_Button_Test;
            Own_Remote_Test.eventName = Strings.cLog_Event_Own_Remote_Test;
            Alarm_Faults.eventName = Strings.cLog_Event_Alarm_Faults;
            Alarm_Low_Battery_Fault.eventName = Strings.cLog_Event_Alarm_Low_Battery_Fault;
            Module_Low_Battery_Fault.eventName = Strings.cLog_Event_Module_Low_Battery_Fault;
            Alarm_EOL_Fault.eventName = Strings.cLog_Event_Alarm_EOL_Fault;
            Head_Removed_Fault.eventName = Strings.cLog_Event_Head_Removed_Fault;
            Mains_Absent_Fault.eventName = Strings.cLog_Event_Mains_Absent_Fault;
            Interference_Fault.eventName = Strings.cLog_Event_Interference_Fault;
            CO_High_Level_Fault.eventName = Strings.cLog_Event_CO_High_Level_Fault;
            CO_Medium_Level_Fault.eventName = Strings.cLog_Event_CO_Medium_Level_Fault;
            CO_Low_Level_Fault.eventName = Strings.cLog_Event_CO_Low_Level_Fault;
            CO_Over_30ppm_for_30_Minutes_Fault.eventName = Strings.cLog_Event_CO_Over_30ppm_for_30_Minutes_Fault;
            CO_Over_30ppm_for_2_Hours_Fault.eventName = Strings.cLog_Event_CO_Over_30ppm_For_2_Hours_Fault;
            // Every general event above receives both a name and a colour in this method.
            Buddy_Missing_Fault.eventName = Strings.cLog_Event_Buddy_Missing_Fault;

            //EI3000MRF Faults
            if (EI3000MRF_Button_Test != null)
            {
                EI3000MRF_Button_Test.eventName = Strings.cLog_Event_Local_Button_Test;
                EI3000MRF_Mains_Absent.eventName = Strings.cLog_Event_Mains_Absent_Fault;
                // Several EI3000MRF events reuse the general strings; for example, Head_Fault
                // takes the Alarm_Faults name and the CO alarms take the CO fault names.
                EI3000MRF_Head_Fault.eventName = Strings.cLog_Event_Alarm_Faults;
                EI3000MRF_Head_Low_Battery.eventName = Strings.cLog_Event_Alarm_Low_Battery_Fault;
                EI3000MRF_Module_Low_Battery.eventName = Strings.cLog_Event_Module_Low_Battery_Fault;
                EI3000MRF_Power_Up.eventName = Strings.cLog_Event_Power_Up;
                EI3000MRF_Miswire.eventName = Strings.cLog_Event_Miswire;
                EI3000MRF_Smoke.eventName = Strings.cLog_Event_Smoke;
                EI3000MRF_Heat.eventName = Strings.cLog_Event_Heat;
                EI3000MRF_Max_Temp.eventName = Strings.cLog_Event_Max_Temp;
                EI3000MRF_Min_Temp.eventName = Strings.cLog_Event_Min_Temp;
                EI3000MRF_Low_CO_Alarm.eventName = Strings.cLog_Event_CO_Low_Level_Fault;
                EI3000MRF_Med_CO_Alarm.eventName = Strings.cLog_Event_CO_Medium_Level_Fault;
                EI3000MRF_High_CO_Alarm.eventName = Strings.cLog_Event_CO_High_Level_Fault;
                EI3000MRF_CO_Above_30_ppm_30_Mins.eventName = Strings.cLog_Event_CO_Over_30ppm_for_30_Minutes_Fault;
                EI3000MRF_CO_Above_30_ppm_2_Hours.eventName = Strings.cLog_Event_CO_Over_30ppm_For_2_Hours_Fault;
                // Max_CO, like Max_Temp, Min_Temp, Smoke, Heat, Miswire and Head_Fault, gets a
                // name here but no lookup code. Max_Temp, Min_Temp and Max_CO also get no colour,
                // so on a fresh object they keep Color.Empty.
                EI3000MRF_Max_CO.eventName = Strings.cLog_Event_Max_CO;
            }

            //-------
            // POPULATE ALL EVENT DECSCRIPTIONS WITH "EVENT TYPE LOOKUP" FIELD BECAUSE THE EVENT LOG DOESN'T STORE THIS DATA

            //Local Alarm -------- Event Type Lookup = 1
            Local_Alarm.Event_Type_Lookup = 1;

            //Local_Button_Test -------- Event Type Lookup = 6
            Local_Button_Test.Event_Type_Lookup = 6;

            //Alarm_Faults -------- Event Type Lookup = 7
            Alarm_Faults.Event_Type_Lookup = 7;

            //Alarm_Low_Battery_Fault -------- Event Type Lookup = 8
            Alarm_Low_Battery_Fault.Event_Type_Lookup = 8;

            //Module_Low_Battery_Fault -------- Event Type Lookup = 9
            Module_Low_Battery_Fault.Event_Type_Lookup = 9;

            //Alarm_EOL_Fault -------- Event Type Lookup = 13
            Alarm_EOL_Fault.Event_Type_Lookup = 13;

            //Head_Removed_Fault -------- Event Type Lookup = 10
            Head_Removed_Fault.Event_Type_Lookup = 10;

            //Mains_Absent_Fault -------- Event Type Lookup = 11
            Mains_Absent_Fault.Event_Type_Lookup = 11;

            //CO_High_Level_Fault -------- Event Type Lookup = 5
            CO_High_Level_Fault.Event_Type_Lookup = 5;

            //CO_Medium_Level_Fault -------- Event Type Lookup = 4
            CO_Medium_Level_Fault.Event_Type_Lookup = 4;

            //CO_Low_Level_Fault -------- Event Type Lookup = 3
            CO_Low_Level_Fault.Event_Type_Lookup = 3;

            //CO_Over_30ppm_for_30_Minutes_Fault -------- Event Type Lookup = 14
            CO_Over_30ppm_for_30_Minutes_Fault.Event_Type_Lookup = 14;

            //CO_Over_30ppm_for_2_Hours_Fault -------- Event Type Lookup = 14
            CO_Over_30ppm_for_2_Hours_Fault.Event_Type_Lookup = 14;

            //Buddy_Missing_Fault -------- Event Type Lookup = 12
            Buddy_Missing_Fault.Event_Type_Lookup = 12;

            //EI3000MRF Faults
            if (EI3000MRF_Button_Test != null)
            {
                //EI3000MRF_Button_Test -------- Event Type Lookup = 6
                EI3000MRF_Button_Test.Event_Type_Lookup = 6;

                //EI3000MRF_Mains_Absent -------- Event Type Lookup = 11
                EI3000MRF_Mains_Absent.Event_Type_Lookup = 11;

                //EI3000MRF_Head_Low_Battery -------- Event Type Lookup = 8
                EI3000MRF_Head_Low_Battery.Event_Type_Lookup = 8;

                //EI3000MRF_Module_Low_Battery -------- Event Type Lookup = 9
                EI3000MRF_Module_Low_Battery.Event_Type_Lookup = 9;

                //EI3000MRF_Power_Up -------- Event Type Lookup = 21
                EI3000MRF_Power_Up.Event_Type_Lookup = 21;

                //EI3000MRF_Low_CO_Alarm -------- Event Type Lookup = 3
                EI3000MRF_Low_CO_Alarm.Event_Type_Lookup = 3;

                //EI3000MRF_Med_CO_Alarm -------- Event Type Lookup = 4
                EI3000MRF_Med_CO_Alarm.Event_Type_Lookup = 4;

                //EI3000MRF_High_CO_Alarm -------- Event Type Lookup = 5
                EI3000MRF_High_CO_Alarm.Event_Type_Lookup = 5;

                //EI3000MRF_CO_Above_30_ppm_30_Mins -------- Event Type Lookup = 14
                EI3000MRF_CO_Above_30_ppm_30_Mins.Event_Type_Lookup = 14;

                //EI3000MRF_CO_Above_30_ppm_2_Hours -------- Event Type Lookup = 14
                EI3000MRF_CO_Above_30_ppm_2_Hours.Event_Type_Lookup = 14;
            }

            //----------
            // POPULATE ALL EVENT COLOURS BECAUSE THE EVENT LOG DOESN'T STORE THIS DATA
            //Local_Alarm
            Local_Alarm.errorColor = Color.Red;

            //Last_Hardwired_Interconnect_Alarm
            Last_Hardwired_Interconnect_Alarm.errorColor = Color.Red;

            //RF_Interconnect_Alarm
            RF_Interconnect_Alarm.errorColor = Color.Orange;

            //Local_Button_Test
            Local_Button_Test.errorColor = Color.Orange;

            //Own_Remote_Test
            Own_Remote_Test.errorColor = Color.Orange;

            //[Faults] //-----------------------------------------------
            //Alarm_Faults
            Alarm_Faults.errorColor = Color.Red;

            //Alarm_Low_Battery_Fault
            Alarm_Low_Battery_Fault.errorColor = Color.Red;

            //Module_Low_Battery_Fault
            Module_Low_Battery_Fault.errorColor = Color.Red;

            //Alarm_EOL_Fault
            Alarm_EOL_Fault.errorColor = Color.Red;

            //Head_Removed_Fault
            Head_Removed_Fault.errorColor = Color.Orange;

            //Mains_Absent_Fault
            Mains_Absent_Fault.errorColor = Color.Orange;

            //Interference_Fault
            Interference_Fault.errorColor = Color.Orange;

            //CO_High_Level_Fault
            CO_High_Level_Fault.errorColor = Color.Red;

            //CO_Medium_Level_Fault
            CO_Medium_Level_Fault.errorColor = Color.Red;

            //CO_Low_Level_Fault
            CO_Low_Level_Fault.errorColor = Color.Red;

            //CO_Over_30ppm_for_30_Minutes_Fault
            CO_Over_30ppm_for_30_Minutes_Fault.errorColor = Color.Orange;

            //CO_Over_30ppm_for_2_Hours_Fault
            CO_Over_30ppm_for_2_Hours_Fault.errorColor = Color.Orange;

            //Buddy_Missing_Fault
            Buddy_Missing_Fault.errorColor = Color.Orange;

            //EI3000MRF
            if (EI3000MRF_Button_Test != null)
            {
                //EI3000MRF_Button_Test
                EI3000MRF_Button_Test.errorColor = Color.Orange;

                //EI3000MRF_Mains_Absent
                EI3000MRF_Mains_Absent.errorColor = Color.Orange;

                //EI3000MRF_Head_Fault
                EI3000MRF_Head_Fault.errorColor = Color.Orange;

                //EI3000MRF_Head_Low_Battery
                EI3000MRF_Head_Low_Battery.errorColor = Color.Red;

                //EI3000MRF_Module_Low_Battery
                EI3000MRF_Module_Low_Battery.errorColor = Color.Red;

                //EI3000MRF_Miswire
                EI3000MRF_Miswire.errorColor = Color.Orange;

                //EI3000MRF_Smoke
                EI3000MRF_Smoke.errorColor = Color.Red;

                //EI3000MRF_Heat
                EI3000MRF_Heat.errorColor = Color.Red;

                //EI3000MRF_Low_CO_Alarm
                EI3000MRF_Low_CO_Alarm.errorColor = Color.Red;

                //EI3000MRF_Med_CO_Alarm
                EI3000MRF_Med_CO_Alarm.errorColor = Color.Red;

                //EI3000MRF_High_CO_Alarm
                EI3000MRF_High_CO_Alarm.errorColor = Color.Red;

                //EI3000MRF_CO_Above_30_ppm_30_Mins
                EI3000MRF_CO_Above_30_ppm_30_Mins.errorColor = Color.Orange;

                //EI3000MRF_CO_Above_30_ppm_2_Hours
                EI3000MRF_CO_Above_30_ppm_2_Hours.errorColor = Color.Orange;

                //EI3000MRF_Power_Up
                EI3000MRF_Power_Up.errorColor = Color.Orange;
            }


        }




    }


    /// <summary>
    /// One record per event kind. The date and counters sit beside eventName and errorColor, which
    /// only populate_Event_Names fills in.
    /// </summary>
    [Serializable]
    public class cLog_Event
    {
        public string   eventName { get; set; } //Event name data which is not stored in file
        public DateTime Event_Date { get; set; }
        /// <summary>
        /// A plain int code. populate_Event_Names assigns values from 1 to 14 and 21; both 30 ppm
        /// CO events share 14, and events it skips keep their previous value.
        /// </summary>
        public int      Event_Type_Lookup { get; set; }
        /// <summary>
        /// The three occurrence counters are independent properties, and nothing shown computes one
        /// from another.
        /// </summary>
        public int      Occurrences { get; set; }
        public int      Previous_Occurrences { get; set; }
        public int      Occurrences_Since_Last_Read { get; set; }
        /// <summary>
        /// Event_Was_Checked and Highlight_Error are plain flags that nothing in this file sets.
        /// </summary>
        public bool     Event_Was_Checked { get; set; }
        public bool     Highlight_Error { get; set; }
        /// <summary>
        /// System.Drawing.Color is a struct whose unset value equals Color.Empty.
        /// populate_Event_Names only ever assigns Red or Orange.
        /// </summary>
        public Color    errorColor { get; set; }
    }
}
