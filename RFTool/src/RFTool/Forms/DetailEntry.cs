/*
 * Collects an installer's login and installation details, gathers the devices held in the shared
 * system parameters, and uploads them to a web API as one installation record. The form works in
 * three steps. Login fetches a bearer token and the councils assigned to the installer, and a
 * non-empty council list enables the detail and council controls. Upload then logs in again,
 * downloads the events already stored for the UPRN, and builds an InstallationDto that carries
 * only the new event counts. It prunes and checks the radio links before posting the record. Field
 * values are loaded from application settings and saved back to them, with the password encrypted
 * for the current Windows user.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Security.Cryptography;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using RFTool.Classes;
using RFTool.Resources;
using Newtonsoft.Json;
using DeviceClass;
using RenleBex.WebApi.Dtos;
using Newtonsoft.Json.Linq;

namespace RFTool.Forms
{
    public partial class DetailEntry : Form
    {
        /// <summary>
        /// Replaced by the constructor argument, so populateDTO and validateDTO read the caller's
        /// My_Devices list and walk it in the same order.
        /// </summary>
        private RFTool_System_Parameters System_Parameters = new RFTool_System_Parameters();
        #region uploadForm
        /// <summary>
        /// Fills the fields from saved settings and swaps the designer label texts for localised
        /// strings. Both groups start disabled, so details and upload stay locked until a login
        /// returns at least one council.
        /// </summary>
        public DetailEntry(RFTool_System_Parameters syspar)
        {
            InitializeComponent();

            System_Parameters = syspar;

            //This is for auto-populating textboxes
            uprnText.Text = RFTool.Properties.Settings.Default.UPRN;
            emailText.Text = RFTool.Properties.Settings.Default.InstallerUserName;
            // The setting holds a base64, user-protected value; unprotectPassword turns it back
            // into plain text, or returns "" when nothing is stored.
            passwordText.Text = unprotectPassword(RFTool.Properties.Settings.Default.Password);
            postcodeText.Text = RFTool.Properties.Settings.Default.Postcode;
            addressText.Text = RFTool.Properties.Settings.Default.Address;
            cityText.Text = RFTool.Properties.Settings.Default.City;
            countryText.Text = RFTool.Properties.Settings.Default.Country;

            //These lines were in the form textbox pack. I re-defined them here, so that their language could be changed.
            UPRNLabel.Text = Resources.Strings.detailentry_uprn_text;
            emailNameLabel.Text = Resources.Strings.detailentry_installeremail_text;
            passwordLabel.Text = Resources.Strings.detailentry_password_text;
            posctCodeLabel.Text = Resources.Strings.detailentry_postcode_text;
            addressLabel.Text = Resources.Strings.detailentry_address_text;
            cityLabel.Text = Resources.Strings.detailentry_city_text;
            countryLabel.Text = Resources.Strings.detailentry_country_text;
            uploadButton.Text = Resources.Strings.detailentry_uploadbutton_text;
            exitButton.Text = Resources.Strings.detailentry_exitbutton_text;
            this.Text = Resources.Strings.detailentry_form_title;
            this.loginGroup.Text = Strings.detailentry_step1_groupbox_title;
            this.detailGroup.Text = Strings.detailentry_step2_groupbox_title;
            this.uploadGroup.Text = Strings.detailentry_step3_groupbox_title;
            getCouncilButton.Text = Resources.Strings.detailentry_loginbutton_text;

            // Order matters only against InitializeComponent: the controls must exist before they
            // are disabled and greyed.
            this.disableCouncilGroup();
            this.disableDetailGroup();
        }

        #region enableDisable
        /// <summary>
        /// Greys out and locks the five address fields; used at start-up and whenever a login
        /// yields no councils.
        /// </summary>
        private void disableDetailGroup()
        {
            uprnText.Enabled = false;
            uprnText.BackColor = Color.Gray;
            postcodeText.Enabled = false;
            postcodeText.BackColor = Color.Gray;
            addressText.Enabled = false;
            addressText.BackColor = Color.Gray;
            cityText.Enabled = false;
            cityText.BackColor = Color.Gray;
            countryText.Enabled = false;
            countryText.BackColor = Color.Gray;
        }

        /// <summary>
        /// Reverses disableDetailGroup. It is called only from Get_CouncilListAsync after at least
        /// one council has been listed.
        /// </summary>
        private void enableDetailGroup()
        {
            uprnText.Enabled = true;
            uprnText.BackColor = Color.White;
            postcodeText.Enabled = true;
            postcodeText.BackColor = Color.White;
            addressText.Enabled = true;
            addressText.BackColor = Color.White;
            cityText.Enabled = true;
            cityText.BackColor = Color.White;
            countryText.Enabled = true;
            countryText.BackColor = Color.White;
        }

        /// <summary>
        /// Locks the council list and the upload button, so Upload cannot run before a council has
        /// been chosen.
        /// </summary>
        private void disableCouncilGroup()
        {
            councilList.Enabled = false;
            councilList.BackColor = Color.Gray;
            uploadButton.Enabled = false;
            uploadButton.BackColor = Color.Gray;
        }

        /// <summary>
        /// The upload button gets LightGray rather than White so it still reads as a button once
        /// enabled.
        /// </summary>
        private void enableCouncilGroup()
        {
            councilList.Enabled = true;
            councilList.BackColor = Color.White;
            uploadButton.Enabled = true;
            uploadButton.BackColor = Color.LightGray;
        }
        #endregion

        #endregion

        #region dtoStuff
        /// <summary>
        /// Maps one device log entry to the API shape. The local event date is sent in UTC, and no
        /// cancel list is attached.
        /// </summary>
        private EventDto addEventDTO(cLog_Event logEvent, string serial)
        {
            return new EventDto()
            {
                UnitSerial = serial,
                EventType = logEvent.Event_Type_Lookup,
                NumberOfOccurrences = logEvent.Occurrences,
                IsActive = logEvent.Event_Was_Checked,
                EventUtcDate = logEvent.Event_Date.ToUniversalTime(),
                EventCancelList = null
            };
        }

        /// <summary>
        /// Builds one UnitDto per device, with its radio links and its new events, then wraps them
        /// in a history item together with the text box values. Any exception drops to the empty
        /// catch, which returns the dto with InstallationHistoryItem still null;
        /// Create_InstallAsync checks that field to detect the failure.
        /// </summary>
        public InstallationDto populateDTO(List<EventDto> existingEvents)
        {
            InstallationDto dto = new InstallationDto();

            try
            {
                List<UnitDto> units = new List<UnitDto>();

                foreach (Device entry in System_Parameters.My_Devices)
                {
                    List<RSSIDto> rssiEntries = new List<RSSIDto>();
                    // Links come from the duplicate-free list, but the alternate-serial search
                    // below scans the full Known_Devices list.
                    foreach (cKnown_Devices entryKnownDevice in cMy_Device.KnownDeviceListDuplicatesRemoved(entry.My_Device.Known_Devices))
                    {
                        int rssi = entryKnownDevice.RSSI;

                        // For a device that holds dual-serial entries, each link takes the
                        // stronger of its own RSSI and the RSSI of its partner serial. For
                        // example, 40 on the link and 55 on the partner sends 55. A partner at 40
                        // or lower keeps the original 40.
                        if (entry.My_Device.ContainsKnownDualSerialDevices())
                        {
                            string alternativeSerial = cMy_Device.GenerateCOSerial(entryKnownDevice.Serial);
                            foreach (cKnown_Devices entryKnownDevice2 in entry.My_Device.Known_Devices)
                            {
                                if (entryKnownDevice2.Serial.Equals(alternativeSerial))
                                {
                                    if (entryKnownDevice2.RSSI <= entryKnownDevice.RSSI) { break; }
                                    rssi = entryKnownDevice2.RSSI;
                                    break;
                                }
                            }
                        }

                        RSSIDto rssiEntry = new RSSIDto();
                        rssiEntry.Strength = rssi;
                        rssiEntry.UnitSerialFrom = entry.My_Device.Serial;
                        rssiEntry.UnitSerialTo = entryKnownDevice.Serial;
                        rssiEntries.Add(rssiEntry);
                    }

                    List<EventDto> eventEntries = new List<EventDto>();
                    // Event names are filled in before the log entries are cloned and mapped, so
                    // each copy carries its name.
                    entry.My_Device.Event_Log.populate_Event_Names();

                    // Each log category becomes an event only when it occurred at least once;
                    // categories with zero occurrences are not sent.
                    if (entry.My_Device.Event_Log.Local_Alarm.Occurrences > 0)
                    {
                        eventEntries.Add(this.addEventDTO(Utilities.Clone(entry.My_Device.Event_Log.Local_Alarm), entry.My_Device.Serial));
                    }
                    if (entry.My_Device.Event_Log.Local_Button_Test.Occurrences > 0)
                    {
                        eventEntries.Add(this.addEventDTO(Utilities.Clone(entry.My_Device.Event_Log.Local_Button_Test), entry.My_Device.Serial));
                    }
                    if (entry.My_Device.Event_Log.Alarm_Faults.Occurrences > 0)
                    {
                        eventEntries.Add(this.addEventDTO(Utilities.Clone(entry.My_Device.Event_Log.Alarm_Faults), entry.My_Device.Serial));
                    }
                    if (entry.My_Device.Event_Log.Alarm_Low_Battery_Fault.Occurrences > 0)
                    {
                        eventEntries.Add(this.addEventDTO(Utilities.Clone(entry.My_Device.Event_Log.Alarm_Low_Battery_Fault), entry.My_Device.Serial));
                    }
                    if (entry.My_Device.Event_Log.Module_Low_Battery_Fault.Occurrences > 0)
                    {
                        eventEntries.Add(this.addEventDTO(Utilities.Clone(entry.My_Device.Event_Log.Module_Low_Battery_Fault), entry.My_Device.Serial));
                    }
                    if (entry.My_Device.Event_Log.Alarm_EOL_Fault.Occurrences > 0)
                    {
                        eventEntries.Add(this.addEventDTO(Utilities.Clone(entry.My_Device.Event_Log.Alarm_EOL_Fault), entry.My_Device.Serial));
                    }
                    if (entry.My_Device.Event_Log.Head_Removed_Fault.Occurrences > 0)
                    {
                        eventEntries.Add(this.addEventDTO(Utilities.Clone(entry.My_Device.Event_Log.Head_Removed_Fault), entry.My_Device.Serial));
                    }
                    if (entry.My_Device.Event_Log.Mains_Absent_Fault.Occurrences > 0)
                    {
                        eventEntries.Add(this.addEventDTO(Utilities.Clone(entry.My_Device.Event_Log.Mains_Absent_Fault), entry.My_Device.Serial));
                    }
                    if (entry.My_Device.Event_Log.CO_High_Level_Fault.Occurrences > 0)
                    {
                        eventEntries.Add(this.addEventDTO(Utilities.Clone(entry.My_Device.Event_Log.CO_High_Level_Fault), entry.My_Device.Serial));
                    }
                    if (entry.My_Device.Event_Log.CO_Medium_Level_Fault.Occurrences > 0)
                    {
                        eventEntries.Add(this.addEventDTO(Utilities.Clone(entry.My_Device.Event_Log.CO_Medium_Level_Fault), entry.My_Device.Serial));
                    }
                    if (entry.My_Device.Event_Log.CO_Low_Level_Fault.Occurrences > 0)
                    {
                        eventEntries.Add(this.addEventDTO(Utilities.Clone(entry.My_Device.Event_Log.CO_Low_Level_Fault), entry.My_Device.Serial));
                    }
                    if (entry.My_Device.Event_Log.CO_Over_30ppm_for_30_Minutes_Fault.Occurrences > 0)
                    {
                        eventEntries.Add(this.addEventDTO(Utilities.Clone(entry.My_Device.Event_Log.CO_Over_30ppm_for_30_Minutes_Fault), entry.My_Device.Serial));
                    }
                    if (entry.My_Device.Event_Log.CO_Over_30ppm_for_2_Hours_Fault.Occurrences > 0)
                    {
                        eventEntries.Add(this.addEventDTO(Utilities.Clone(entry.My_Device.Event_Log.CO_Over_30ppm_for_2_Hours_Fault), entry.My_Device.Serial));
                    }
                    if (entry.My_Device.Event_Log.Buddy_Missing_Fault.Occurrences > 0)
                    {
                        eventEntries.Add(this.addEventDTO(Utilities.Clone(entry.My_Device.Event_Log.Buddy_Missing_Fault), entry.My_Device.Serial));
                    }

                    // existingEvents is null when the server lookup failed; in that case every
                    // local count is sent unchanged.
                    if (existingEvents != null)
                    {
                        List<EventDto> eventsToRemove = new List<EventDto>();
                        foreach (EventDto evt in eventEntries)
                        {
                            string serial = evt.UnitSerial;
                            int eventType = evt.EventType;

                            // getExistingEvents merges the server list to one entry per serial and
                            // event type. So at most one match subtracts here, and each event is
                            // added to eventsToRemove at most once.
                            foreach (EventDto evtExisting in existingEvents)
                            {
                                if (serial.Equals(evtExisting.UnitSerial)
                                    && eventType == evtExisting.EventType
                                    && evtExisting.NumberOfOccurrences > 0)
                                {
                                    // Only the increase since the last upload is sent. A local
                                    // count of 5 against 3 on the server sends 2; 3 against 3
                                    // gives 0, and the event is dropped.
                                    evt.NumberOfOccurrences -= evtExisting.NumberOfOccurrences;
                                    if (evt.NumberOfOccurrences < 1)
                                    {
                                        eventsToRemove.Add(evt);
                                    }
                                }
                            }
                        }

                        // Removal waits until after the loop, because taking items out of
                        // eventEntries while enumerating it would throw.
                        foreach (EventDto erase in eventsToRemove)
                        {
                            eventEntries.Remove(erase);
                        }
                    }

                    UnitDto newUnit = new UnitDto();
                    newUnit.Serial = entry.My_Device.Serial;
                    newUnit.Description = entry.My_Device.Device_Type;

                    //Checking for Legacy Smart HeadIds that are miscalculated
                    int headId_Int = 0;
                    bool legacySmart = false;
                    if (entry.My_Device.Is_Smart_Device)
                    {
                        // Head_ID is parsed as a decimal integer. A non-numeric id throws here,
                        // which ends the whole build through the catch.
                        headId_Int = Convert.ToInt32(entry.My_Device.Head_ID);

                        // Any id from 1 to 11109999 marks the unit as legacy smart, and its head
                        // id is then withheld below.
                        if ((headId_Int < 11110000) && (headId_Int > 0))
                        {
                            legacySmart = true;
                        }
                    }
                    //Checking if Device Location Index is out of range, (sometimes this can happen)
                    if (entry.My_Device.Device_Location_Index >= Device.Device_Names_Localised.Length)
                    {
                        newUnit.Location = "Unknown";
                    }
                    else
                    {
                        newUnit.Location = Device.Device_Names_Localised[entry.My_Device.Device_Location_Index];
                    }

                    //Due to HeadIds being miscalculated, we can't send legacy smart head ids to the website
                    if (entry.My_Device.Head_ID == "00000000" || entry.My_Device.Head_ID.Contains("43002") || legacySmart)
                    {
                        newUnit.SensorUnitHeadId = null;
                    }
                    else
                    {
                        newUnit.SensorUnitHeadId = entry.My_Device.Head_ID;
                    }

                    // An all-zero user id is sent as a null module id.
                    if (entry.My_Device.User_ID == "00000000")
                    {
                        newUnit.SensorUnitModuleId = null;
                    }
                    else
                    {
                        newUnit.SensorUnitModuleId = entry.My_Device.User_ID;
                    }
                    if (entry.My_Device.Is_Smart_Device)
                    {
                        // Module name is set only for smart devices; other units leave it at its
                        // default.
                        newUnit.SensorUnitModuleName = entry.My_Device.Module_Description;
                    }
                    newUnit.SensorUnitProductName = entry.My_Device.Device_Type;
                    newUnit.IsSmartDevice = entry.My_Device.Is_Smart_Device;
                    newUnit.KnownDevices = rssiEntries;
                    newUnit.EventDto = eventEntries;
                    newUnit.LastDateUpdate = entry.My_Device.Update_Date.ToUniversalTime();
                    units.Add(newUnit);
                }

                InstallationHistoryItemDto installItem = new InstallationHistoryItemDto();
                installItem.Date = DateTime.Now.ToUniversalTime();
                installItem.Description = "InstallationHistoryItemDesc";
                installItem.Devices = units;
                dto.UPRN = uprnText.Text;
                dto.InstallerUsername = emailText.Text;
                dto.Postcode = postcodeText.Text;
                dto.Address = addressText.Text;
                dto.City = cityText.Text;
                // SelectedItem is always set after a successful login, because
                // Get_CouncilListAsync selects index 0. When it is null, this line throws and the
                // dto comes back incomplete.
                dto.CouncilCode = councilList.SelectedItem.ToString();
                dto.Country = countryText.Text;
                // InstallationHistoryItem is assigned last, so a non-null value means every
                // earlier step finished.
                dto.InstallationHistoryItem = installItem;
            }
            catch{}

            return dto;
        }

        /// <summary>
        /// Works in two passes. The first removes placeholder links from the dto in place. The
        /// second requires each smart device to link to every other device, or to none. It returns
        /// false, after showing a message, on the first device that fails.
        /// </summary>
        protected bool validateDTO(InstallationDto dto)
        {
            bool returnStatus = true;

            foreach (UnitDto entry in dto.InstallationHistoryItem.Devices)
            {
                // Index-based loop because entries are removed inside it. The x-- below makes the
                // element that shifts into slot x be checked next.
                for (int x = 0; x < entry.KnownDevices.Count; x++)
                {
                    string uplinkToSerial = entry.KnownDevices[x].UnitSerialTo;
                    int serialFFCount = 0;
                    bool stopSearch = false;

                    // Bytes of 255 are counted until a byte below 192 (0xC0) stops the scan; bytes
                    // from 192 to 254 do neither. A link with two or more 255s, such as "FFFFC1…"
                    // or "C0FFFF…", is an empty slot and is removed if its strength and repeat level
                    // are both 0; "12FFFF…" stops at the first byte and stays.
                    for (int i = 0; i < 4 && !stopSearch; i++)
                    {
                        // Each UnitSerialTo needs at least eight hex digits; a shorter or non-hex
                        // serial throws out of validateDTO.
                        byte serialStrByte = byte.Parse(uplinkToSerial.Substring(i * 2, 2), System.Globalization.NumberStyles.HexNumber);

                        if (serialStrByte == 255)
                        {
                            serialFFCount += 1;
                        }
                        else if (serialStrByte < 192)
                        {
                            stopSearch = true;
                        }
                    }

                    if (serialFFCount >= 2 && entry.KnownDevices[x].Strength == 0 && entry.KnownDevices[x].RepeatLevel == 0)
                    {
                        entry.KnownDevices.RemoveAt(x);
                        x--;
                    }
                }
            }

            //Checking known devices
            int currentDevice = -1;

            // currentDevice pairs each device with the dto unit at the same index, which holds
            // because populateDTO adds exactly one unit per device in list order.
            foreach (Device entry in System_Parameters.My_Devices)
            {
                currentDevice++;

                if (entry.My_Device.Is_Smart_Device)
                {
                    UnitDto rssiResults = dto.InstallationHistoryItem.Devices[currentDevice];

                    // With 4 devices, a smart unit must list either 0 links or 3. A count of 2
                    // fails, and the house-code error is shown.
                    if (rssiResults.KnownDevices.Count != 0 && (rssiResults.KnownDevices.Count + 1) != System_Parameters.My_Devices.Count)
                    {
                        returnStatus = false;
                        MessageBox.Show(Resources.Strings.detailentry_housecode_error, "", MessageBoxButtons.OK);
                        break;
                    }
                }
            }

            return returnStatus;
        }
        #endregion dtoStuff

        #region taskStuff
        /// <summary>
        /// Runs the upload in order: token, stored events for the UPRN, dto build, validation, then
        /// post. The upload button stays disabled during the run and is re-enabled on every return
        /// path.
        /// </summary>
        public async Task Create_InstallAsync()
        {
            this.uploadButton.Enabled = false;

            string authToken = await this.getLoginToken();
            // This call needs both the token and the UPRN text, and populateDTO needs its result
            // so that only new counts are sent.
            List<EventDto> existingEvents = await this.getExistingEvents(authToken);
            InstallationDto installItem = this.populateDTO(existingEvents);
            // populateDTO returns the dto unfilled when a unit cannot be built.
            if (installItem.InstallationHistoryItem == null)
            {
                MessageBox.Show(Resources.Strings.detailentry_uploadfailed_message, Resources.Strings.detailentry_upload_title, MessageBoxButtons.OK);
                this.uploadButton.Enabled = true;
                return;
            }

            Console.WriteLine(JsonConvert.SerializeObject(installItem));

            // validateDTO changes installItem, so the second console dump shows the pruned links
            // that are actually posted.
            bool uploadEligible = this.validateDTO(installItem);

            Console.WriteLine(JsonConvert.SerializeObject(installItem));

            if (!uploadEligible) { this.uploadButton.Enabled = true; return; } // A form submission has the possibility of failing

            bool successUpload = await this.uploadInstallTask(installItem, authToken);

            Console.WriteLine(successUpload);
            if (!successUpload)
            {
                MessageBox.Show(Resources.Strings.detailentry_uploadfailed_message, Resources.Strings.detailentry_upload_title, MessageBoxButtons.OK);
            }
            else
            {
                MessageBox.Show(Resources.Strings.detailentry_uploadsuccessful_message, Resources.Strings.detailentry_upload_title, MessageBoxButtons.OK);
                // The saved UPRN is cleared on success so that the next installation starts blank.
                Properties.Settings.Default.UPRN = "";
                Properties.Settings.Default.Save();
                // The text box is emptied before Close, because the FormClosing handler writes the
                // text box back to settings and would otherwise store the old UPRN again.
                this.uprnText.Text = "";
                this.Close();
            }

            this.uploadButton.Enabled = true;
        }

        /// <summary>
        /// Login step: replaces the list with the council codes returned for the current email and
        /// password. An empty result covers both a failed login and an installer with no council,
        /// and keeps both groups locked.
        /// </summary>
        public async Task Get_CouncilListAsync()
        {
            List<Council> councilList = await this.getCouncilList();

            this.councilList.Items.Clear();
            if (councilList.Count != 0) {
                foreach (Council x in councilList)
                {
                    this.councilList.Items.Add(x.CouncilCode);
                }

                // Preselecting the first council keeps SelectedItem non-null for populateDTO.
                this.councilList.SelectedIndex = 0;

                this.enableCouncilGroup();
                this.enableDetailGroup();
            }
            else
            {
                MessageBox.Show("Login Failed or not Assigned to Council", "Error");
                this.disableCouncilGroup();
                this.disableDetailGroup();
            }

            Console.WriteLine(councilList);
        }

        /// <summary>
        /// Logs in with its own token request, then asks for the assigned councils. Any failure
        /// leaves the empty list, which the caller reports as a failed login.
        /// </summary>
        public async Task<List<Council>> getCouncilList()
        {
            List<Council> cList = new List<Council>();

            string authToken = await getLoginToken();

            try
            {
                // The trailing slash on the base address makes the relative "GetAssignedCouncils"
                // resolve beneath "Installations" rather than replace it.
                using (var client = new HttpClient { BaseAddress = new Uri(API_ENDPOINT + "/Installations/"), DefaultRequestHeaders = { Authorization = new AuthenticationHeaderValue("Bearer", authToken) } })
                {
                    var task = client.GetAsync("GetAssignedCouncils");
                    var response = task.Result;

                    response.EnsureSuccessStatusCode();

                    string responseString = await response.Content.ReadAsStringAsync();
                    cList = JsonConvert.DeserializeObject<List<Council>>(responseString);

                    Console.WriteLine(responseString);
                }
            }
            catch { }

            return cList;
        }

        /// <summary>
        /// Posts a password-grant form body with both values URL-escaped and reads "access_token"
        /// from the JSON reply. A failed request or unparsable reply yields "", and the calls that
        /// use it then fail and are handled by their own catch blocks.
        /// </summary>
        public async Task<string> getLoginToken()
        {
            string token = "";

            try
            { 
                using (var client = new HttpClient { BaseAddress = new Uri(API_ENDPOINT) })
                {
                    var data = new StringContent("grant_type=password&" + @"username=" + Uri.EscapeDataString(emailText.Text) + "&" + @"password=" + Uri.EscapeDataString(passwordText.Text),
                                            Encoding.UTF8, "application/x-www-form-urlencoded");

                    var task = client.PostAsync("Login", data);
                    var response = task.Result;

                    string responseString = await response.Content.ReadAsStringAsync();
                    JObject loginToken = JObject.Parse(responseString);
                    token = (string)loginToken["access_token"];
                }
            }
            catch { }

                return token;
        }

        /// <summary>
        /// Fetches the events the server already holds for the UPRN text. It merges them into one
        /// entry per serial and event type, summing counts and keeping the later date. For example,
        /// two entries for the same serial and type with counts 2 and 4 become one entry with 6.
        /// Any failure returns null.
        /// </summary>
        public async Task<List<EventDto>> getExistingEvents(string token)
        {
            try
            {
                UriBuilder builder = new UriBuilder(API_ENDPOINT + "/Installations/GetEventsForInstallationByUprn");
                builder.Query = "uprn=" + this.uprnText.Text;
   
                using (var client = new HttpClient { DefaultRequestHeaders = { Authorization = new AuthenticationHeaderValue("Bearer", token) } })
                {
                    var task = client.GetAsync(builder.Uri);
                    var response = task.Result;

                    response.EnsureSuccessStatusCode();

                    string responseString = await response.Content.ReadAsStringAsync();

                    var responseData = JsonConvert.DeserializeObject<List<EventDto>>(responseString);
                    List<EventDto> existingEvents = new List<EventDto>();

                    foreach (EventDto evt in responseData)
                    {
                        string serial = evt.UnitSerial;
                        int eventType = evt.EventType;
                        EventDto existFound = null;

                        foreach (EventDto existEvent in existingEvents)
                        {
                            if (serial.Equals(existEvent.UnitSerial)
                                && eventType == existEvent.EventType)
                            {
                                existFound = existEvent;
                                existFound.NumberOfOccurrences += evt.NumberOfOccurrences;
                                existFound.EventUtcDate = existFound.EventUtcDate > evt.EventUtcDate ? existFound.EventUtcDate : evt.EventUtcDate;
                                break;
                            }
                        }

                        if (existFound == null)
                        {
                            // The first entry of each pair is cloned before it is stored, so later
                            // sums change the stored copy.
                            existFound = Utilities.Clone(evt);
                            existingEvents.Add(existFound);
                        }
                    }

                    return existingEvents;
                }
            }
            catch { }

            return null;
        }

        /// <summary>
        /// Posts the dto as JSON to AddInstallation. It returns true only when the reply's
        /// "Success" value reads exactly as "True"; a failed request, a non-success status or an
        /// unparsable reply returns false.
        /// </summary>
        public async Task<bool> uploadInstallTask(InstallationDto installItem, string token)
        {
            string jsonstr = JsonConvert.SerializeObject(installItem);
            string successUpload = "";

            try
            {
                using (var client = new HttpClient { BaseAddress = new Uri(API_ENDPOINT + "/Installations/"), DefaultRequestHeaders = { Authorization = new AuthenticationHeaderValue("Bearer", token) } })
                {
                    var task = client.PostAsync("AddInstallation", new StringContent(jsonstr, Encoding.UTF8, "application/json"));
                    var response = task.Result;

                    response.EnsureSuccessStatusCode();

                    string responseString = await response.Content.ReadAsStringAsync();
                    JObject successMessage = JObject.Parse(responseString);
                    successUpload = (string)successMessage["Success"];
                    Console.WriteLine(successUpload);
                }
            }
            catch 
            {
                return false;
            }

            if (successUpload == "True")
            {
                return true;
            }
            return false;
        }
        #endregion taskStuff

        #region formStuff
        //This function allows us to save the text boxes when exiting the form
        private void DetailEntry_FormClosing(object sender, FormClosingEventArgs e)
        {
            RFTool.Properties.Settings.Default.UPRN = uprnText.Text;
            RFTool.Properties.Settings.Default.InstallerUserName = emailText.Text;
            RFTool.Properties.Settings.Default.Password = protectPassword(passwordText.Text);
            RFTool.Properties.Settings.Default.Postcode = postcodeText.Text;
            RFTool.Properties.Settings.Default.Address = addressText.Text;
            RFTool.Properties.Settings.Default.City = cityText.Text;
            RFTool.Properties.Settings.Default.Country = countryText.Text;

            RFTool.Properties.Settings.Default.Save();
        }

        /// <summary>
        /// Encrypts with Windows data protection under the current user scope, so only the same
        /// user account can decrypt it, and stores the result as base64. An empty password is
        /// stored as "".
        /// </summary>
        private static string protectPassword(string password)
        {
            if (string.IsNullOrEmpty(password)) { return ""; }
            byte[] data = ProtectedData.Protect(Encoding.UTF8.GetBytes(password), null, DataProtectionScope.CurrentUser);
            return Convert.ToBase64String(data);
        }

        /// <summary>
        /// Reverses protectPassword. A stored value that is not base64, or cannot be decrypted for
        /// this user, is returned as is, so plain text kept in settings still loads.
        /// </summary>
        private static string unprotectPassword(string stored)
        {
            if (string.IsNullOrEmpty(stored)) { return ""; }
            try
            {
                byte[] data = ProtectedData.Unprotect(Convert.FromBase64String(stored), null, DataProtectionScope.CurrentUser);
                return Encoding.UTF8.GetString(data);
            }
            catch (FormatException) { return stored; }
            catch (CryptographicException) { return stored; }
        }

        private void uploadButton_Click(object sender, EventArgs e)
        {
            // Only the length is checked: the UPRN must be exactly 12 characters before an upload
            // starts.
            if (uprnText.TextLength != 12)
            {
                MessageBox.Show(Resources.Strings.detailentry_uprn_not_valid, Resources.Strings.detailentry_upload_title, MessageBoxButtons.OK);
                return;
            }

            // The task is not awaited; it continues on the UI thread after each await, so the
            // button state and message boxes are updated from that thread.
            Create_InstallAsync();
        }

        private void exitButton_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void getCouncilButton_Click(object sender, EventArgs e)
        {
            // Runs the login and council fetch without awaiting; the enable or disable of the
            // groups happens when it completes.
            Get_CouncilListAsync();
        }
        #endregion formStuff

        #region classes
        /// <summary>
        /// Base address for the login, council, event and upload requests; each request appends its
        /// own path.
        /// </summary>
        public static string API_ENDPOINT = "https://installer-portal.example/api.portal/api";

        public class CouncilList
        {
            public Council record;
        }

        /// <summary>
        /// Shape of each entry in the GetAssignedCouncils reply; only CouncilCode is shown in the
        /// list and sent as the dto's council code.
        /// </summary>
        public class Council
        {
            public string CouncilCode { get; set; }
            public string CouncilName { get; set; }
        }
        #endregion classes
    }
}
