using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.ServiceProcess;
using System.Windows.Forms;
using System.Xml.Serialization;
using Microsoft.Win32;

namespace ServiceManager
{
    /// <summary>
    /// Main window of the service manager, kept in the tray. It lists the services registered on
    /// this machine whose names are known (KnowServices), with their state, starts, stops and
    /// restarts the selected one, and edits its settings in a property grid. Closing the window
    /// only hides it; Exit ends the program.
    /// </summary>
    public class ServiecesManagerForm : Form
    {
        private const string ServicesKey = @"HKEY_LOCAL_MACHINE\SYSTEM\CurrentControlSet\Services\";
        private const string SettingsFileValue = "SettingsFile";
        private static readonly TimeSpan controlTimeout = TimeSpan.FromSeconds(30);

        /// <summary>
        /// The settings classes of each known service, loaded from the file named by its
        /// Parameters\SettingsFile. Diagnostic has two: its settings and its targets.
        /// </summary>
        private static readonly Dictionary<string, Type[]> settingsTypes = new Dictionary<string, Type[]>
        {
            { KnowServices.managementService, new[] { typeof(Management.Settings) } },
            { KnowServices.centralManagementService, new[] { typeof(CentralManagement.Settings) } },
            { KnowServices.centralManagementService_x64, new[] { typeof(CentralManagement.Settings) } },
            { KnowServices.deviceServer, new[] { typeof(DeviceServer.Settings) } },
            { KnowServices.deviceServer_x64, new[] { typeof(DeviceServer.Settings) } },
            { KnowServices.multiSiteStreamingServer, new[] { typeof(MultiSiteStreamingServer.ExeSettings) } },
            { KnowServices.tracker3DService, new[] { typeof(Tracker3D.ServiceSettings) } },
            { KnowServices.transcoderService, new[] { typeof(Transcoder.ServiceSettings) } },
            { KnowServices.diagnosticService, new[] { typeof(Diagnostic.ServiceSettings), typeof(Diagnostic.VMTargets) } },
            { KnowServices.analyticsStreamingServer, new[] { typeof(AnalyticsStreamingServer.ServiceSettings) } },
            { KnowServices.jsonGatewayService, new[] { typeof(JsonGateway.ServiceSettings) } },
            { KnowServices.monitoringService, new[] { typeof(Monitoring.ServiceSettings) } },
            { KnowServices.soapWebGateway, new[] { typeof(SOAPWebGateway.ServiceSettings) } },
            { KnowServices.accessControlGatewayONVIF, new[] { typeof(ONVIFAccessControl.ServiceSettings) } },
            { KnowServices.loggingService, new[] { typeof(Logging.ServiceSettings) } },
            { KnowServices.backupService, new[] { typeof(Backup.ServiceSettings) } },
            { KnowServices.updateService, new[] { typeof(Update.ServiceSettings) } },
            { KnowServices.gatewayService, new[] { typeof(Gateway.ServiceSettings) } },
            { KnowServices.intercomGatewayService, new[] { typeof(IntercomGateway.ServiceSettings) } },
            { KnowServices.tgMegaGatewayService, new[] { typeof(TgMegaGateway.ServiceSettings) } },
            { KnowServices.hostInterfaceGatewayService, new[] { typeof(HostInterfaceGateway.ServiceSettings) } },
            { KnowServices.alarmManagementGatewaySIA, new[] { typeof(AlarmManagementGatewaySIA.ServiceSettings) } },
        };

        private bool allowShow;
        private bool exiting;

        private readonly NotifyIcon notifyIcon = new NotifyIcon();
        private readonly ContextMenuStrip trayMenu = new ContextMenuStrip();
        private readonly NotifyBox notifyBox = new NotifyBox();
        private readonly ListBox serviceList = new ListBox();
        private readonly TextBoxEx settingsFileText = new TextBoxEx();
        private readonly VMButton startButton = new VMButton();
        private readonly VMButton stopButton = new VMButton();
        private readonly VMButton restartButton = new VMButton();
        private readonly VMButton settingsButton = new VMButton();
        private readonly VMButton exitButton = new VMButton();
        private readonly Timer refreshTimer = new Timer();
        private readonly Dictionary<string, ServiceControllerStatus> states = new Dictionary<string, ServiceControllerStatus>();

