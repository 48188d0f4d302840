/*
 * Shows a maximised event-log window for one device from System_Parameters.My_Devices and lets the
 * user step through the list with the << and >> buttons. The constructor builds the designer
 * layout and calls PopulateEvents for System_Parameters.index. Each button handler moves that
 * index by one, disposes the event tiles and calls PopulateEvents again. PopulateEvents fills the
 * left diagnostic column with read-only text boxes for whichever readings the device reports, and
 * writes the header and description labels. It then adds one tile per event-log entry to the flow
 * panel, each built by FormatEventText.
 */
using RFTool.Resources;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DeviceClass;


namespace RFTool
{
    public class Event : Form
    {
        /// <summary>
        /// Placeholder instance that the constructor replaces with the caller's parameters; the
        /// device list and current index used by PopulateEvents and both button handlers come from
        /// this object.
        /// </summary>
        RFTool_System_Parameters System_Parameters = new RFTool_System_Parameters();

        // sets up the new event form. Also initializes events (first control populated)
        public Event(RFTool_System_Parameters syspar)
        {
            // Must run first: it creates diagnosticPanel, eventFlowPanel and the labels that
            // PopulateEvents fills.
            InitializeComponent();
            // Replaces the designer title "Event Log" with the localised form label.
            this.Text = RFTool.Resources.Strings.event_form_label;
            System_Parameters = syspar;
            PopulateEvents(System_Parameters.index);
        }

