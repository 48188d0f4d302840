/*
 * Lets the user set the type, location and custom name of the last unit in the shared device list.
 * The constructor fills the type drop-down from that unit's RETURN_LIST and the location drop-down
 * from Device_Names_Localised, and preselects the unit's stored indexes. Next writes the chosen
 * indexes and their display strings back through setNameTypeForGateway, sets the sensor name, and
 * closes.
 */
using DeviceClass;
using System;
using System.Windows.Forms;

namespace RFTool
{
    /// <summary>
    /// Sets the type, location and custom name of the unit that Download has just added, the last
    /// entry of System_Parameters.My_Devices.
    /// </summary>
    public partial class setDeviceParameters : Form
    {
        private RFTool_System_Parameters System_Parameters = new RFTool_System_Parameters();
        private Device device;

        public setDeviceParameters(RFTool_System_Parameters syspar)
        {
            InitializeComponent();
            this.typeLabel.Text = Resources.Strings.setdeviceparameters_type_text;
            this.locationLabel.Text = Resources.Strings.setdeviceparameters_location_text;
            this.customNameLabel.Text = Resources.Strings.setdeviceparameters_customname_text;
            this.nextButton.Text = Resources.Strings.setdeviceparameters_next_text;

            System_Parameters = syspar;
            // Reads the last entry, so My_Devices must hold at least one unit when this form is
            // built.
            device = System_Parameters.My_Devices[System_Parameters.My_Devices.Count - 1];

            // The unit's current values are selected when the form opens.
            typeList.Items.AddRange(device.RETURN_LIST);
            locationList.Items.AddRange(Device.Device_Names_Localised);
            // A stored index past the end falls back to 0; type index 9 with four entries selects
            // the first.
            typeList.SelectedIndex = device.My_Device.Device_Type_Index < typeList.Items.Count ? device.My_Device.Device_Type_Index : 0;
            locationList.SelectedIndex = device.My_Device.Device_Location_Index < locationList.Items.Count ? device.My_Device.Device_Location_Index : 0;
            customNameText.Text = device.My_Device.Has_Custom_Name ? device.My_Device.Custom_Name : "";
        }

        private void nextButton_Click(object sender, EventArgs e)
        {
            int typeIndex = typeList.SelectedIndex;
            int locationIndex = locationList.SelectedIndex;

            // An empty text box passes false for the custom-name flag. Both indexes look up the
            // same lists that filled the drop-downs, so each string matches its selection.
            device.setNameTypeForGateway(customNameText.Text != "", customNameText.Text, typeIndex, locationIndex,
                                         Device.Device_Names_Localised[locationIndex], device.RETURN_LIST[typeIndex]);
            // RETURN_LIST_SENSOR_NAMES is indexed with the type index, so it must line up entry
            // for entry with RETURN_LIST.
            device.My_Device.Sensor_Name = device.RETURN_LIST_SENSOR_NAMES[typeIndex];
            Close();
        }
    }
}