        /// <summary>
        /// useUserContext is Program's /user option; nothing in this window depends on it.
        /// </summary>
        public ServiecesManagerForm(bool useUserContext, bool openFirst)
        {
            allowShow = openFirst;

            // Program finds a running copy's window by this title.
            Text = Application.ProductName;
            ClientSize = new Size(460, 260);

            serviceList.Location = new Point(12, 12);
            serviceList.Size = new Size(316, 200);
            serviceList.DisplayMember = "Display";
            serviceList.SelectedIndexChanged += (s, e) => UpdateSelection();

            settingsFileText.Location = new Point(12, 224);
            settingsFileText.Size = new Size(316, 24);
            settingsFileText.ReadOnly = true;

            AddButton(startButton, "Start", 12, (s, e) => ControlService(SelectedService, true, false));
            AddButton(stopButton, "Stop", 46, (s, e) => ControlService(SelectedService, false, true));
            AddButton(restartButton, "Restart", 80, (s, e) => ControlService(SelectedService, true, true));
            AddButton(settingsButton, "Settings", 124, (s, e) => EditSettings());
            AddButton(exitButton, "Exit", 224, (s, e) => ExitProgram());
            Controls.Add(serviceList);
            Controls.Add(settingsFileText);

            notifyIcon.Icon = SystemIcons.Application;
            notifyIcon.ContextMenuStrip = trayMenu;
            notifyIcon.DoubleClick += (s, e) => OpenWindow();
            trayMenu.Opening += TrayMenuOpening;
            SetTrayText(Text);
            notifyIcon.Visible = true;

            FormClosing += (s, e) =>
            {
                // The window goes back to the tray; only Exit ends the program.
                if (!exiting && e.CloseReason == CloseReason.UserClosing)
                {
                    e.Cancel = true;
                    Hide();
                }
            };
            FormClosed += (s, e) =>
            {
                refreshTimer.Stop();
                notifyIcon.Dispose();
            };

            RefreshServices();
            refreshTimer.Interval = 2000;
            refreshTimer.Tick += (s, e) => RefreshServices();
            refreshTimer.Start();
        }

        private string SelectedService
        {
            get { return serviceList.SelectedItem == null ? null : (string)((ListBoxItem)serviceList.SelectedItem).Hidden1; }
        }

        /// <summary>
        /// The window stays hidden in the tray until it is opened (the /open option, the tray icon
        /// or its menu).
        /// </summary>
        protected override void SetVisibleCore(bool value)
        {
            base.SetVisibleCore(allowShow && value);
        }

        private void AddButton(VMButton button, string text, int top, EventHandler click)
        {
            button.Text = text;
            button.Location = new Point(340, top);
            button.Size = new Size(108, 26);
            button.Click += click;
            Controls.Add(button);
        }

        private void OpenWindow()
        {
            allowShow = true;
            Show();
            WindowState = FormWindowState.Normal;
            Activate();
        }

        private void ExitProgram()
        {
            exiting = true;
            Close();
        }

        /// <summary>
        /// The name of a registered service as KnowServices spells it, or null when it is not a
        /// known service. Service names match regardless of case (the registry may give them in
        /// lower case). Device server instances are named with the "VMDeviceServer-" or
        /// "VMDeviceServer_x64-" prefix.
        /// </summary>
        private static string KnownName(string serviceName)
        {
            foreach (string known in settingsTypes.Keys)
                if (string.Equals(known, serviceName, StringComparison.OrdinalIgnoreCase))
                    return known;
            foreach (string offset in new[] { KnowServices.offsetMultiInstansDS, KnowServices.offsetMultiInstansDS_x64 })
                if (serviceName.StartsWith(offset, StringComparison.OrdinalIgnoreCase))
                    return offset + serviceName.Substring(offset.Length);
            return null;
        }

