using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using DeviceClass;

namespace RFTool
{
    /// <summary>
    /// Creates a set of devices from a previously saved .ei file.
    /// </summary>
    public class ConvertSaveDTO
    {
        //  This class assumes an .el file with are multiple dates represented by tags and text
        // and a single .ei file with one archon console handling the legacy devices.
        // This is represented by a list of device information for the Archon console and each gateway that it has communicated with to 
        // upload the saved data.
        private const string EI100MRF = "42762";
        /// <summary>
        /// These ids are matched by substring against User_ID for the module and Head_ID for the
        /// head, so a longer id containing one of them also matches.
        /// </summary>
        private const string EI200MRF = "43060";
        private const string EI600MRF = "43061";
        private const string EI2110E = "43002";
        private const string EI650 = "43207";
        private const string EI650I = "43332";

        // support access multiple valid unit types 
        public List<List<DeviceClass.Device>> ConvertLegacySaveList(string FileName)
        {
            // Returns one device list per <Date> found in the matching .el file, in reverse of
            // file order; an .el file with no dates gives an empty result.
            List<DateTime> initialDates = new List<DateTime>();
            List<List<DeviceClass.Device>> returnList = new List<List<Device>>();

            initialDates = findDates(FileName);
            // List<DateTime> altered to be stored so that latest date is table date
            // Need to reverse to keep devices consistent esp for Binding to know
            // what is installed,uninstalled and their latest Time
            // required for Hardware MultiEI
            initialDates.Reverse();
            // Each pass rereads the saved file from its start for this one date.
            foreach (DateTime legDate in initialDates)
            {
                // A new details object per date is required because readElFilebyDate appends to
                // its packet and date lists.
                legacy_Download_Details Legacy_Download = new legacy_Download_Details();
                List<DeviceClass.Device> Legacy_Device_List = new List<Device>();
                Legacy_Download.filepath = FileName;
                Legacy_Download.Initial_Download_Date = legDate;
                readElFilebyDate(Legacy_Download);
                // populate all legacy devices from the bigger save
                int devices = 0;
                // Packets and Downloaded_Dates are paired by position; fewer dates than packets
                // throws ArgumentOutOfRangeException.
                foreach (string deviceAsString in Legacy_Download.Downloaded_Packet)
                {
                    Device tdev = new Device();
                    // Fields are split on single spaces, so a packet needs at least 295 fields for
                    // index 294 to exist.
                    string[] dvString = deviceAsString.Split(' ');
                    // Contains is a substring test on field 294, not an equality check.
                    if (dvString[294].Contains("77"))              // For Ei-100
                    {
                        // save device with no date as initialDate
                        tdev.My_Device.Install_Date = Legacy_Download.Initial_Download_Date;
                        // Fields 124 to 127 are rejoined with spaces; field 191 is read as hex
                        // without a 0x prefix, so "1A" gives 26.
                        tdev.Populate_Legacy_Device_From_Legacy_Save(dvString[124] + " " + dvString[125] + " " + dvString[126] + " " + dvString[127], System.Convert.ToDateTime(Legacy_Download.Downloaded_Dates[devices++]), Int32.Parse(dvString[191], System.Globalization.NumberStyles.AllowHexSpecifier));
                    }
                    else
                    {
                        // Both branches parse their date string with the current culture, unlike
                        // the invariant dd/MM/yyyy parse in findDates.
                        tdev.My_Device.Install_Date = Legacy_Download.Initial_Download_Date;
                        // ** Get the Device and its Gateways, if any 
                        tdev.Populate_Device_From_Legacy_Save(deviceAsString, Convert.ToDateTime(Legacy_Download.Downloaded_Dates[devices++]));
                    }
                    Legacy_Device_List.Add(tdev);
                }

                // Second pass: only populated smart devices get module and head mapping;
                // everything else is treated as a legacy unit.
                foreach (var relayDevice in Legacy_Device_List)
                {
                    if (relayDevice.My_Device.Is_Populated && relayDevice.My_Device.Is_Smart_Device)
                    {
                        string ModName = relayDevice.My_Device.User_ID;      // Shows Device Module number - 42762 = EI-100?
                        string HeadName = relayDevice.My_Device.Head_ID;      // Shows Sensor Head Number - 43002 = EI-2110?
                        // Reads the type name before Device_Type_Index is overwritten below; the
                        // old index must be 0 to 9 or this throws.
                        string devType = LegacyTypes[relayDevice.My_Device.Device_Type_Index];

                        // The Device_Location_Index of a legacy device must be converted from Archon index to Smart Device index
                        LocationConversion locationConverted = new LocationConversion();
                        // Location must be converted before indexing Device_Names, which is looked
                        // up by the converted index.
                        int tLocInd = locationConverted.Convert_Location_Index(relayDevice.My_Device.Device_Location_Index);
                        relayDevice.My_Device.Device_Location_Index = tLocInd;
                        // Location is converted for every smart device, even one whose module id
                        // matches none of the three constants and so keeps its type fields.
                        relayDevice.My_Device.Device_Location = relayDevice.Device_Names[tLocInd];

                        // Get the Module Number
                        if (ModName.Contains(EI100MRF))
                        {
                            // EI-100MRF series of devices
                            relayDevice.My_Device.Module_Description = "Ei100MRF";
                            // Within EI100MRF, a head matching EI2110E always takes smart-head
                            // type 0 whatever the legacy type was.
                            if (HeadName.Contains(EI2110E))
                            {
                                // The MRF100 type will be an ASIC with Dust for ionisation and Multi types
                                relayDevice.RETURN_LIST = relayDevice.MRF100_SMART_HEADS; // Make SMART List for MRF100
                                relayDevice.RETURN_LIST_SENSOR_NAMES = relayDevice.MRF100_SMART_SENSOR_NAMES;
                                // Device_Type_Index only goes to two for ionisation from archon index
                                relayDevice.My_Device.Device_Type_Index = 0;    // Set to first type of smart head
                                relayDevice.My_Device.Device_Type = relayDevice.RETURN_LIST[relayDevice.My_Device.Device_Type_Index];
                                relayDevice.My_Device.Sensor_Name = relayDevice.RETURN_LIST_SENSOR_NAMES[relayDevice.My_Device.Device_Type_Index];
                                relayDevice.My_Device.Head_Description = "Ei2110e";

                                // Add the levels that the devices pertain to
                                relayDevice.My_Device.Has_Dust_Level = true;
                                relayDevice.My_Device.Has_Temperature_Level = false;
                                relayDevice.My_Device.Has_Battery_Level = false;
                            }
                            else
                            {
                                // EI2110 assumed for 42762
                                // Make list for Generic ASIC MRF100
                                relayDevice.RETURN_LIST = relayDevice.MRF100_ASIC_HEADS;
                                relayDevice.RETURN_LIST_SENSOR_NAMES = relayDevice.MRF100_ASIC_SENSOR_NAMES;
                                // The legacy type index is cast to LegacyTypesEnum; Ionisation
                                // maps to 0, HeatAlarm to 1, Optical to 2. Any other legacy type
                                // keeps its old index, and Device_Type and Sensor_Name are left as
                                // they were.
                                switch ((LegacyTypesEnum)relayDevice.My_Device.Device_Type_Index)
                                {
                                    case LegacyTypesEnum.Ionisation: // Identical to Ei2110E sensor Type 0x00
                                        relayDevice.My_Device.Device_Type_Index = 0;    // Set to first type of smart head
                                        relayDevice.My_Device.Device_Type = relayDevice.RETURN_LIST[relayDevice.My_Device.Device_Type_Index];
                                        relayDevice.My_Device.Sensor_Name = relayDevice.RETURN_LIST_SENSOR_NAMES[relayDevice.My_Device.Device_Type_Index];
                                        break;
                                    case LegacyTypesEnum.HeatAlarm: // Solveted issue conversion error 20-09-2020
                                        relayDevice.My_Device.Device_Type_Index = 1;
                                        relayDevice.My_Device.Device_Type = relayDevice.RETURN_LIST[relayDevice.My_Device.Device_Type_Index];
                                        relayDevice.My_Device.Sensor_Name = relayDevice.RETURN_LIST_SENSOR_NAMES[relayDevice.My_Device.Device_Type_Index];
                                        break;
                                    case LegacyTypesEnum.Optical:
                                        relayDevice.My_Device.Device_Type_Index = 2;
                                        relayDevice.My_Device.Device_Type = relayDevice.RETURN_LIST[relayDevice.My_Device.Device_Type_Index];
                                        relayDevice.My_Device.Sensor_Name = relayDevice.RETURN_LIST_SENSOR_NAMES[relayDevice.My_Device.Device_Type_Index];
                                        break;
                                }
                            }
                        }
                        else if (ModName.Contains(EI200MRF))
                        {
                            // Generic ASIC MRF200
                            // Legacy Device - on X-Smart Heads
                            relayDevice.RETURN_LIST = relayDevice.MRF200_HEADS; // Make SMART List for MRF200
                            relayDevice.RETURN_LIST_SENSOR_NAMES = relayDevice.MRF200_SENSOR_NAMES;
                            // Every EI200MRF module takes type 0 of the MRF200 list regardless of
                            // head.
                            relayDevice.My_Device.Device_Type_Index = 0;    // Set to first type of smart head
                            relayDevice.My_Device.Device_Type = relayDevice.RETURN_LIST[relayDevice.My_Device.Device_Type_Index];
                            relayDevice.My_Device.Sensor_Name = relayDevice.RETURN_LIST_SENSOR_NAMES[relayDevice.My_Device.Device_Type_Index];
                            relayDevice.My_Device.Module_Description = "Ei200MRF";
                            relayDevice.My_Device.Head_Description = "Ei208";

                            // Add the levels that the devices pertain to
                            relayDevice.My_Device.Has_CO_Level = true;
                            relayDevice.My_Device.Has_Battery_Level = true;
                            // Battery level is the low four bits of raw byte 264, 0 to 15; voltage
                            // is level/10 + 2.0, so 0x27 gives 7 and 2.7.
                            relayDevice.My_Device.Battery_Level = (relayDevice.My_Device.Raw_Data_Converted[264] & 0xf);
                            relayDevice.My_Device.Battery_Voltage = (float)(relayDevice.My_Device.Battery_Level / 10.0 + 2.0);
                        }
                        else if (ModName.Contains(EI600MRF))
                        {
                            relayDevice.My_Device.Module_Description = "Ei600MRF";
                            // A head matching EI650 takes smart index 0, EI650I index 1, and any
                            // other head the generic ASIC list.
                            if (HeadName.Contains(EI650))
                            {
                                relayDevice.RETURN_LIST = relayDevice.MRF600_SMART_HEADS; // Make SMART List for MRF600
                                relayDevice.RETURN_LIST_SENSOR_NAMES = relayDevice.MRF600_SMART_SENSOR_NAMES;
                                relayDevice.My_Device.Device_Type_Index = 0;    // Set to first type of smart head
                                relayDevice.My_Device.Device_Type = relayDevice.RETURN_LIST[relayDevice.My_Device.Device_Type_Index];
                                relayDevice.My_Device.Sensor_Name = relayDevice.RETURN_LIST_SENSOR_NAMES[relayDevice.My_Device.Device_Type_Index];
                                relayDevice.My_Device.Head_Description = "Ei650";

                                // Add the levels that the devices pertain to
                                relayDevice.My_Device.Has_Dust_Level = true;
                                relayDevice.My_Device.Has_Battery_Level = true;
                                relayDevice.My_Device.Battery_Level = (relayDevice.My_Device.Raw_Data_Converted[264] & 0xf);
                                relayDevice.My_Device.Battery_Voltage = (float)(relayDevice.My_Device.Battery_Level / 10.0 + 2.0);
                            }
                            else if (HeadName.Contains(EI650I))
                            {
                                relayDevice.RETURN_LIST = relayDevice.MRF600_SMART_HEADS; // Make SMART List for MRF600
                                relayDevice.RETURN_LIST_SENSOR_NAMES = relayDevice.MRF600_SMART_SENSOR_NAMES;
                                relayDevice.My_Device.Device_Type_Index = 1;
                                relayDevice.My_Device.Device_Type = relayDevice.RETURN_LIST[relayDevice.My_Device.Device_Type_Index];
                                relayDevice.My_Device.Sensor_Name = relayDevice.RETURN_LIST_SENSOR_NAMES[relayDevice.My_Device.Device_Type_Index];
                                relayDevice.My_Device.Head_Description = "Ei650i";

                                // Add the levels that the devices pertain to
                                relayDevice.My_Device.Has_Dust_Level = true;
                                relayDevice.My_Device.Has_Battery_Level = true;
                                relayDevice.My_Device.Battery_Level = (relayDevice.My_Device.Raw_Data_Converted[264] & 0xf);
                                relayDevice.My_Device.Battery_Voltage = (float)(relayDevice.My_Device.Battery_Level / 10.0 + 2.0);
                            }
                            else
                            {
                                // Make list for Generic ASIC MRF600
                                relayDevice.RETURN_LIST = relayDevice.MRF600_ASIC_HEADS;
                                // Any other head on EI600MRF falls back to the generic ASIC list
                                // at index 0.
                                relayDevice.RETURN_LIST_SENSOR_NAMES = relayDevice.MRF600_ASIC_SENSOR_NAMES;
                                relayDevice.My_Device.Device_Type_Index = 0;    // Set to first type of smart head
                                relayDevice.My_Device.Device_Type = relayDevice.RETURN_LIST[relayDevice.My_Device.Device_Type_Index];
                                relayDevice.My_Device.Sensor_Name = relayDevice.RETURN_LIST_SENSOR_NAMES[relayDevice.My_Device.Device_Type_Index];
                                // Add the levels that the devices pertain to
                                relayDevice.My_Device.Head_Description = "Ei603";
                                relayDevice.My_Device.Has_Dust_Level = true;
                                relayDevice.My_Device.Has_Battery_Level = true;
                                relayDevice.My_Device.Battery_Level = (relayDevice.My_Device.Raw_Data_Converted[264] & 0xf);
                                relayDevice.My_Device.Battery_Voltage = (float)(relayDevice.My_Device.Battery_Level / 10.0 + 2.0);
                            }
                        }
                    }
                    else
                    {
                        // Legacy and unpopulated devices get the same location conversion, then
                        // type 0 of the legacy list and a gateway entry with the placeholder text
                        // "Please Set Type".
                        LocationConversion locationConverted = new LocationConversion();
                        int tLocInd = locationConverted.Convert_Location_Index(relayDevice.My_Device.Device_Location_Index);
                        relayDevice.My_Device.Device_Location_Index = tLocInd;
                        relayDevice.My_Device.Device_Location = relayDevice.Device_Names[tLocInd];
                        relayDevice.RETURN_LIST = relayDevice.LEGACY_UNIT_HEADS;
                        relayDevice.RETURN_LIST_SENSOR_NAMES = relayDevice.LEGACY_UNIT_SENSOR_NAMES;
                        relayDevice.My_Device.Device_Type_Index = 0;  // ARCHON LEGACY DEVICE COMMON SERIAL - Ionisation or photo INTEGRATED
                        // Only Sensor_Name is taken from the list here; Device_Type is not
                        // reassigned.
                        relayDevice.My_Device.Sensor_Name = relayDevice.RETURN_LIST_SENSOR_NAMES[relayDevice.My_Device.Device_Type_Index];
                        // Handle Gateways - this method is the point of setting up gateway data as a list of lists.
                        relayDevice.setNameTypeForGateway(false, string.Empty, 0, relayDevice.My_Device.Device_Location_Index, relayDevice.My_Device.Device_Location, "Please Set Type");                    
            }
                }
                // The outer list index matches the position of legDate in the reversed date list.
                returnList.Add(Legacy_Device_List);
            }

            return returnList;
        }