        // the main event initializer call for the form
        private void PopulateEvents(int index)
        {
            while (diagnosticPanel.Controls.Count > 0) diagnosticPanel.Controls[0].Dispose();
            // The loop above empties only the diagnostic column; disposing a control removes it
            // from its parent, so index 0 is the next one each pass. The event tiles in
            // eventFlowPanel are cleared by the button handlers before they call this method. The
            // index parameter and System_Parameters.index are both read below; every caller passes
            // System_Parameters.index, so both name the same device.
            if (System_Parameters.My_Devices[System_Parameters.index].My_Device.Is_Smart_Device)
            {
                // Each reading gets its own read-only text box, and the one-column panel stacks
                // them in the order they are added: install date, battery, dust, CO, monitoring,
                // temperature.
                TextBox txtview = new TextBox();
                txtview.ReadOnly = false;
                txtview.Multiline = true;
                txtview.Font = new System.Drawing.Font("Segoe UI", 12F);
                txtview.TextAlign = HorizontalAlignment.Center;
                txtview.BackColor = Color.White;
                txtview.ForeColor = Color.Black;
                txtview.Dock = DockStyle.Fill;
                txtview.ReadOnly = true;
                txtview.Text = RFTool.Resources.Strings.event_installdate_text + "\r\n" + System_Parameters.My_Devices[System_Parameters.index].My_Device.Install_Date;
                diagnosticPanel.Controls.Add(txtview);
            }
            if (System_Parameters.My_Devices[System_Parameters.index].My_Device.Has_Battery_Level)
            {
                TextBox txtview = new TextBox();
                txtview.ReadOnly = false;
                txtview.Multiline = true;
                txtview.Font = new System.Drawing.Font("Segoe UI", 12F);
                txtview.TextAlign = HorizontalAlignment.Center;
                txtview.BackColor = Color.White;
                txtview.ForeColor = Color.Black;
                txtview.Dock = DockStyle.Fill;
                txtview.ReadOnly = true;
                // ToString uses the current culture, so the decimal separator in the voltage
                // follows the user's locale before the V suffix is added.
                txtview.Text = RFTool.Resources.Strings.event_batterylevel_text + "\r\n" + System_Parameters.My_Devices[System_Parameters.index].My_Device.Battery_Voltage.ToString() + "V";
                diagnosticPanel.Controls.Add(txtview);
            }
            if (System_Parameters.My_Devices[System_Parameters.index].My_Device.Has_Dust_Level)
            {
                TextBox txtview = new TextBox();
                txtview.ReadOnly = false;
                txtview.Multiline = true;
                txtview.Font = new System.Drawing.Font("Segoe UI", 12F);
                txtview.TextAlign = HorizontalAlignment.Center;
                txtview.BackColor = Color.White;
                txtview.ForeColor = Color.Black;
                txtview.Dock = DockStyle.Fill;
                txtview.ReadOnly = true;
                string rfv = System_Parameters.My_Devices[System_Parameters.index].My_Device.RF_Version;
                // Devices whose RF_Version is F2 or FD supply a ready-made dust string; the null
                // check sends other devices, including those with no version, down the threshold
                // path below.
                if (rfv != null && (rfv.Equals("F2") || rfv.Equals("FD")))
                {
                    txtview.Text = RFTool.Resources.Strings.event_dustlevel_text + "\r\n" + System_Parameters.My_Devices[System_Parameters.index].My_Device.Dust_Level_String;
                }
                else
                {
                    // Thresholds are tested from critical downward with strict greater-than, so a
                    // level equal to a threshold falls into the band below it; with, say, MED 10,
                    // HIGH 20 and CRIT 30, a level of 20 shows medium and 21 shows high.
                    if (System_Parameters.My_Devices[System_Parameters.index].My_Device.Dust_Level > System_Parameters.My_Devices[System_Parameters.index].CRIT_DUST_LEVEL_THRESHOLD)
                    {
                        txtview.Text = RFTool.Resources.Strings.event_dustlevel_text + "\r\n" + RFTool.Resources.Strings.all_critical;
                    }
                    else if (System_Parameters.My_Devices[System_Parameters.index].My_Device.Dust_Level > System_Parameters.My_Devices[System_Parameters.index].HIGH_DUST_LEVEL_THRESHOLD)
                    {
                        txtview.Text = RFTool.Resources.Strings.event_dustlevel_text + "\r\n" + RFTool.Resources.Strings.all_high;
                    }
                    else if (System_Parameters.My_Devices[System_Parameters.index].My_Device.Dust_Level > System_Parameters.My_Devices[System_Parameters.index].MED_DUST_LEVEL_THRESHOLD)
                    {
                        txtview.Text = Resources.Strings.event_dustlevel_text + "\r\n" + RFTool.Resources.Strings.all_medium;
                    }
                    else
                    {
                        txtview.Text = RFTool.Resources.Strings.event_dustlevel_text + "\r\n" + RFTool.Resources.Strings.all_low;
                    }
                }
                diagnosticPanel.Controls.Add(txtview);
            }
            if (System_Parameters.My_Devices[System_Parameters.index].My_Device.Has_CO_Level)
            {
                TextBox txtview = new TextBox();
                txtview.ReadOnly = false;
                txtview.Multiline = true;
                txtview.Font = new System.Drawing.Font("Segoe UI", 12F);
                txtview.TextAlign = HorizontalAlignment.Center;
                txtview.BackColor = Color.White;
                txtview.ForeColor = Color.Black;
                txtview.Dock = DockStyle.Fill;
                txtview.ReadOnly = true;
                txtview.Text = RFTool.Resources.Strings.event_peakco_text + "\r\n" + System_Parameters.My_Devices[System_Parameters.index].My_Device.CO_Level_String;
                diagnosticPanel.Controls.Add(txtview);
            }

            if (System_Parameters.My_Devices[System_Parameters.index].My_Device.Monitoring_Enabled)
            {
                TextBox txtview = new TextBox();
                txtview.ReadOnly = false;
                txtview.Multiline = true;
                txtview.Font = new System.Drawing.Font("Segoe UI", 12F);
                txtview.TextAlign = HorizontalAlignment.Center;
                txtview.BackColor = Color.White;
                txtview.ForeColor = Color.Black;
                txtview.Dock = DockStyle.Fill;
                txtview.ReadOnly = true;
                // Monitoring has no value to show, only the fixed label.
                txtview.Text = RFTool.Resources.Strings.event_monitoring_text;
                diagnosticPanel.Controls.Add(txtview);
            }
            if (System_Parameters.My_Devices[System_Parameters.index].My_Device.Has_Temperature_Level)
            {
                TextBox txtview = new TextBox();
                txtview.ReadOnly = false;
                txtview.Multiline = true;
                txtview.Font = new System.Drawing.Font("Segoe UI", 12F);
                txtview.TextAlign = HorizontalAlignment.Center;
                txtview.BackColor = Color.White;
                txtview.ForeColor = Color.Black;
                txtview.Dock = DockStyle.Fill;
                txtview.ReadOnly = true;
                txtview.Text = RFTool.Resources.Strings.event_temperature_text + "\r\n";
                txtview.Text += System_Parameters.My_Devices[System_Parameters.index].My_Device.Temperature_Level_String;
                diagnosticPanel.Controls.Add(txtview);
            }
            // Clear the labels and switch them from the designer's Arial Narrow 12 to Segoe UI 16
            // before either branch writes them, so the designer's sample text never shows.
            headerLabel.Text = "";
            descriptionLabel.Text = "";
            headerLabel.Font = new System.Drawing.Font("Segoe UI", 16F);
            descriptionLabel.Font = new System.Drawing.Font("Segoe UI", 16F);

            // Only populated devices get event tiles; otherwise the description says the device is
            // not supported and only the serial and the name lines appear.
            if (System_Parameters.My_Devices[System_Parameters.index].My_Device.Is_Populated)
            {
                // Without a custom name the header is type, location and Custom_Name on three
                // lines; a Device_Location_Index at or past the end of Device_Names_Localised
                // shows "Unknown" instead of throwing.
                if (!System_Parameters.My_Devices[index].My_Device.Has_Custom_Name)
                {
                    string location = "Unknown";
                    if (System_Parameters.My_Devices[System_Parameters.index].My_Device.Device_Location_Index < Device.Device_Names_Localised.Length)
                    {
                        location = Device.Device_Names_Localised[System_Parameters.My_Devices[System_Parameters.index].My_Device.Device_Location_Index];
                    }
                    headerLabel.Text = Device.Device_Types_Localised[System_Parameters.My_Devices[System_Parameters.index].My_Device.Sensor_Name] + "\r\n" + location + "\r\n" + System_Parameters.My_Devices[System_Parameters.index].My_Device.Custom_Name;
                }
                else
                {
                    headerLabel.Text = Device.Device_Types_Localised[System_Parameters.My_Devices[System_Parameters.index].My_Device.Sensor_Name] + "\r\n" + System_Parameters.My_Devices[System_Parameters.index].My_Device.Custom_Name;
                }
                descriptionLabel.Text = System_Parameters.My_Devices[System_Parameters.index].My_Device.Device_Type + "\r\n" + System_Parameters.My_Devices[System_Parameters.index].My_Device.Module_Description + "\r\n" + System_Parameters.My_Devices[System_Parameters.index].My_Device.Space_Seperated_Serial;
                // Must run before the tiles are built, since FormatEventText prints each entry's
                // eventName.
                System_Parameters.My_Devices[index].My_Device.Event_Log.populate_Event_Names();

                // A missing RF_Version counts as the generic set; only F2 and FD devices get the
                // EI3000MRF entries, with the heat, CO and smoke tiles added only when the device
                // reports that reading. Tiles appear in the flow panel in the order they are added
                // here.
                if (System_Parameters.My_Devices[index].My_Device.RF_Version == null || (System_Parameters.My_Devices[index].My_Device.RF_Version != "FD" && System_Parameters.My_Devices[index].My_Device.RF_Version != "F2"))
                {
                    eventFlowPanel.Controls.Add(FormatEventText(System_Parameters.My_Devices[index].My_Device.Event_Log.Local_Alarm));
                    eventFlowPanel.Controls.Add(FormatEventText(System_Parameters.My_Devices[index].My_Device.Event_Log.Local_Button_Test));
                    eventFlowPanel.Controls.Add(FormatEventText(System_Parameters.My_Devices[index].My_Device.Event_Log.Last_Hardwired_Interconnect_Alarm));
                    eventFlowPanel.Controls.Add(FormatEventText(System_Parameters.My_Devices[index].My_Device.Event_Log.Alarm_Faults));
                    eventFlowPanel.Controls.Add(FormatEventText(System_Parameters.My_Devices[index].My_Device.Event_Log.Alarm_Low_Battery_Fault));
                    eventFlowPanel.Controls.Add(FormatEventText(System_Parameters.My_Devices[index].My_Device.Event_Log.Module_Low_Battery_Fault));
                    eventFlowPanel.Controls.Add(FormatEventText(System_Parameters.My_Devices[index].My_Device.Event_Log.Alarm_EOL_Fault));
                    eventFlowPanel.Controls.Add(FormatEventText(System_Parameters.My_Devices[index].My_Device.Event_Log.Head_Removed_Fault));
                    eventFlowPanel.Controls.Add(FormatEventText(System_Parameters.My_Devices[index].My_Device.Event_Log.Mains_Absent_Fault));
                }
                else
                {
                    eventFlowPanel.Controls.Add(FormatEventText(System_Parameters.My_Devices[index].My_Device.Event_Log.EI3000MRF_Button_Test));
                    eventFlowPanel.Controls.Add(FormatEventText(System_Parameters.My_Devices[index].My_Device.Event_Log.EI3000MRF_Head_Fault));
                    eventFlowPanel.Controls.Add(FormatEventText(System_Parameters.My_Devices[index].My_Device.Event_Log.EI3000MRF_Head_Low_Battery));
                    eventFlowPanel.Controls.Add(FormatEventText(System_Parameters.My_Devices[index].My_Device.Event_Log.EI3000MRF_Module_Low_Battery));
                    eventFlowPanel.Controls.Add(FormatEventText(System_Parameters.My_Devices[index].My_Device.Event_Log.EI3000MRF_Mains_Absent));
                    eventFlowPanel.Controls.Add(FormatEventText(System_Parameters.My_Devices[index].My_Device.Event_Log.EI3000MRF_Miswire));
                    eventFlowPanel.Controls.Add(FormatEventText(System_Parameters.My_Devices[index].My_Device.Event_Log.EI3000MRF_Power_Up));
                    if (System_Parameters.My_Devices[index].My_Device.Has_Temperature_Level)
                    {
                        eventFlowPanel.Controls.Add(FormatEventText(System_Parameters.My_Devices[index].My_Device.Event_Log.EI3000MRF_Heat));
                    }
                    if (System_Parameters.My_Devices[index].My_Device.Has_CO_Level)
                    {
                        eventFlowPanel.Controls.Add(FormatEventText(System_Parameters.My_Devices[index].My_Device.Event_Log.EI3000MRF_Low_CO_Alarm));
                        eventFlowPanel.Controls.Add(FormatEventText(System_Parameters.My_Devices[index].My_Device.Event_Log.EI3000MRF_Med_CO_Alarm));
                        eventFlowPanel.Controls.Add(FormatEventText(System_Parameters.My_Devices[index].My_Device.Event_Log.EI3000MRF_High_CO_Alarm));
                        eventFlowPanel.Controls.Add(FormatEventText(System_Parameters.My_Devices[index].My_Device.Event_Log.EI3000MRF_CO_Above_30_ppm_30_Mins));
                        eventFlowPanel.Controls.Add(FormatEventText(System_Parameters.My_Devices[index].My_Device.Event_Log.EI3000MRF_CO_Above_30_ppm_2_Hours));
                    }
                    if (System_Parameters.My_Devices[index].My_Device.Has_Dust_Level)
                    {
                        eventFlowPanel.Controls.Add(FormatEventText(System_Parameters.My_Devices[index].My_Device.Event_Log.EI3000MRF_Smoke));
                    }
                }
                // This check and the next sit outside the RF_Version branch, so the buddy-missing
                // tile and the five CO level tiles are added for either log set.
                if (System_Parameters.My_Devices[index].My_Device.Monitoring_Enabled)
                {
                    eventFlowPanel.Controls.Add(FormatEventText(System_Parameters.My_Devices[index].My_Device.Event_Log.Buddy_Missing_Fault));
                }
                // Exact, case-sensitive match on Device_Type; an Ei208 on an F2 or FD radio that
                // also has a CO level shows both groups of CO tiles.
                if (System_Parameters.My_Devices[index].My_Device.Device_Type == "Ei208")
                {
                    eventFlowPanel.Controls.Add(FormatEventText(System_Parameters.My_Devices[index].My_Device.Event_Log.CO_High_Level_Fault));
                    eventFlowPanel.Controls.Add(FormatEventText(System_Parameters.My_Devices[index].My_Device.Event_Log.CO_Medium_Level_Fault));
                    eventFlowPanel.Controls.Add(FormatEventText(System_Parameters.My_Devices[index].My_Device.Event_Log.CO_Low_Level_Fault));
                    eventFlowPanel.Controls.Add(FormatEventText(System_Parameters.My_Devices[index].My_Device.Event_Log.CO_Over_30ppm_for_30_Minutes_Fault));
                    eventFlowPanel.Controls.Add(FormatEventText(System_Parameters.My_Devices[index].My_Device.Event_Log.CO_Over_30ppm_for_2_Hours_Fault));
                }
            }
            else
            {
                // No tiles are added for an unpopulated device, so the flow panel stays empty
                // after the handler has cleared it.
                descriptionLabel.Text = RFTool.Resources.Strings.event_description_notsupported_text + "\r\n" + System_Parameters.My_Devices[System_Parameters.index].My_Device.Space_Seperated_Serial;
                if (!System_Parameters.My_Devices[index].My_Device.Has_Custom_Name)
                {
                    // "Unknown" past the end of the localised name table, as for a populated device.
                    headerLabel.Text = Device.Device_Types_Localised[System_Parameters.My_Devices[System_Parameters.index].My_Device.Sensor_Name] + "\r\n" + (System_Parameters.My_Devices[System_Parameters.index].My_Device.Device_Location_Index < Device.Device_Names_Localised.Length ? Device.Device_Names_Localised[System_Parameters.My_Devices[System_Parameters.index].My_Device.Device_Location_Index] : "Unknown") + "\r\n" + System_Parameters.My_Devices[System_Parameters.index].My_Device.Custom_Name;
                }
                else
                {
                    headerLabel.Text = Device.Device_Types_Localised[System_Parameters.My_Devices[System_Parameters.index].My_Device.Sensor_Name] + "\r\n" + System_Parameters.My_Devices[System_Parameters.index].My_Device.Custom_Name;
                }
            }
        }

