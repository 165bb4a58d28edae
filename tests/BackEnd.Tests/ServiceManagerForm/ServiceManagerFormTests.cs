using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.ServiceProcess;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Xml.Serialization;
using Microsoft.Win32;
using Xunit;
using AES = ServiceManager.AES;
using ListBoxItem = ServiceManager.ListBoxItem;
using Resources = ServiceManager.Properties.Resources;
using VMButton = ServiceManager.VMButton;

namespace BackEnd.Tests.ServiceManagerForm
{
    /// <summary>
    /// The manager as a user meets it: the main form runs as Program.Main("/open") runs it, on its
    /// own thread, and the test works its list, buttons and settings dialog. A device server instance with a
    /// unique name is registered for it (ImagePath a sleep, Parameters\SettingsFile a file in a
    /// temp folder) and removed at the end.
    /// </summary>
    [Collection("Machine")]
    public class ServiceManagerFormTests : IDisposable
    {
        const string ServicesKey = @"HKEY_LOCAL_MACHINE\SYSTEM\CurrentControlSet\Services\";

        readonly string folder = Path.Combine(Path.GetTempPath(), "svcmgr-" + Guid.NewGuid().ToString("N"));
        readonly string serviceName = "VMDeviceServer-" + Guid.NewGuid().ToString("N");
        readonly string settingsFile;
        readonly Thread ui;
        readonly Form form;

        public ServiceManagerFormTests()
        {
            Directory.CreateDirectory(folder);
            settingsFile = Path.Combine(folder, "DeviceServerSettings.xml");
            using (var writer = new StreamWriter(settingsFile))
                new XmlSerializer(typeof(DeviceServer.Settings)).Serialize(writer, new DeviceServer.Settings());
            Registry.SetValue(ServicesKey + serviceName, "ImagePath", "/bin/sleep 60");
            Registry.SetValue(ServicesKey + serviceName + @"\Parameters", "SettingsFile", settingsFile);

            // As Program.Main runs it for "/open" (Main itself can run once per process: its named
            // mutex stays with the thread that ran it).
            Form created = null;
            ui = new Thread(() => Application.Run(created = new global::ServiceManager.ServiecesManagerForm(false, true))) { IsBackground = true };
            ui.SetApartmentState(ApartmentState.STA);
            ui.Start();
            form = WaitFor(() => created != null && created.IsHandleCreated && created.Visible ? created : null);
        }

