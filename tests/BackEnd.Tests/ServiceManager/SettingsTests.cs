/*
 * Tests the service manager's settings classes. It checks that the property grid's names,
 * descriptions and categories come from resources, and that every settings class survives an XML
 * round trip. It also checks how a cloned copy edited and compared with the loaded one through
 * IsEquals behaves: changes are seen, invalid addresses and weak passwords are refused with a
 * dialog, and passwords from an unencrypted file get encrypted. Settings types are found by
 * reflection as subclasses of GlobalizedSettings, and edits go through TypeDescriptor as the grid
 * makes them. IsEquals is called by reflection because it has two parameter shapes. A WinForms
 * timer closes the dialogs the checks open and collects their captions.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using System.Xml.Serialization;
using Xunit;
using AES = ServiceManager.AES;
using GlobalizedPropertyAttribute = ServiceManager.GlobalizedPropertyAttribute;
using GlobalizedSettings = ServiceManager.GlobalizedSettings;
using Resources = ServiceManager.Properties.Resources;
using ServicesSettings = ServiceManager.ServicesSettings;

namespace BackEnd.Tests.ServiceManager
{
    /// <summary>
    /// The settings classes as the manager's settings dialog uses them: the grid reads them through
    /// their type descriptor, and they are loaded from and saved to XML.
    /// </summary>
    public class SettingsGridAndXmlTests
    {
        /// <summary>
        /// Every type in the ServiceManager assembly that derives from GlobalizedSettings, leaving
        /// out the base class itself.
        /// </summary>
        static IEnumerable<Type> SettingsTypes() =>
            typeof(GlobalizedSettings).Assembly.GetTypes().Where(t => t != typeof(GlobalizedSettings) && typeof(GlobalizedSettings).IsAssignableFrom(t));

        [Fact]
        public void GridShowsResourceTexts()
        {
            PropertyDescriptorCollection properties = TypeDescriptor.GetProperties(new AnalyticsStreamingServer.ServiceSettings());
            // Descriptors are looked up by their lower-camel names, as the type descriptor exposes
            // them.
            PropertyDescriptor serverIP = properties["serverIP"];
            Assert.Equal(Resources.SettingsNameServerIP, serverIP.DisplayName);
            Assert.Equal(Resources.SettingsDescriptionServerIP, serverIP.Description);
            Assert.Equal(Resources.SettingsAnalyticsStreamingServerCategory, serverIP.Category);
            // Properties of one class can sit in different categories.
            Assert.Equal(Resources.SettingsAnalyticsStreamingServerCategoryFilterParameter, properties["preAlarmObjects"].Category);

            // A nested section with an empty category key keeps the default category.
            PropertyDescriptor tcp = TypeDescriptor.GetProperties(new DeviceServer.MediaPacketSize())["tcp"];
            Assert.Equal(Resources.SettingsNameMediaPacketSizeTcp, tcp.DisplayName);
            // An empty category key leaves the category at CategoryAttribute.Default.
            Assert.Equal(CategoryAttribute.Default.Category, tcp.Category);

            // Every key a settings class names has its text.
            List<string> missing = new List<string>();
            foreach (Type type in SettingsTypes())
                foreach (PropertyInfo property in type.GetProperties())
                {
                    // Only properties that carry GlobalizedPropertyAttribute are checked; the
                    // others are skipped.
                    GlobalizedPropertyAttribute keys = property.GetCustomAttribute<GlobalizedPropertyAttribute>();
                    if (keys == null)
                        continue;
                    // An empty key asks for no text. Any other key must resolve to a non-empty
                    // resource string. Missing keys are collected, not asserted one by one, so a
                    // failure lists them all.
                    foreach (string key in new[] { keys.CategoryKey, keys.DescriptionKey, keys.NameKey })
                        if (key != "" && string.IsNullOrEmpty(Resources.ResourceManager.GetString(key)))
                            missing.Add(type.FullName + "." + property.Name + ": " + key);
                }
            Assert.Empty(missing);
        }

        [Fact]
        public void SettingsSerializeToXmlAndBack()
        {
            // Each type needs a public parameterless constructor for Activator and XmlSerializer,
            // and its default instance must read back as the same type.
            foreach (Type type in SettingsTypes())
            {
                XmlSerializer serializer = new XmlSerializer(type);
                StringWriter xml = new StringWriter();
                serializer.Serialize(xml, Activator.CreateInstance(type));
                Assert.IsType(type, serializer.Deserialize(new StringReader(xml.ToString())));
            }

            // A value edited through the grid is what the file keeps.
            AnalyticsStreamingServer.ServiceSettings settings = new AnalyticsStreamingServer.ServiceSettings();
            // The value is set as a string through the descriptor, as the grid does, and must read
            // back the same after the round trip.
            TypeDescriptor.GetProperties(settings)["triggerRemoteVMSType"].SetValue(settings, "22002");
            AnalyticsStreamingServer.ServiceSettings read = RoundTrip(settings);
            Assert.Equal("22002", TypeDescriptor.GetProperties(read)["triggerRemoteVMSType"].GetValue(read));

            // The management server's default ports are written with their values.
            Assert.Equal(21000, RoundTrip(new Management.Settings()).Communication.Default_CMSConnectionServerPort);
        }

        /// <summary>
        /// Serializes and reads back with the static type T, so only members the XmlSerializer for
        /// T sees survive.
        /// </summary>
        static T RoundTrip<T>(T settings)
        {
            XmlSerializer serializer = new XmlSerializer(typeof(T));
            StringWriter xml = new StringWriter();
            serializer.Serialize(xml, settings);
            return (T)serializer.Deserialize(new StringReader(xml.ToString()));
        }
    }

    /// <summary>
    /// Editing a copy and deciding whether to save it. These tests share ServicesSettings.password
    /// (the labels of the password rows edited) and close the dialogs the checks show, so they
    /// stay in one class and run one at a time.
    /// </summary>
    public class SettingsEditTests
    {
        /// <summary>
        /// Runs the action while closing each window it opens on this thread, and returns the
        /// windows' captions.
        /// </summary>
        static List<string> ClosingDialogs(Action action)
        {
            // The WinForms timer ticks on this thread's message loop, which keeps running while
            // action shows a modal dialog; each tick closes the forms open at that moment.
            List<string> captions = new List<string>();
            using (Timer timer = new Timer { Interval = 200 })
            {
                timer.Tick += (s, e) =>
                {
                    // Forms that need Invoke belong to other threads and are left alone. ToList
                    // copies the collection because closing a form changes OpenForms.
                    foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => !f.InvokeRequired).ToList())
                    {
                        captions.Add(form.Text);
                        form.Close();
                    }
                };
                timer.Start();
                action();
            }
            return captions;
        }

        static T Loaded<T>(T settings) where T : class
        {
            // Sets a public CryptoInfo field to EncType1 where the type has one, so the object
            // counts as read from an encrypted file. AFileWrittenWithoutEncryption shows that None
            // makes the comparison report a change.
            FieldInfo cryptoInfo = typeof(T).GetField("CryptoInfo");
            cryptoInfo?.SetValue(settings, ServicesSettings.CryptoInfo.EncType1);
            return settings;
        }

        static bool IsEquals(object copy, object loaded, out bool valid)
        {
            // IsEquals has two shapes: one with an out bool that reports validity, and one that
            // takes only the loaded object.
            MethodInfo isEquals = copy.GetType().GetMethod("IsEquals");
            // In the two-parameter form, the null slot receives the out value after Invoke. The
            // one-parameter form counts as valid.
            object[] args = isEquals.GetParameters().Length == 2 ? new[] { loaded, null } : new[] { loaded };
            bool equal = (bool)isEquals.Invoke(copy, args);
            valid = args.Length == 1 || (bool)args[1];
            return equal;
        }

        static object Edited(object loaded, string property, object value)
        {
            // The loaded object is cloned first, so it keeps its values and the change is compared
            // against it.
            object copy = ((ICloneable)loaded).Clone();
            TypeDescriptor.GetProperties(copy)[property].SetValue(copy, value);
            return copy;
        }

        /// <summary>
        /// For each case, the settings as loaded and an edit of a copy, made through the grid's
        /// property as the dialog does, or to a nested section that only the file sets.
        /// </summary>
        static object Case(string name, out Action<object> edit)
        {
            edit = null;
            switch (name)
            {
                case "AnalyticsStreamingServer":
                    // Each value is boxed in its property's own type (int, long or string), since
                    // reflection does not convert an int to a long.
                    edit = copy => TypeDescriptor.GetProperties(copy)["triggerRemotePort"].SetValue(copy, 9093);
                    return Loaded(new AnalyticsStreamingServer.ServiceSettings());
                case "Transcoder":
                    edit = copy => TypeDescriptor.GetProperties(copy)["archiveStreamingBasePort"].SetValue(copy, 9100L);
                    return Loaded(new Transcoder.ServiceSettings());
                case "TgMegaGateway":
                    edit = copy => TypeDescriptor.GetProperties(copy)["keyChan"].SetValue(copy, 3);
                    // This case and the other cases without Loaded compare their constructed state
                    // with a clone.
                    return new TgMegaGateway.ServiceSettings();
                case "AlarmManagementGatewaySIA":
                    edit = copy => TypeDescriptor.GetProperties(copy)["sOAPCmdsPath"].SetValue(copy, "soap");
                    return new AlarmManagementGatewaySIA.ServiceSettings();
                case "CentralManagement":
                    edit = copy => TypeDescriptor.GetProperties(copy)["retryCommunicationTimeSec"].SetValue(copy, 30);
                    return new CentralManagement.Settings();
                case "JsonGateway":
                    // The edit changes a nested section directly, since only the file sets it and
                    // no descriptor does.
                    edit = copy => ((JsonGateway.ServiceSettings)copy).WebserverConfiguration.SSLCertificate.CertificateName = "other.pfx";
                    return Loaded(new JsonGateway.ServiceSettings());
                case "ONVIFAccessControl":
                    // A door controller added without a password, as the list editor leaves it.
                    ONVIFAccessControl.ServiceSettings onvif = new ONVIFAccessControl.ServiceSettings();
                    onvif.DoorControllerList.Add(new ONVIFAccessControl.DoorController { DoorControllerIP = "127.0.0.1", DoorControllerPort = 80 });
                    // Only the list entry's port changes from 80 to 81, so the comparison must
                    // look into list items.
                    edit = copy => ((ONVIFAccessControl.ServiceSettings)copy).DoorControllerList[0].DoorControllerPort = 81;
                    return onvif;
                case "DeviceServer":
                    edit = copy => TypeDescriptor.GetProperties(copy)["performanceLogIntervalMinutes"].SetValue(copy, 60L);
                    return new DeviceServer.Settings();
                default: throw new ArgumentException(name);
            }
        }

        [Theory]
        [InlineData("AnalyticsStreamingServer")]
        [InlineData("Transcoder")]
        [InlineData("TgMegaGateway")]
        [InlineData("AlarmManagementGatewaySIA")]
        [InlineData("CentralManagement")]
        [InlineData("JsonGateway")]
        [InlineData("ONVIFAccessControl")]
        [InlineData("DeviceServer")]
        public void AnEditedCopyIsSavedAndAnUnchangedOneIsNot(string name)
        {
            // The field is static and ABadAddressOrAWeakPasswordIsRefused sets it, so it is
            // cleared before each case.
            ServicesSettings.password = string.Empty;
            Action<object> edit;
            object loaded = Case(name, out edit);
            bool valid;
            // A plain clone must compare equal and valid, so unchanged settings are not saved.
            Assert.True(IsEquals(((ICloneable)loaded).Clone(), loaded, out valid));
            Assert.True(valid);

            object edited = ((ICloneable)loaded).Clone();
            edit(edited);
            // The edited copy must compare unequal and stay valid, so it is saved.
            Assert.False(IsEquals(edited, loaded, out valid));
            Assert.True(valid);
        }

        [Fact]
        public void ABadAddressOrAWeakPasswordIsRefused()
        {
            ServicesSettings.password = string.Empty;
            AnalyticsStreamingServer.ServiceSettings loaded = Loaded(new AnalyticsStreamingServer.ServiceSettings());
            bool equal = false, valid = true;

            List<string> shown = ClosingDialogs(() => equal = IsEquals(Edited(loaded, "serverIP", "127.0.0.300"), loaded, out valid));
            Assert.True(equal);
            Assert.False(valid);
            Assert.Equal(new[] { Resources.SettingsNameServerIP }, shown);

            // With the password row's label in ServicesSettings.password, the strength check
            // applies, and secret is refused with one dialog captioned with that label.
            ServicesSettings.password = Resources.SettingsNamePassword;
            shown = ClosingDialogs(() => equal = IsEquals(Edited(loaded, "password", "secret"), loaded, out valid));
            Assert.True(equal);
            Assert.False(valid);
            Assert.Equal(new[] { Resources.SettingsNamePassword }, shown);

            // A password with upper and lower case, digits and a symbol passes and counts as a
            // change.
            Assert.False(IsEquals(Edited(loaded, "password", "Secret#2024"), loaded, out valid));
            Assert.True(valid);

            // A valid client bind address does not let an invalid CMS bind address through.
            Management.Settings manager = new Management.Settings();
            // bindAddressClients is first set to a valid address, so the refusal can only come
            // from bindAddessCMS; the property name is used as spelled.
            object bindAddresses = Edited(manager, "bindAddressClients", "127.0.0.1");
            TypeDescriptor.GetProperties(bindAddresses)["bindAddessCMS"].SetValue(bindAddresses, "127.0.0.300");
            shown = ClosingDialogs(() => equal = IsEquals(bindAddresses, manager, out valid));
            Assert.True(equal);
            Assert.False(valid);
            Assert.Equal(new[] { Resources.SettingsNameManagerBindAddessCMS }, shown);

            // The same for the central management server's subsystem bind address.
            CentralManagement.Settings central = new CentralManagement.Settings();
            // Same arrangement: a valid client address, then an invalid bindAddressSubSystems,
            // whose display name must caption the one dialog.
            bindAddresses = Edited(central, "bindAddressClients", "127.0.0.1");
            TypeDescriptor.GetProperties(bindAddresses)["bindAddressSubSystems"].SetValue(bindAddresses, "127.0.0.300");
            shown = ClosingDialogs(() => equal = IsEquals(bindAddresses, central, out valid));
            Assert.True(equal);
            Assert.False(valid);
            Assert.Equal(new[] { Resources.SettingsNameManagerBindAddressSubSystems }, shown);
        }

        [Fact]
        public void AFileWrittenWithoutEncryptionGetsItsPasswordsEncrypted()
        {
            ServicesSettings.password = string.Empty;
            // The file states CryptoInfo None, holds Password as plain text, and holds the other
            // two passwords as Base64 of their UTF-8 bytes.
            string httpPassword = Convert.ToBase64String(Encoding.UTF8.GetBytes("Http#Pass1"));
            string eventPassword = Convert.ToBase64String(Encoding.UTF8.GetBytes("Event#Pass1"));
            string xml = "<?xml version=\"1.0\"?><ServiceSettings><ServerIP>127.0.0.1</ServerIP><CryptoInfo>None</CryptoInfo>" +
                         "<Password>Plain#Pass1</Password><HttpUserPassword>" + httpPassword + "</HttpUserPassword>" +
                         "<MilestoneAnalyticsEvent><MilestoneAnalyticsEventPassword>" + eventPassword + "</MilestoneAnalyticsEventPassword></MilestoneAnalyticsEvent></ServiceSettings>";
            XmlSerializer serializer = new XmlSerializer(typeof(AnalyticsStreamingServer.ServiceSettings));
            AnalyticsStreamingServer.ServiceSettings loaded = (AnalyticsStreamingServer.ServiceSettings)serializer.Deserialize(new StringReader(xml));
            AnalyticsStreamingServer.ServiceSettings copy = (AnalyticsStreamingServer.ServiceSettings)loaded.Clone();

            bool valid;
            // After IsEquals the copy differs from the loaded one. It holds EncType1 and the
            // current version, and its passwords are encrypted, so it is saved.
            Assert.False(copy.IsEquals(loaded, out valid));
            Assert.True(valid);
            Assert.Equal(ServicesSettings.CryptoInfo.EncType1, copy.CryptoInfo);
            Assert.Equal(ServicesSettings.version, copy.Version);
            Assert.NotEqual("Plain#Pass1", copy.Password);
            // Decrypting gives back each original text, so the conversion kept the values.
            Assert.Equal("Plain#Pass1", AES.DecryptPasswordString(copy.Password));
            Assert.Equal("Http#Pass1", AES.DecryptPasswordString(copy.HttpUserPassword));
            Assert.NotEqual(eventPassword, copy.MilestoneAnalyticsEvent.MilestoneAnalyticsEventPassword);
            Assert.Equal("Event#Pass1", AES.DecryptPasswordString(copy.MilestoneAnalyticsEvent.MilestoneAnalyticsEventPassword));

            // Once saved, the converted file is not converted again.
            StringWriter saved = new StringWriter();
            serializer.Serialize(saved, copy);
            AnalyticsStreamingServer.ServiceSettings reloaded = (AnalyticsStreamingServer.ServiceSettings)serializer.Deserialize(new StringReader(saved.ToString()));
            // The saved file carries EncType1, so a clone of it compares equal and nothing is
            // converted again.
            Assert.True(((AnalyticsStreamingServer.ServiceSettings)reloaded.Clone()).IsEquals(reloaded, out valid));
        }
    }
}