        // generates the individual event_occurance formatted textboxes
        private TextBox FormatEventText(cLog_Event log)
        {
            TextBox thisText = new TextBox();
            thisText.Multiline = true;
            thisText.TextAlign = HorizontalAlignment.Center;
            thisText.BackColor = Color.Green;
            thisText.ForeColor = Color.White;
            thisText.Font = new Font("Segoe UI", 12);
            thisText.AutoSize = false;                      // this lets us set the size of the control..
            thisText.Size = new Size(200, 120);           // ..and this does it, only works with multiline set to true
            // Zero occurrences give a green tile with only the name. Otherwise the tile takes the
            // entry's errorColor when there are occurrences since the last read, or orange when
            // all have been read, and lists the date and count.
            if (log.Occurrences == 0)
            {
                thisText.Text = log.eventName;
            }
            else
            {
                if (log.Occurrences_Since_Last_Read > 0)
                    thisText.BackColor = log.errorColor;
                else
                    thisText.BackColor = Color.Orange;
                thisText.Text = log.eventName + "\r\n";
                // DateTime.MinValue marks an entry with no stored date, so the date line is left
                // out; other dates print as day/month/year.
                if (log.Event_Date != DateTime.MinValue)
                {
                    thisText.Text = thisText.Text + string.Format(Resources.Strings.event_eventstring_date, log.Event_Date.ToString("dd/MM/yyyy")) + "\r\n";
                }
                // Total and unread counts are joined before formatting: 5 occurrences with 2 since
                // the last read give "5(+2)", which is placed into the localised count string.
                thisText.Text = thisText.Text + string.Format(Resources.Strings.event_eventstring_count, log.Occurrences.ToString() + "(+" + log.Occurrences_Since_Last_Read.ToString() + ")") + "\r\n";
            }
            thisText.ReadOnly = true;
            return thisText;
        }