        /// <summary>
        /// The settings classes of a known service, by the name KnownName gives.
        /// </summary>
        private static Type[] SettingsTypes(string serviceName)
        {
            Type[] types;
            return settingsTypes.TryGetValue(serviceName, out types) ? types : new[] { typeof(DeviceServer.Settings) };
        }

        /// <summary>
        /// Reads the known services and their states; a state that changed since the last reading
        /// is announced. The list is rebuilt only when a line changed, keeping the selection.
        /// </summary>
        private void RefreshServices()
        {
            List<ListBoxItem> items = new List<ListBoxItem>();
            string trayText = Text;
            foreach (ServiceController service in ServiceController.GetServices())
            {
                string name = KnownName(service.ServiceName);
                if (name == null)
                    continue;
                ServiceControllerStatus status;
                try
                {
                    status = service.Status;
                }
                catch (InvalidOperationException)
                {
                    // removed since it was listed
                    continue;
                }
                items.Add(new ListBoxItem(name + " - " + status, name, status));
                trayText += "\n" + name + ": " + status;

                ServiceControllerStatus last;
                if (states.TryGetValue(name, out last) && last != status)
                    notifyBox.ShowBox(name + ": " + status);
                states[name] = status;
            }
            items.Sort((a, b) => string.CompareOrdinal((string)a.Hidden1, (string)b.Hidden1));

            bool same = items.Count == serviceList.Items.Count;
            for (int i = 0; same && i < items.Count; i++)
                same = (string)items[i].Display == (string)((ListBoxItem)serviceList.Items[i]).Display;
            if (!same)
            {
                string selected = SelectedService;
                serviceList.BeginUpdate();
                serviceList.Items.Clear();
                foreach (ListBoxItem item in items)
                {
                    int index = serviceList.Items.Add(item);
                    if ((string)item.Hidden1 == selected)
                        serviceList.SelectedIndex = index;
                }
                if (serviceList.SelectedIndex < 0 && items.Count > 0)
                    serviceList.SelectedIndex = 0;
                serviceList.EndUpdate();
            }
            SetTrayText(trayText);
            UpdateSelection();
        }

        private void UpdateSelection()
        {
            ListBoxItem item = serviceList.SelectedItem as ListBoxItem;
            bool running = item != null && (ServiceControllerStatus)item.Hidden2 == ServiceControllerStatus.Running;
            startButton.Enabled = item != null && !running;
            stopButton.Enabled = running;
            restartButton.Enabled = running;
            settingsButton.Enabled = item != null;
            string settingsFile = item == null ? null : SettingsFile((string)item.Hidden1);
            settingsFileText.Text = string.IsNullOrEmpty(settingsFile) ? string.Empty : settingsFile;
        }

        private void SetTrayText(string text)
        {
            if (text.Length > 127)
                text = text.Substring(0, 127);
            try
            {
                Fixes.SetNotifyIconText(notifyIcon, text);
            }
            catch (Exception)
            {
                // the NotifyIcon of this runtime lacks the members Fixes writes
                notifyIcon.Text = text;
            }
        }

        private void TrayMenuOpening(object sender, CancelEventArgs e)
        {
            trayMenu.Items.Clear();
            trayMenu.Items.Add("Open", null, (s, a) => OpenWindow());
            trayMenu.Items.Add(new ToolStripSeparator());
            foreach (ListBoxItem item in serviceList.Items)
            {
                string name = (string)item.Hidden1;
                bool running = (ServiceControllerStatus)item.Hidden2 == ServiceControllerStatus.Running;
                ToolStripMenuItem service = new ToolStripMenuItem((string)item.Display);
                service.DropDownItems.Add("Start", null, (s, a) => ControlService(name, true, false)).Enabled = !running;
                service.DropDownItems.Add("Stop", null, (s, a) => ControlService(name, false, true)).Enabled = running;
                service.DropDownItems.Add("Restart", null, (s, a) => ControlService(name, true, true)).Enabled = running;
                trayMenu.Items.Add(service);
            }
            trayMenu.Items.Add(new ToolStripSeparator());
            trayMenu.Items.Add("Exit", null, (s, a) => ExitProgram());
            e.Cancel = false;
        }