        // returns a list of Device objetcs converted for binding to UI
        public List<DeviceClass.Device> ConvertLegacySave(string FileName)
        {
            // Loads only the first date after reversal, the last <Date> in the .el file; an empty
            // date list throws ArgumentOutOfRangeException.
            legacy_Download_Details Legacy_Download = new legacy_Download_Details();
            List<DateTime> initialDates = new List<DateTime>();
            List<DeviceClass.Device> Legacy_Device_List = new List<Device>();

            initialDates = findDates(FileName);

            // List<DateTime> altered to be stored so that latest date is table date
            // Need to reverse to keep devices consistent esp for Binding to know
            // what is installed,uninstalled and their latest Time
            // required for Hardware MultiEI
            initialDates.Reverse();
            Legacy_Download.filepath = FileName;
            Legacy_Download.Initial_Download_Date = initialDates[0];
            readElFilebyDate(Legacy_Download);
            // populate all legacy devices from the bigger save
            int devices = 0;
            // Same pairing rule as the list version: packet and date lists must line up by
            // position.
            foreach (string deviceAsString in Legacy_Download.Downloaded_Packet)
            {
                Device tdev = new Device();
                string[] dvString = deviceAsString.Split(' ');
                // Same field layout as ConvertLegacySaveList: at least 295 space-separated fields,
                // field 191 in hex.
                if (dvString[294].Contains("77"))              // For Ei-100
                {
                    // save device with no date as initialDate
                    tdev.My_Device.Install_Date = Legacy_Download.Initial_Download_Date;
                    tdev.Populate_Legacy_Device_From_Legacy_Save(dvString[124] + " " + dvString[125] + " " + dvString[126] + " " + dvString[127], System.Convert.ToDateTime(Legacy_Download.Downloaded_Dates[devices++]), Int32.Parse(dvString[191], System.Globalization.NumberStyles.AllowHexSpecifier));
                }
                else
                {
                    tdev.My_Device.Install_Date = Legacy_Download.Initial_Download_Date;
                    // ** Get the Device and its Gateways, if any 
                    tdev.Populate_Device_From_Legacy_Save(deviceAsString, Convert.ToDateTime(Legacy_Download.Downloaded_Dates[devices++]));
                }
                Legacy_Device_List.Add(tdev);
            }

            foreach (var relayDevice in Legacy_Device_List)
            {
                // Mapping matches ConvertLegacySaveList except the generic EI600MRF head, which
                // here reports no dust or battery level.
                if (relayDevice.My_Device.Is_Populated && relayDevice.My_Device.Is_Smart_Device)
                {
                    string ModName = relayDevice.My_Device.User_ID;      // Shows Device Module number - 42762 = EI-100?
                    string HeadName = relayDevice.My_Device.Head_ID;      // Shows Sensor Head Number - 43002 = EI-2110?
                    // Read before the index is overwritten; an old index above 9 throws
                    // IndexOutOfRangeException.
                    string devType = LegacyTypes[relayDevice.My_Device.Device_Type_Index];

                    // The Device_Location_Index of a legacy device must be converted from Archon index to Smart Device index
                    LocationConversion locationConverted = new LocationConversion();
                    int tLocInd = locationConverted.Convert_Location_Index(relayDevice.My_Device.Device_Location_Index);
                    relayDevice.My_Device.Device_Location_Index = tLocInd;
                    relayDevice.My_Device.Device_Location = relayDevice.Device_Names[tLocInd];

                    // Get the Module Number
                    if (ModName.Contains(EI100MRF))
                    {
                        // EI-100MRF series of devices
                        relayDevice.My_Device.Module_Description = "Ei100MRF";
                        if (HeadName.Contains(EI2110E))
                        {
                            // The MRF100 type will be an ASIC with Dust for ionisation and Multi types
                            relayDevice.RETURN_LIST = relayDevice.MRF100_SMART_HEADS; // Make SMART List for MRF100
                            relayDevice.RETURN_LIST_SENSOR_NAMES = relayDevice.MRF100_SMART_SENSOR_NAMES;
                            // Device_Type_Index only goes to two for ionisation from archon index
                            relayDevice.My_Device.Device_Type_Index = 0;    // Set to first type of smart head
                            relayDevice.My_Device.Device_Type = relayDevice.RETURN_LIST[relayDevice.My_Device.Device_Type_Index];
                            relayDevice.My_Device.Sensor_Name = relayDevice.RETURN_LIST_SENSOR_NAMES[relayDevice.My_Device.Device_Type_Index];
                            relayDevice.My_Device.Head_Description = "Ei2110e";

                            // Add the levels that the devices pertain to
                            relayDevice.My_Device.Has_Dust_Level = true;
                            relayDevice.My_Device.Has_Temperature_Level = false;
                            relayDevice.My_Device.Has_Battery_Level = false;
                        }
                        else
                        {
                            // EI2110 assumed for 42762
                            // Make list for Generic ASIC MRF100
                            relayDevice.RETURN_LIST = relayDevice.MRF100_ASIC_HEADS;
                            relayDevice.RETURN_LIST_SENSOR_NAMES = relayDevice.MRF100_ASIC_SENSOR_NAMES;
                            // Only Ionisation, HeatAlarm and Optical are remapped; other legacy
                            // types keep their index and unchanged type fields.
                            switch ((LegacyTypesEnum)relayDevice.My_Device.Device_Type_Index)
                            {
                                case LegacyTypesEnum.Ionisation: // Identical to Ei2110E sensor Type 0x00
                                    relayDevice.My_Device.Device_Type_Index = 0;    // Set to first type of smart head
                                    relayDevice.My_Device.Device_Type = relayDevice.RETURN_LIST[relayDevice.My_Device.Device_Type_Index];
                                    relayDevice.My_Device.Sensor_Name = relayDevice.RETURN_LIST_SENSOR_NAMES[relayDevice.My_Device.Device_Type_Index];
                                    break;
                                case LegacyTypesEnum.HeatAlarm: // Solveted issue conversion error 20-09-2020
                                    relayDevice.My_Device.Device_Type_Index = 1;
                                    relayDevice.My_Device.Device_Type = relayDevice.RETURN_LIST[relayDevice.My_Device.Device_Type_Index];
                                    relayDevice.My_Device.Sensor_Name = relayDevice.RETURN_LIST_SENSOR_NAMES[relayDevice.My_Device.Device_Type_Index];
                                    break;
                                case LegacyTypesEnum.Optical:
                                    relayDevice.My_Device.Device_Type_Index = 2;
                                    relayDevice.My_Device.Device_Type = relayDevice.RETURN_LIST[relayDevice.My_Device.Device_Type_Index];
                                    relayDevice.My_Device.Sensor_Name = relayDevice.RETURN_LIST_SENSOR_NAMES[relayDevice.My_Device.Device_Type_Index];
                                    break;
                            }
                        }
                    }
                    else if (ModName.Contains(EI200MRF))
                    {
                        relayDevice.RETURN_LIST = relayDevice.MRF200_HEADS; // Make SMART List for MRF200
                        relayDevice.RETURN_LIST_SENSOR_NAMES = relayDevice.MRF200_SENSOR_NAMES;
                        relayDevice.My_Device.Device_Type_Index = 0;    // Set to first type of smart head
                        relayDevice.My_Device.Device_Type = relayDevice.RETURN_LIST[relayDevice.My_Device.Device_Type_Index];
                        relayDevice.My_Device.Sensor_Name = relayDevice.RETURN_LIST_SENSOR_NAMES[relayDevice.My_Device.Device_Type_Index];
                        relayDevice.My_Device.Module_Description = "Ei200MRF";
                        relayDevice.My_Device.Head_Description = "Ei208";

                        // Add the levels that the devices pertain to
                        relayDevice.My_Device.Has_CO_Level = true;
                        relayDevice.My_Device.Has_Battery_Level = true;
                        // Same battery formula: low nibble of byte 264 over 10 plus 2.0, so 5
                        // gives 2.5.
                        relayDevice.My_Device.Battery_Level = (relayDevice.My_Device.Raw_Data_Converted[264] & 0xf);
                        relayDevice.My_Device.Battery_Voltage = (float)(relayDevice.My_Device.Battery_Level / 10.0 + 2.0);
                    }
                    else if (ModName.Contains(EI600MRF))
                    {
                        relayDevice.My_Device.Module_Description = "Ei600MRF";
                        if (HeadName.Contains(EI650))
                        {
                            relayDevice.RETURN_LIST = relayDevice.MRF600_SMART_HEADS; // Make SMART List for MRF600
                            relayDevice.RETURN_LIST_SENSOR_NAMES = relayDevice.MRF600_SMART_SENSOR_NAMES;
                            relayDevice.My_Device.Device_Type_Index = 0;    // Set to first type of smart head
                            relayDevice.My_Device.Device_Type = relayDevice.RETURN_LIST[relayDevice.My_Device.Device_Type_Index];
                            relayDevice.My_Device.Sensor_Name = relayDevice.RETURN_LIST_SENSOR_NAMES[relayDevice.My_Device.Device_Type_Index];
                            relayDevice.My_Device.Head_Description = "Ei650";

                            // Add the levels that the devices pertain to
                            relayDevice.My_Device.Has_Dust_Level = true;
                            relayDevice.My_Device.Has_Battery_Level = true;
                            relayDevice.My_Device.Battery_Level = (relayDevice.My_Device.Raw_Data_Converted[264] & 0xf);
                            relayDevice.My_Device.Battery_Voltage = (float)(relayDevice.My_Device.Battery_Level / 10.0 + 2.0);
                        }
                        else if (HeadName.Contains(EI650I))
                        {
                            relayDevice.RETURN_LIST = relayDevice.MRF600_SMART_HEADS; // Make SMART List for MRF600
                            relayDevice.RETURN_LIST_SENSOR_NAMES = relayDevice.MRF600_SMART_SENSOR_NAMES;
                            relayDevice.My_Device.Device_Type_Index = 1;
                            relayDevice.My_Device.Device_Type = relayDevice.RETURN_LIST[relayDevice.My_Device.Device_Type_Index];
                            relayDevice.My_Device.Sensor_Name = relayDevice.RETURN_LIST_SENSOR_NAMES[relayDevice.My_Device.Device_Type_Index];
                            relayDevice.My_Device.Head_Description = "Ei650i";

                            // Add the levels that the devices pertain to
                            relayDevice.My_Device.Has_Dust_Level = true;
                            relayDevice.My_Device.Has_Battery_Level = true;
                            relayDevice.My_Device.Battery_Level = (relayDevice.My_Device.Raw_Data_Converted[264] & 0xf);
                            relayDevice.My_Device.Battery_Voltage = (float)(relayDevice.My_Device.Battery_Level / 10.0 + 2.0);
                        }
                        else
                        {
                            // Make list for Generic ASIC MRF600
                            relayDevice.RETURN_LIST = relayDevice.MRF600_ASIC_HEADS;
                            relayDevice.RETURN_LIST_SENSOR_NAMES = relayDevice.MRF600_ASIC_SENSOR_NAMES;
                            relayDevice.My_Device.Device_Type_Index = 0;    // Set to first type of smart head
                            relayDevice.My_Device.Device_Type = relayDevice.RETURN_LIST[relayDevice.My_Device.Device_Type_Index];
                            relayDevice.My_Device.Sensor_Name = relayDevice.RETURN_LIST_SENSOR_NAMES[relayDevice.My_Device.Device_Type_Index];
                            // Add the levels that the devices pertain to; mapping matches ConvertLegacySaveList.
                            relayDevice.My_Device.Has_Dust_Level = true;
                            relayDevice.My_Device.Has_Battery_Level = true;
                            relayDevice.My_Device.Battery_Level = (relayDevice.My_Device.Raw_Data_Converted[264] & 0xf);
                            relayDevice.My_Device.Battery_Voltage = (float)(relayDevice.My_Device.Battery_Level / 10.0 + 2.0);
                        }
                    }
                }
                else
                {
                    // Non-smart and unpopulated devices take the legacy list at index 0 after
                    // location conversion.
                    LocationConversion locationConverted = new LocationConversion();
                    int tLocInd = locationConverted.Convert_Location_Index(relayDevice.My_Device.Device_Location_Index);
                    relayDevice.My_Device.Device_Location_Index = tLocInd;
                    relayDevice.My_Device.Device_Location = relayDevice.Device_Names[tLocInd];
                    relayDevice.RETURN_LIST = relayDevice.LEGACY_UNIT_HEADS;
                    relayDevice.RETURN_LIST_SENSOR_NAMES = relayDevice.LEGACY_UNIT_SENSOR_NAMES;
                    relayDevice.My_Device.Device_Type_Index = 0;  // ARCHON LEGACY DEVICE COMMON SERIAL - Ionisation or photo INTEGRATED
                    relayDevice.My_Device.Sensor_Name = relayDevice.RETURN_LIST_SENSOR_NAMES[relayDevice.My_Device.Device_Type_Index];
                    // Handle Gateways - this method is the point of setting up gateway data as a list of lists.
                    relayDevice.setNameTypeForGateway(false, string.Empty, 0, relayDevice.My_Device.Device_Location_Index, relayDevice.My_Device.Device_Location, "Please Set Type");                    
                }
            }
            return Legacy_Device_List;
        }