        private void previousButton_Click(object sender, EventArgs e)
        {
            // Stops at the first device. The tiles are disposed here because PopulateEvents clears
            // only the diagnostic column; without this the new device's tiles would be appended
            // after the old ones.
            if (System_Parameters.index != 0)
            {
                while (eventFlowPanel.Controls.Count > 0) eventFlowPanel.Controls[0].Dispose();
                System_Parameters.index--;
                PopulateEvents(System_Parameters.index);
            }
        }

        private void nextButton_Click(object sender, EventArgs e)
        {
            // Stops at the last device, so with 4 devices the index goes no higher than 3; the
            // tiles are cleared for the same reason as in previousButton_Click.
            if (System_Parameters.index < System_Parameters.My_Devices.Count - 1)
            {
                while (eventFlowPanel.Controls.Count > 0) eventFlowPanel.Controls[0].Dispose();
                System_Parameters.index++;
                PopulateEvents(System_Parameters.index);
            }
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Releases the designer's component container on explicit disposal, then lets the base
        /// form dispose its controls, which include the text boxes and tiles added at run time
        /// because they sit in the form's panels.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private IContainer components;
        /// <summary>
        /// Outer grid: a 167-pixel left column holds the picture above the diagnostic panel, and a
        /// filling right column holds the labels, event tiles and navigation buttons in rows of 119
        /// pixels, the remaining height and 85 pixels.
        /// </summary>
        private TableLayoutPanel tableLayoutPanel1;
        private FlowLayoutPanel eventFlowPanel;
        private Label headerLabel;
        private TableLayoutPanel tableLayoutPanel2;
        private TableLayoutPanel tableLayoutPanel3;
        private Button previousButton;
        private Button nextButton;
        private Label descriptionLabel;
        /// <summary>
        /// One column of five 20% rows; PopulateEvents can add up to six text boxes, and a sixth
        /// goes into a row the panel adds itself under its default growth style.
        /// </summary>
        private TableLayoutPanel diagnosticPanel;
        private PictureBox pictureBox1;
        /// <summary>
        /// Builds the layout described by the fields above; the label text set here is sample
        /// content that PopulateEvents overwrites, and the form opens maximised and centred.
        /// </summary>
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Event));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.eventFlowPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.descriptionLabel = new System.Windows.Forms.Label();
            this.headerLabel = new System.Windows.Forms.Label();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.previousButton = new System.Windows.Forms.Button();
            this.nextButton = new System.Windows.Forms.Button();
            this.diagnosticPanel = new System.Windows.Forms.TableLayoutPanel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.BackColor = System.Drawing.Color.White;
            this.tableLayoutPanel1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.tableLayoutPanel1.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 167F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.eventFlowPanel, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel3, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.diagnosticPanel, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.pictureBox1, 0, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 119F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 85F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(1264, 761);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // eventFlowPanel
            // 
            this.eventFlowPanel.BackColor = System.Drawing.Color.Transparent;
            this.eventFlowPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.eventFlowPanel.Location = new System.Drawing.Point(172, 124);
            this.eventFlowPanel.Name = "eventFlowPanel";
            this.eventFlowPanel.Size = new System.Drawing.Size(1088, 547);
            this.eventFlowPanel.TabIndex = 1;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 2;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.Controls.Add(this.descriptionLabel, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.headerLabel, 0, 0);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(172, 4);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.Size = new System.Drawing.Size(1088, 113);
            this.tableLayoutPanel2.TabIndex = 2;
            // 
            // descriptionLabel
            // 
            this.descriptionLabel.BackColor = System.Drawing.Color.Transparent;
            this.descriptionLabel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.descriptionLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.descriptionLabel.Font = new System.Drawing.Font("Arial Narrow", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.descriptionLabel.Location = new System.Drawing.Point(547, 0);
            this.descriptionLabel.Name = "descriptionLabel";
            this.descriptionLabel.Size = new System.Drawing.Size(538, 113);
            this.descriptionLabel.TabIndex = 3;
            this.descriptionLabel.Text = "Carbon Monoxide Alarm\r\nBedroom 1";
            // 
            // headerLabel
            // 
            this.headerLabel.BackColor = System.Drawing.Color.Transparent;
            this.headerLabel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.headerLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.headerLabel.Font = new System.Drawing.Font("Arial Narrow", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.headerLabel.Location = new System.Drawing.Point(3, 0);
            this.headerLabel.Name = "headerLabel";
            this.headerLabel.Size = new System.Drawing.Size(538, 113);
            this.headerLabel.TabIndex = 2;
            this.headerLabel.Text = "Carbon Monoxide Alarm\r\nBedroom 1";
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.ColumnCount = 2;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel3.Controls.Add(this.previousButton, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.nextButton, 1, 0);
            this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel3.Location = new System.Drawing.Point(172, 678);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 1;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel3.Size = new System.Drawing.Size(1088, 79);
            this.tableLayoutPanel3.TabIndex = 3;
            // 
            // previousButton
            // 
            this.previousButton.BackColor = System.Drawing.Color.White;
            this.previousButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.previousButton.Font = new System.Drawing.Font("Segoe UI", 8F);
            this.previousButton.Location = new System.Drawing.Point(3, 3);
            this.previousButton.Name = "previousButton";
            this.previousButton.Size = new System.Drawing.Size(538, 73);
            this.previousButton.TabIndex = 0;
            this.previousButton.Text = "<<";
            this.previousButton.UseVisualStyleBackColor = false;
            this.previousButton.Click += new System.EventHandler(this.previousButton_Click);
            // 
            // nextButton
            // 
            this.nextButton.BackColor = System.Drawing.Color.White;
            this.nextButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.nextButton.Font = new System.Drawing.Font("Segoe UI", 8F);
            this.nextButton.Location = new System.Drawing.Point(547, 3);
            this.nextButton.Name = "nextButton";
            this.nextButton.Size = new System.Drawing.Size(538, 73);
            this.nextButton.TabIndex = 1;
            this.nextButton.Text = ">>";
            this.nextButton.UseVisualStyleBackColor = false;
            this.nextButton.Click += new System.EventHandler(this.nextButton_Click);
            // 
            // diagnosticPanel
            // 
            this.diagnosticPanel.BackColor = System.Drawing.Color.Transparent;
            this.diagnosticPanel.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.diagnosticPanel.ColumnCount = 1;
            this.diagnosticPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.diagnosticPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.diagnosticPanel.Location = new System.Drawing.Point(4, 124);
            this.diagnosticPanel.Name = "diagnosticPanel";
            this.diagnosticPanel.RowCount = 5;
            this.diagnosticPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.diagnosticPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.diagnosticPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.diagnosticPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.diagnosticPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.diagnosticPanel.Size = new System.Drawing.Size(161, 547);
            this.diagnosticPanel.TabIndex = 4;
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pictureBox1.BackgroundImage")));
            this.pictureBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBox1.Location = new System.Drawing.Point(4, 4);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(161, 113);
            this.pictureBox1.TabIndex = 5;
            this.pictureBox1.TabStop = false;
            // 
            // Event
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1264, 761);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Event";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Event Log";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
