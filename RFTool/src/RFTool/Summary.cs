/*
 * Main window that shows the units held in the shared RFTool_System_Parameters and opens the
 * dialogs that change them. Each dialog gets the same System_Parameters. When a modal dialog
 * closes, refreshUnitList rebuilds every row from My_Devices. The selected row is kept in
 * System_Parameters.index: list selection writes it, refreshUnitList reselects it, and loading a
 * report resets it to 0. Download and Update open only while the serial port is open.
 */
using DeviceClass;
using System;
using System.Windows.Forms;
using RFTool.Forms;

namespace RFTool
{
    /// <summary>
    /// Main window: lists the units in System_Parameters.My_Devices and opens the other forms.
    /// </summary>
    public partial class Summary : Form
    {
        /// <summary>
        /// The constructor replaces this initial object with its argument before anything reads it.
        /// </summary>
        private RFTool_System_Parameters System_Parameters = new RFTool_System_Parameters();

        public Summary(RFTool_System_Parameters syspar)
        {
            InitializeComponent();
            this.Text = Resources.Strings.summary_form_label;
            this.serialColumn.Text = Resources.Strings.summary_tableserial_label;
            this.alarmTypeColumn.Text = Resources.Strings.summary_tablealarmtype_label;
            this.locationColumn.Text = Resources.Strings.summary_tablelocation_label;
            this.lastDownloadColumn.Text = Resources.Strings.summary_tablelastdownload_label;
            this.loadButton.Text = Resources.Strings.home_loadbutton_text;
            this.addUnitButton.Text = Resources.Strings.summary_addunitbutton_text;
            this.updateButton.Text = Resources.Strings.summary_updatebutton_text;
            this.eventLogButton.Text = Resources.Strings.summary_eventlogbutton_text;
            this.uploadButton.Text = Resources.Strings.summary_uploadtocloud_label;
            this.exitButton.Text = Resources.Strings.summary_exitbutton_text;

            System_Parameters = syspar;
            // Must follow the assignment above, because refreshUnitList reads System_Parameters.
            refreshUnitList();
        }

        private void refreshUnitList()
        {
            // Clearing first stops a rebuild from appending a second copy of every row.
            unitList.Items.Clear();
            foreach (Device dev in System_Parameters.My_Devices)
            {
                // Each row carries four sub-item strings, in the order serial, type, location,
                // update date.
                unitList.Items.Add(new ListViewItem(new string[] { dev.My_Device.Space_Seperated_Serial, dev.My_Device.Device_Type,
                                                                   dev.My_Device.Device_Location, dev.My_Device.Update_Date.ToString() }));
            }
            // Selects only when the stored index is in range, so index 3 with two rows selects
            // nothing.
            if (System_Parameters.index < unitList.Items.Count)
            {
                unitList.Items[System_Parameters.index].Selected = true;
            }
        }

        /// <summary>
        /// Replaces the units with those of a saved .ei report and its .el file.
        /// </summary>
        public void LoadReport(string path)
        {
            // The whole list is replaced, so the index goes back to 0 and cannot point past the
            // new list.
            System_Parameters.My_Devices = new ConvertSaveDTO().ConvertLegacySave(path);
            System_Parameters.index = 0;
            refreshUnitList();
            MessageBox.Show(Resources.Strings.home_legacyconvertsuccess, Resources.Strings.home_legacyconvertsuccesstitle);
        }

        private void unitList_SelectedIndexChanged(object sender, EventArgs e)
        {
            // When the selection is cleared, the count is 0 and the index keeps its last value, so
            // Update still targets that unit.
            if (unitList.SelectedIndices.Count > 0)
            {
                System_Parameters.index = unitList.SelectedIndices[0];
            }
        }

        private void loadButton_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                dialog.Title = Resources.Strings.home_openfiledialog_title;
                dialog.Filter = "(*.ei)|*.ei";
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    LoadReport(dialog.FileName);
                }
            }
        }

        private void addUnitButton_Click(object sender, EventArgs e)
        {
            // Adding and updating a unit both need the serial port open; otherwise the user is
            // asked to connect the dongle.
            if (!System_Parameters.serial_port.IsOpen)
            {
                MessageBox.Show(Resources.Strings.summary_connectdongle_message);
                return;
            }
            // ShowDialog blocks until the dialog closes, so the refresh then shows the unit that
            // Download appended.
            new Download(System_Parameters).ShowDialog();
            refreshUnitList();
        }

        private void updateButton_Click(object sender, EventArgs e)
        {
            if (!System_Parameters.serial_port.IsOpen)
            {
                MessageBox.Show(Resources.Strings.summary_connectdongle_message);
                return;
            }
            // Opens Update only for an index inside the list; an empty list with index 0 does
            // nothing.
            if (System_Parameters.index < System_Parameters.My_Devices.Count)
            {
                new Update(System_Parameters).ShowDialog();
                refreshUnitList();
            }
        }

        private void eventLogButton_Click(object sender, EventArgs e)
        {
            // The event log opens only when at least one unit exists.
            if (System_Parameters.My_Devices.Count > 0)
            {
                new Event(System_Parameters).ShowDialog();
                refreshUnitList();
            }
        }

        private void uploadButton_Click(object sender, EventArgs e)
        {
            // DetailEntry opens with any number of units and without checking the serial port.
            new DetailEntry(System_Parameters).ShowDialog();
            refreshUnitList();
        }

        private void exitButton_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