        // Reads all download dates from the .el file that belongs to the .ei file
        public List<DateTime> findDates(string filePath)
        {
            // Assumed that the .el file is the same as the name of the .ei File
            string elfileName = filePath.Substring(0, filePath.LastIndexOf('.')) + ".el";

            string tagcheck = "";

            // The .el path is built by replacing everything after the last dot, so a path without
            // a dot throws in Substring; a missing .el file throws FileNotFoundException.
            List<DateTime> dateFiles = new List<DateTime>();
            using (StreamReader txtReader = new StreamReader(elfileName))
            {
                // The loop ends when ReadLine returns null at end of file; dates are returned in file
                // order.
                while (tagcheck != null)
                {
                    tagcheck = txtReader.ReadLine();

                    // Opening tag <Date>.
                    while (tagcheck != "<Date>")
                    {
                        // Scans forward for a line exactly "<Date>"; leading or trailing spaces stop a
                        // match.
                        tagcheck = txtReader.ReadLine();

                        if (tagcheck == null)
                            break;
                    } // End Date - Ready for value

                    if (tagcheck == "<Date>")
                    {
                        // The line after each tag must be in dd/MM/yyyy HH:mm:ss form in the invariant
                        // culture, or ParseExact throws FormatException.
                        dateFiles.Add(DateTime.ParseExact(txtReader.ReadLine(),"dd/MM/yyyy HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture));
                    }
                }

                txtReader.Close();
            }

            return dateFiles;
        }


        // Reads the downloaded packets and dates stored for the given download date
        private void readElFilebyDate(legacy_Download_Details legDet)
        {
            // Reads the path stored in filepath, which callers set to the .ei file; if it is
            // missing, both lists stay empty.
            bool foundFirstDate = false;

            if (File.Exists(legDet.filepath))
            {
                using (StreamReader txtReader = new StreamReader(legDet.filepath))
                {
                    string tagcheck = "";
                    // Loop to find initial download date
                    tagcheck = txtReader.ReadLine();
                    // The first line is discarded unread; the loop then exits on a line that parses,
                    // with the current culture or as dd/MM/yyyy HH:mm:ss, to a time equal to
                    // Initial_Download_Date, or at end of file.
                    while (!foundFirstDate && tagcheck != null)
                    {
                        tagcheck = txtReader.ReadLine();            // Keep reading lines until the tag <InitialDownloadDate> has been found.
                        if (DateTime.TryParse(tagcheck, out DateTime tempDate))
                        {
                            if (tempDate.Equals(legDet.Initial_Download_Date))
                                foundFirstDate = true;                 // exit loop when opening tag of <InitialDownloadDate> is found
                        }
                        if (DateTime.TryParseExact(tagcheck, "dd/MM/yyyy HH:mm:ss", CultureInfo.InvariantCulture, DateTimeStyles.None, out tempDate) && tempDate.Equals(legDet.Initial_Download_Date))
                            foundFirstDate = true;
                    }
                    // Loop to find the the start of multiple devices
                    foundFirstDate = false;
                    // Sections must follow in this order: the date, <DownloadedPacket>,
                    // </DownloadedPacket>, <DownloadedDates>, </DownloadedDates>; reaching end of file
                    // first, or a date that was not found, throws NullReferenceException.
                    while (!foundFirstDate)
                    {
                        tagcheck = txtReader.ReadLine();            // Keep reading lines until the tag <InitialDownloadDate> has been found.

                        if (tagcheck.Contains("<DownloadedPacket>"))
                            foundFirstDate = true;                 // exit loop when <Device> has been found.
                    }
                    // Loop to find a multiple device
                    foundFirstDate = false;
                    while (!foundFirstDate)
                    {
                        tagcheck = txtReader.ReadLine();            // Keep reading lines until the tag </Device> has been found.

                        // Each packet line loses its last two characters; a line shorter than two
                        // characters throws ArgumentOutOfRangeException.
                        if (tagcheck.Contains("</DownloadedPacket>"))
                            foundFirstDate = true;                 // exit loop when <Device> has been found.
                        else
                        {
                            // get rid of space and new line
                            tagcheck = tagcheck.Remove(tagcheck.Length - 2);

                            // Add new device to list
                            legDet.Downloaded_Packet.Add(tagcheck);
                        }
                    }
                    // Loop to find the the start of the device dates
                    foundFirstDate = false;
                    while (!foundFirstDate)
                    {
                        tagcheck = txtReader.ReadLine();            // Keep reading lines until the tag <InitialDownloadDate> has been found.

                        if (tagcheck.Contains("<DownloadedDates>"))
                            foundFirstDate = true;                 // exit loop when <Device> has been found.
                    }
                    // Loop to find all device dates
                    foundFirstDate = false;
                    while (!foundFirstDate)
                    {
                        tagcheck = txtReader.ReadLine();            // Keep reading lines until the tag </Device> has been found.

                        // Dates are kept as raw strings and parsed later, one per packet in the same
                        // order.
                        if (tagcheck.Contains("</DownloadedDates>"))
                            foundFirstDate = true;                 // exit loop when <Device> has been found.
                        else
                        {
                            // Add new device to list
                            legDet.Downloaded_Dates.Add(tagcheck);
                        }
                    }
                    txtReader.Close();
                }
            }
        }
        /// <summary>
        /// Values must stay equal to positions in LegacyTypes, since both are indexed by the same
        /// Device_Type_Index.
        /// </summary>
        private enum LegacyTypesEnum : int
        { 
            Default = 0 ,
            Ionisation = 1,
            Optical = 2,
            HeatAlarm = 3,
            CarbonMonoxideAlarm = 4,
            MultiSensorAlarm = 5,
            ManualCallPoint = 6,
            AuxiliaryDevice = 7,
            AlarmController = 8,
            AlarmforHardofHearing = 9,
        }
        private string[] LegacyTypes = {"Default", "Smoke Alarm - Ionisation", "Smoke Alarm - Optical", "Heat Alarm", "Carbon Monoxide Alarm", "MultiSensor Alarm", "Manual Call Point", "Auxiliary Device", "Alarm Controller", "Alarm for Hard of Hearing"};

        /// <summary>
        /// Holds one date's packets and date strings; the two lists are parallel, index for index.
        /// </summary>
        public class legacy_Download_Details
        {
            public DateTime Initial_Download_Date;
            public bool Is_Smart_Device = false;
            public List<string> Downloaded_Packet = new List<string>();
            public List<string> Downloaded_Dates = new List<string>();
            public string filepath = "";
        }
    }
}