        public void Dispose()
        {
            if (form != null)
                form.BeginInvoke((Action)(() => Button(form, "Exit").PerformClick()));
            ui.Join(10000);
            using (var service = new ServiceController(serviceName))
                if (service.Status == ServiceControllerStatus.Running)
                    service.Stop();
            Registry.LocalMachine.DeleteSubKeyTree(@"SYSTEM\CurrentControlSet\Services\" + serviceName, false);
            Directory.Delete(folder, true);
        }

        [Fact]
        public void ListsTheServiceAndStartsAndStopsIt()
        {
            Assert.Equal("ServiceManager", Ui(() => form.Text));
            Assert.Equal(serviceName + " - Stopped", SelectService(serviceName));

            Ui(() => Button(form, "Start").PerformClick());
            Assert.Equal(ServiceControllerStatus.Running, new ServiceController(serviceName).Status);
            Assert.Equal(serviceName + " - Running", Ui(() => (string)((ListBoxItem)List().SelectedItem).Display));
            Assert.False(Ui(() => Button(form, "Start").Enabled));

            Ui(() => Button(form, "Stop").PerformClick());
            Assert.Equal(ServiceControllerStatus.Stopped, new ServiceController(serviceName).Status);
            Assert.Equal(serviceName + " - Stopped", Ui(() => (string)((ListBoxItem)List().SelectedItem).Display));
        }

        [Fact]
        public void SettingsRefuseAnInvalidAddressAndSaveAValidEdit()
        {
            string saved = File.ReadAllText(settingsFile);
            Form dialog = OpenSettings(serviceName);
            PropertyGrid grid = Ui(() => dialog.Controls.OfType<TabControl>().Single().TabPages[0].Controls.OfType<PropertyGrid>().Single());
            string[] labels = Ui(() => AllItems(Root(grid.SelectedGridItem)).Select(item => item.Label).ToArray());
            Assert.Contains(Resources.SettingsNameBindAddressManagement, labels);

            SetValue(grid, "bindAddressManagement", "300.1.2.3");
            RefusedAtOk(dialog, Resources.SettingsNameBindAddressManagement);
            Assert.True(Ui(() => dialog.Visible));
            Assert.Equal(saved, File.ReadAllText(settingsFile));

            SetValue(grid, "bindAddressManagement", "localhost");
            dialog.BeginInvoke((Action)(() => Button(dialog, "OK").PerformClick()));
            WaitFor(() => OpenForm(f => f == dialog) == null ? dialog : null);
            // saved once the dialog has closed
            WaitFor(() => Ui(() => Load<DeviceServer.Settings>(settingsFile))?.Security.BindAddressManagement == "localhost" ? settingsFile : null);
        }

        [Fact]
        public void SettingsOfAnUnencryptedFileRefuseAWeakPasswordAndSaveAStrongOneEncrypted()
        {
            // A known service whose settings check the password rows edited in the dialog; its
            // file is written unencrypted (CryptoInfo None), as a hand-made file is.
            string gateway = global::ServiceManager.KnowServices.jsonGatewayService;
            string gatewayKey = ServicesKey + gateway;
            object oldImagePath = Registry.GetValue(gatewayKey, "ImagePath", null);
            object oldSettingsFile = Registry.GetValue(gatewayKey + @"\Parameters", "SettingsFile", null);
            string gatewayFile = Path.Combine(folder, "JsonGatewaySettings.xml");
            using (var writer = new StreamWriter(gatewayFile))
                new XmlSerializer(typeof(JsonGateway.ServiceSettings)).Serialize(writer, new JsonGateway.ServiceSettings());
            string saved = File.ReadAllText(gatewayFile);
            Registry.SetValue(gatewayKey, "ImagePath", "/bin/sleep 60");
            Registry.SetValue(gatewayKey + @"\Parameters", "SettingsFile", gatewayFile);
            try
            {
                Form dialog = OpenSettings(gateway);
                PropertyGrid grid = Ui(() => dialog.Controls.OfType<TabControl>().Single().TabPages[0].Controls.OfType<PropertyGrid>().Single());
                SetValue(grid, "httpServerUserPassword", "a");
                RefusedAtOk(dialog, Resources.SettingsNameJsonGatewayWebServerConfigurationHttpServerUserPassword);
                Assert.True(Ui(() => dialog.Visible));
                Assert.Equal(saved, File.ReadAllText(gatewayFile));

                SetValue(grid, "httpServerUserPassword", "Str0ng!Pass#1");
                dialog.BeginInvoke((Action)(() => Button(dialog, "OK").PerformClick()));
                WaitFor(() => OpenForm(f => f == dialog) == null ? dialog : null);
                // saved converted once the dialog has closed
                JsonGateway.ServiceSettings gatewaySaved = WaitFor(() => Ui(() => Load<JsonGateway.ServiceSettings>(gatewayFile)) is var g && g?.CryptoInfo == global::ServiceManager.ServicesSettings.CryptoInfo.EncType1 ? g : null);
                Assert.Equal("Str0ng!Pass#1", AES.DecryptPasswordString(gatewaySaved.WebserverConfiguration.HttpServerUserPassword));
            }
            finally
            {
                if (oldImagePath == null)
                    Registry.LocalMachine.DeleteSubKeyTree(@"SYSTEM\CurrentControlSet\Services\" + gateway, false);
                else
                {
                    Registry.SetValue(gatewayKey, "ImagePath", oldImagePath);
                    if (oldSettingsFile != null)
                        Registry.SetValue(gatewayKey + @"\Parameters", "SettingsFile", oldSettingsFile);
                }
            }
        }

        /// <summary>
        /// Opens the settings dialog of a service. The dialog is modal: it is opened by a posted
        /// click, and worked while it runs.
        /// </summary>
        Form OpenSettings(string name)
        {
            SelectService(name);
            form.BeginInvoke((Action)(() => Button(form, "Settings").PerformClick()));
            return WaitFor(() => OpenForm(f => f.Text == name));
        }

        /// <summary>
        /// Clicks OK and closes the message the settings class shows. It returns once the click
        /// has ended: a click posted while the message's loop still runs would be handled inside
        /// it, and the refused click would then overwrite what the next one set.
        /// </summary>
        void RefusedAtOk(Form dialog, string caption)
        {
            Task closer = Task.Run(() =>
            {
                Form message = WaitFor(() => OpenForm(f => f.Text == caption));
                Ui(() => message.Close());
            });
            Ui(() => Button(dialog, "OK").PerformClick());
            closer.Wait();
        }

        /// <summary>A shown window of the program, read on its thread.</summary>
        Form OpenForm(Func<Form, bool> match) => Ui(() => Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && match(f)));

        /// <summary>
        /// Reads a settings file; run on the program's thread, so it never holds the file open
        /// while the program saves it (Mono refuses a write to a file open for reading).
        /// </summary>
        static T Load<T>(string file) where T : class
        {
            try
            {
                using (var reader = new StreamReader(file))
                    return (T)new XmlSerializer(typeof(T)).Deserialize(reader);
            }
            catch (Exception)
            {
                return null; // still being written
            }
        }

        ListBox List() => form.Controls.OfType<ListBox>().Single();

        /// <summary>Selects a service in the list as soon as the list shows it.</summary>
        string SelectService(string name) => WaitFor(() => Ui(() =>
        {
            ListBoxItem item = List().Items.Cast<ListBoxItem>().SingleOrDefault(i => (string)i.Hidden1 == name);
            if (item != null)
                List().SelectedItem = item;
            return (string)item?.Display;
        }));

        static VMButton Button(Control parent, string text) =>
            parent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(c.Controls.Cast<Control>())).OfType<VMButton>().Single(b => b.Text == text);

        /// <summary>Sets a row's value as the grid does when the user types it.</summary>
        void SetValue(PropertyGrid grid, string property, string value) => Ui(() =>
        {
            TypeDescriptor.GetProperties(grid.SelectedObject)[property].SetValue(grid.SelectedObject, value);
            grid.Refresh();
            return 0;
        });

        static GridItem Root(GridItem item) => item.Parent == null ? item : Root(item.Parent);

        static System.Collections.Generic.IEnumerable<GridItem> AllItems(GridItem item) =>
            new[] { item }.Concat(item.GridItems.Cast<GridItem>().SelectMany(AllItems));

        T Ui<T>(Func<T> read) => (T)form.Invoke(read);

        void Ui(Action act) => form.Invoke(act);

        static T WaitFor<T>(Func<T> find, [System.Runtime.CompilerServices.CallerLineNumber] int line = 0) where T : class
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (watch.Elapsed < TimeSpan.FromSeconds(20))
            {
                T found = find();
                if (found != null)
                    return found;
                Thread.Sleep(100);
            }
            throw new TimeoutException("not shown in time (line " + line + ")");
        }
    }
}