        /// <summary>
        /// Stops the service when asked and it runs, then starts it when asked, waiting for each
        /// state; a failure is shown to the user.
        /// </summary>
        private void ControlService(string serviceName, bool start, bool stop)
        {
            if (serviceName == null)
                return;
            try
            {
                using (ServiceController service = new ServiceController(serviceName))
                {
                    if (stop && service.Status != ServiceControllerStatus.Stopped)
                    {
                        service.Stop();
                        service.WaitForStatus(ServiceControllerStatus.Stopped, controlTimeout);
                    }
                    if (start)
                    {
                        service.Start();
                        service.WaitForStatus(ServiceControllerStatus.Running, controlTimeout);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, serviceName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            RefreshServices();
        }

        private static string SettingsFile(string serviceName)
        {
            return Registry.GetValue(ServicesKey + serviceName + @"\Parameters", SettingsFileValue, null) as string;
        }

        /// <summary>
        /// Edits the settings of the selected service: a copy of each settings object is shown in
        /// a property grid; OK lets the settings class compare the copy with the loaded object,
        /// which refuses invalid values (the dialog stays) and tells whether the copy must be
        /// saved. A saved change restarts the running service.
        /// </summary>
        private void EditSettings()
        {
            string serviceName = SelectedService;
            if (serviceName == null)
                return;
            string settingsFile = SettingsFile(serviceName);
            if (string.IsNullOrEmpty(settingsFile))
            {
                MessageBox.Show("No settings file is registered for this service (Parameters\\" + SettingsFileValue + ").", serviceName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            Type[] types = SettingsTypes(serviceName);
            ValueListItem[] settings = new ValueListItem[types.Length];
            bool[] converted = new bool[types.Length];
            try
            {
                for (int i = 0; i < types.Length; i++)
                {
                    // Diagnostic keeps its targets in a second file beside its settings.
                    string file = i == 0 ? settingsFile : Path.Combine(Path.GetDirectoryName(settingsFile), types[i].Name + ".xml");
                    object loaded = File.Exists(file) ? Load(types[i], file) : Activator.CreateInstance(types[i]);
                    // A file written unencrypted is converted before the edit (the CryptoInfo.None
                    // block of IsEquals), so what is typed is encrypted once and checked at OK.
                    FieldInfo cryptoInfo = types[i].GetField("CryptoInfo");
                    bool valid;
                    converted[i] = cryptoInfo != null && (ServicesSettings.CryptoInfo)cryptoInfo.GetValue(loaded) == ServicesSettings.CryptoInfo.None && !IsEquals(loaded, loaded, out valid);
                    settings[i] = new ValueListItem { Display = types[i].Name, Hidden1 = loaded, Hidden2 = ((ICloneable)loaded).Clone(), Hidden3 = file, Hidden4 = false };
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, serviceName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // The labels of the password rows edited in this dialog; the settings classes check
            // only those passwords.
            ServicesSettings.password = string.Empty;
            using (Form dialog = new Form())
            {
                dialog.Text = serviceName;
                dialog.ClientSize = new Size(560, 520);

                TabControl tabs = new TabControl { Dock = DockStyle.Fill };
                foreach (ValueListItem item in settings)
                {
                    PropertyGrid grid = new PropertyGrid { Dock = DockStyle.Fill, SelectedObject = item.Hidden2 };
                    // The label of a password row is recorded when the row is set. The grid's
                    // PropertyValueChanged would tell on .NET, but Mono's grid raises it only when
                    // the row reads back what was set, which a masked password row never does; the
                    // row's own ValueChanged comes on both.
                    foreach (PropertyDescriptor row in TypeDescriptor.GetProperties(item.Hidden2))
                    {
                        PasswordPropertyTextAttribute passwordRow = row.Attributes[typeof(PasswordPropertyTextAttribute)] as PasswordPropertyTextAttribute;
                        if (passwordRow == null || !passwordRow.Password)
                            continue;
                        string label = row.DisplayName;
                        PropertyDescriptor plainRow = TypeDescriptor.GetProperties(item.Hidden2, true)[row.Name];
                        EventHandler rowSet = (s, e) => ServicesSettings.password += label + "\n";
                        plainRow.AddValueChanged(item.Hidden2, rowSet);
                        dialog.FormClosed += (s, e) => plainRow.RemoveValueChanged(item.Hidden2, rowSet);
                    }
                    TabPage page = new TabPage(item.Display);
                    page.Controls.Add(grid);
                    tabs.TabPages.Add(page);
                }

                FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 40, FlowDirection = FlowDirection.RightToLeft, Padding = new Padding(6) };
                VMButton ok = new VMButton { Text = "OK", Size = new Size(96, 26) };
                VMButton cancel = new VMButton { Text = "Cancel", Size = new Size(96, 26) };
                ok.Click += (s, e) =>
                {
                    // A converted file is saved even when nothing was edited.
                    for (int i = 0; i < settings.Length; i++)
                    {
                        bool valid;
                        settings[i].Hidden4 = !IsEquals(settings[i].Hidden2, settings[i].Hidden1, out valid) || converted[i];
                        if (!valid)
                            return; // the settings class has told the user why; the dialog stays
                    }
                    dialog.DialogResult = DialogResult.OK;
                };
                cancel.Click += (s, e) => dialog.DialogResult = DialogResult.Cancel;
                buttons.Controls.Add(cancel);
                buttons.Controls.Add(ok);
                dialog.Controls.Add(tabs);
                dialog.Controls.Add(buttons);
                dialog.AcceptButton = ok;
                dialog.CancelButton = cancel;

                if (dialog.ShowDialog() != DialogResult.OK)
                    return;
            }

            bool saved = false;
            try
            {
                foreach (ValueListItem item in settings)
                {
                    if ((bool)item.Hidden4)
                    {
                        Save(item.Hidden2, (string)item.Hidden3);
                        saved = true;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, serviceName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (saved && states.ContainsKey(serviceName) && states[serviceName] == ServiceControllerStatus.Running)
                ControlService(serviceName, true, true);
        }

        /// <summary>
        /// The settings class's IsEquals(loaded, out valid); the classes without the valid
        /// parameter always take the edit as valid.
        /// </summary>
        private static bool IsEquals(object edited, object loaded, out bool valid)
        {
            MethodInfo isEquals = edited.GetType().GetMethod("IsEquals");
            object[] args = isEquals.GetParameters().Length == 2 ? new object[] { loaded, null } : new object[] { loaded };
            bool equal;
            try
            {
                equal = (bool)isEquals.Invoke(edited, args);
            }
            catch (TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
            valid = args.Length == 1 || (bool)args[1];
            return equal;
        }

        private static object Load(Type type, string file)
        {
            XmlSerializer serializer = new XmlSerializer(type);
            using (StreamReader reader = new StreamReader(file))
                return serializer.Deserialize(reader);
        }

        /// <summary>
        /// The settings file is kept read-only and hidden: both are cleared for writing and Hidden
        /// is set again afterwards, as the services do.
        /// </summary>
        private static void Save(object settings, string file)
        {
            if (File.Exists(file))
            {
                FileInfo fi = new FileInfo(file)
                {
                    IsReadOnly = false
                };
                fi.Attributes &= ~FileAttributes.Hidden;
            }
            XmlSerializer serializer = new XmlSerializer(settings.GetType());
            using (StreamWriter writer = new StreamWriter(file))
                serializer.Serialize(writer, settings);
            File.SetAttributes(file, File.GetAttributes(file) | FileAttributes.Hidden);
        }
    }
}
