/*
 * Exercises the DetailEntry upload form against the web API named by RFTOOL_API_ENDPOINT. It
 * covers login and the council list; building, validating and uploading an installation and
 * reading it back by UPRN; and saving the form's fields on close. Forms are created and driven on
 * the Ui thread. Async steps are started there and waited on from the test thread, so their
 * continuations can run. Entry exposes the protected validateDTO, and timers close the message
 * boxes the form raises so those calls can return.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;
using System.Windows.Forms;
using DeviceClass;
using Newtonsoft.Json;
using RenleBex.WebApi.Dtos;
using RFTool.Forms;
using Xunit;

namespace RFTool.Tests
{
    public class UploadTests
    {
        /// <summary>
        /// A subclass only to reach the protected validateDTO from the tests.
        /// </summary>
        class Entry : DetailEntry
        {
            public Entry(RFTool_System_Parameters p) : base(p) { }
            public bool Validate(InstallationDto dto) { return validateDTO(dto); }
        }

        public UploadTests()
        {
            // xUnit builds a new instance for each test, so the endpoint is set before every one
            // of them.
            DetailEntry.API_ENDPOINT = Environment.GetEnvironmentVariable("RFTOOL_API_ENDPOINT");
        }

        static Entry Open(RFTool_System_Parameters p, string email, string password, string uprn)
        {
            // The form is created, shown and filled on the UI thread, then handed back for later
            // Ui.Run calls.
            return Ui.Run(() =>
            {
                var form = new Entry(p);
                form.Show();
                Find(form, "emailText").Text = email;
                Find(form, "passwordText").Text = password;
                Find(form, "uprnText").Text = uprn;
                return form;
            });
        }

        static Control Find(Form form, string name)
        {
            return form.Controls.Find(name, true)[0];
        }

        // The steps' continuations run on the UI thread, so the test thread waits for them.
        static T Await<T>(Func<Task<T>> step)
        {
            // Ui.Run only starts the step and returns its Task. Result then blocks the test
            // thread, not the UI thread, so the continuations can still run there.
            return Ui.Run(step).Result;
        }

        static string Setting(string name)
        {
            // The settings class is found by name in the program's assembly and read through its
            // static Default instance.
            var type = typeof(DetailEntry).Assembly.GetType("RFTool.Properties.Settings");
            var settings = type.GetProperty("Default").GetValue(null);
            return (string)type.GetProperty(name).GetValue(settings);
        }

        [Fact]
        public void LoginListsCouncilsAndUnlocksUpload()
        {
            var form = Open(new RFTool_System_Parameters(), "installer@example.com", "secret1", "");
            // Upload stays disabled until a login has succeeded.
            Assert.False(Ui.Run(() => Find(form, "uploadButton").Enabled));

            // Wait runs on the test thread, so the async login can finish on the UI thread.
            Ui.Run(() => form.Get_CouncilListAsync()).Wait();

            Ui.Run(() =>
            {
                var list = (ListBox)Find(form, "councilList");
                Assert.Equal(new[] { "C001", "C002" }, list.Items.Cast<string>());
                // The first council is selected, and the list, the Upload button and the UPRN
                // field are enabled.
                Assert.Equal("C001", list.SelectedItem);
                Assert.True(list.Enabled);
                Assert.True(Find(form, "uploadButton").Enabled);
                Assert.True(Find(form, "uprnText").Enabled);
                Find(form, "passwordText").Text = "wrong";
            });
            // With a wrong password the same call yields an empty list.
            Assert.Empty(Await(() => form.getCouncilList()));
            Ui.Run(() => form.Close());
        }

        [Fact]
        public void UploadStoresUnitsLinksAndOnlyNewEvents()
        {
            var smart = new Device();
            // Words from 192 hold D1 C4 E5 F6 and 50, which come back as the stored link and its
            // strength. The values from word 0 are expected back as one event of type 1 with 3
            // occurrences.
            smart.Populate_Device(new UnitMemory("C1 C2 C3 C4").Set(0, 3, 3, 10, 3, 24).Set(90, 1)
                .Set(128, 0x42, 0x76, 0x20, 0x01, 0x43, 0x00, 0x20, 0x01)
                .Set(192, 0xD1, 0xC4, 0xE5, 0xF6, 50, 0x11).DlLines(), "F0");
            var plain = new Device();
            plain.Populate_Device(new UnitMemory("D1 C4 E5 F6").Set(128, 0x43, 0x06, 0x00, 0x01).DlLines(), "F0");
            var p = new RFTool_System_Parameters();
            p.My_Devices.AddRange(new[] { smart, plain });
            // A random twelve-character UPRN keeps this installation apart from earlier ones, so
            // the lookup by UPRN finds exactly one.
            string uprn = Guid.NewGuid().ToString("N").Substring(0, 12);
            var form = Open(p, "installer@example.com", "secret1", uprn);
            Ui.Run(() => form.Get_CouncilListAsync()).Wait();

            string token = Await(() => form.getLoginToken());
            // A new UPRN has no stored events yet.
            var existing = Await(() => form.getExistingEvents(token));
            Assert.Empty(existing);
            var dto = Ui.Run(() => form.populateDTO(existing));
            Assert.True(Ui.Run(() => form.Validate(dto)));
            Assert.True(Await(() => form.uploadInstallTask(dto, token)));

            using (var client = new HttpClient())
            {
                client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", token);
                // The stored installation is read back straight from the API with the same bearer
                // token.
                string json = client.GetStringAsync(DetailEntry.API_ENDPOINT + "/Installations/GetInstallationByUprn?uprn=" + uprn).Result;
                var stored = JsonConvert.DeserializeObject<List<InstallationDto>>(json).Single();
                Assert.Equal("C001", stored.CouncilCode);
                var units = stored.InstallationHistoryItem.Devices;
                Assert.Equal(new[] { "C1C2C3C4", "D1C4E5F6" }, units.Select(u => u.Serial));
                var link = units[0].KnownDevices.Single();
                Assert.Equal(("C1C2C3C4", "D1C4E5F6", 50), (link.UnitSerialFrom, link.UnitSerialTo, link.Strength));
                var alarm = units[0].EventDto.Single();
                Assert.Equal((1, 3), (alarm.EventType, alarm.NumberOfOccurrences));
                // The plain unit has no events to send.
                Assert.Empty(units[1].EventDto);
            }

            existing = Await(() => form.getExistingEvents(token));
            var known = existing.Single();
            Assert.Equal(("C1C2C3C4", 1, 3), (known.UnitSerial, known.EventType, known.NumberOfOccurrences));
            // Now that the 3 alarms are stored, building the DTO again sends nothing for them.
            Assert.Empty(Ui.Run(() => form.populateDTO(existing)).InstallationHistoryItem.Devices[0].EventDto);

            // 5 occurrences against 3 known gives 2, the only count sent.
            smart.My_Device.Event_Log.Local_Alarm.Occurrences += 2;
            var more = Ui.Run(() => form.populateDTO(existing)).InstallationHistoryItem.Devices[0].EventDto.Single();
            Assert.Equal((1, 2), (more.EventType, more.NumberOfOccurrences));
            Ui.Run(() => form.Close());
        }

        [Fact]
        public void UploadOfUnitsThatCannotBeBuiltFailsAndCanBeTriedAgain()
        {
            // A head ID with a hex letter stops populateDTO.
            var smart = new Device();
            smart.Populate_Device(new UnitMemory("C1 C2 C3 C4").Set(90, 1).Set(128, 0x43, 0x06, 0x00, 0x01, 0x43, 0x00, 0x20, 0x0A).DlLines(), "F0");
            var p = new RFTool_System_Parameters();
            p.My_Devices.Add(smart);
            var form = Open(p, "installer@example.com", "secret1", "123456789012");
            Ui.Run(() => form.Get_CouncilListAsync()).Wait();

            var shown = new List<string>();
            var timer = Ui.Run(() =>
            {
                var t = new Timer { Interval = 200 };
                t.Tick += (s, e) =>
                {
                    // Any open form from the Windows Forms assembly itself is a message box here.
                    // Its title is recorded and it is closed.
                    foreach (var box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Assembly == typeof(Form).Assembly).ToList()) { shown.Add(box.Text); box.Close(); }
                };
                t.Start();
                return t;
            });
            try
            {
                // This finishes within 10 s only because the timer keeps closing the boxes that
                // would otherwise block it.
                Assert.True(Ui.Run(() => form.Create_InstallAsync()).Wait(10000));
            }
            finally
            {
                Ui.Run(() => timer.Dispose());
            }
            // Only the upload progress box appears, and Upload is enabled again so the upload can
            // be retried.
            Assert.Equal(new[] { "Uploading Cloud data..." }, shown);
            Assert.True(Ui.Run(() => Find(form, "uploadButton").Enabled));
            Ui.Run(() => form.Close());
        }

        /// <summary>
        /// One UnitDto per array, carrying those links; everything else in the DTO keeps its
        /// defaults.
        /// </summary>
        static InstallationDto Links(params RSSIDto[][] units)
        {
            var dto = new InstallationDto { InstallationHistoryItem = new InstallationHistoryItemDto() };
            foreach (var links in units)
                dto.InstallationHistoryItem.Devices.Add(new UnitDto { KnownDevices = links.ToList() });
            return dto;
        }

        [Fact]
        public void ValidateDropsBadLinksAndChecksSmartUnitLinks()
        {
            var p = new RFTool_System_Parameters();
            p.My_Devices.AddRange(new[] { new Device(), new Device() });
            // Only the first of the two units is smart.
            p.My_Devices[0].My_Device.Is_Smart_Device = true;
            var form = Open(p, "", "", "");

            var dto = Links(
                new[] { new RSSIDto { UnitSerialTo = "12345678", Strength = 60 }, new RSSIDto { UnitSerialTo = "FFFFFFFF" } },
                new[] { new RSSIDto { UnitSerialTo = "FFFFC1C2" }, new RSSIDto { UnitSerialTo = "FFFFC1C3", Strength = 40 }, new RSSIDto { UnitSerialTo = "12FFFFFF" } });
            Assert.True(Ui.Run(() => form.Validate(dto)));
            // FFFFFFFF is dropped from the first unit's links and FFFFC1C2 from the second's,
            // while 12345678, FFFFC1C3 and 12FFFFFF stay.
            Assert.Equal(new[] { "12345678" }, dto.InstallationHistoryItem.Devices[0].KnownDevices.Select(k => k.UnitSerialTo));
            Assert.Equal(new[] { "FFFFC1C3", "12FFFFFF" }, dto.InstallationHistoryItem.Devices[1].KnownDevices.Select(k => k.UnitSerialTo));

            p.My_Devices.Add(new Device());
            // There are three units now and only the smart first one has a link. Validation fails
            // and exactly one message box is shown.
            dto = Links(new[] { new RSSIDto { UnitSerialTo = "D1C4E5F6", Strength = 50 } }, new RSSIDto[0], new RSSIDto[0]);
            int closed = 0;
            Assert.False(Ui.Run(() =>
            {
                // The house code MessageBox is a form of its own (Mono): close it from a timer.
                var timer = new Timer { Interval = 200 };
                timer.Tick += (s, e) =>
                {
                    // The timer stops after the first pass that finds a box, so closed counts the
                    // boxes of that pass.
                    foreach (var box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Assembly == typeof(Form).Assembly).ToList()) { box.Close(); closed++; timer.Stop(); }
                };
                timer.Start();
                try { return form.Validate(dto); }
                finally { timer.Dispose(); }
            }));
            Assert.Equal(1, closed);
            Ui.Run(() => form.Close());
        }

        [Fact]
        public void ClosingKeepsFieldsWithPasswordProtected()
        {
            var form = Open(new RFTool_System_Parameters(), "installer@example.com", "secret1", "123456789012");
            // Closing stores the fields in the program's settings.
            Ui.Run(() => { Find(form, "cityText").Text = "Shannon"; form.Close(); });

            Assert.Equal("123456789012", Setting("UPRN"));
            Assert.Equal("installer@example.com", Setting("InstallerUserName"));
            Assert.Equal("Shannon", Setting("City"));
            // The password is stored, but not as the typed text.
            Assert.NotEqual("secret1", Setting("Password"));
            Assert.NotEmpty(Setting("Password"));

            Ui.Run(() =>
            {
                // A new form gets the typed password back from that stored value.
                using (var again = new DetailEntry(new RFTool_System_Parameters()))
                    Assert.Equal("secret1", Find(again, "passwordText").Text);
            });
        }
    }
}
