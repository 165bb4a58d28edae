/*
 * Defines the root object that gathers the configuration of a VM system: version and encryption
 * markers, the management server settings, the year plan, the ANPR settings and one list for each
 * kind of configured item. The constructor stamps VersionConfig from the running assembly and
 * creates every list and nested object empty. Clone starts from MemberwiseClone, then replaces
 * each list with a new one filled with per-item Clone results and clones the three single nested
 * objects, so the copy shares none of these containers with the source.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

namespace GARVAREN.VM.SysConf
{
    /// <summary>
    /// A new property of reference type must be created in the constructor and copied in Clone as
    /// well; otherwise MemberwiseClone leaves the clone and the original pointing at the same
    /// object, and a change through one shows in the other.
    /// </summary>
    public class VMSystem : ICloneable
    {
        /// <summary>
        /// Die Version der Konfigurationsdatei wird über diese Variable abgebildet. 
        /// Äderungen werden durch den Deploy-Commander vorgenommen.
        /// </summary>
        public string VersionConfig { get; set; }
        /// <summary>
        /// The constructor does not set this, so it is null on a new instance; Clone shares the
        /// same string with the copy through MemberwiseClone.
        /// </summary>
        public string Filename { get; set; }


        /// <summary>Stellt die Art der Verschlüsselung dar, welche für das komplette System gilt.</summary>
        public CryptoInfo CryptoInfo { get; set; }


        /// <summary>
        /// An enum, so MemberwiseClone gives the clone its own value; a new instance holds 0, which
        /// is Compatibilty.VMSystem.
        /// </summary>
        public Compatibilty Compatibilty { get; set; }


        /// <summary>
        /// A single nested object, unlike the lists below; Clone calls Management.Clone directly,
        /// so Management must not be null when cloning.
        /// </summary>
        public ManagementServerCnf Management { get; set; }
        /// <summary>
        /// Each list has a public setter, so callers can replace it; assigning null makes the
        /// matching foreach in Clone throw NullReferenceException.
        /// </summary>
        public List<ManagementServer> ManagementServerList { get; set; }
        public List<DeviceServerCnf> DeviceServerList { get; set; }
        public List<MultiSiteStreamingServer> MultiSiteStreamingServerList { get; set; }
        public List<SubSystem> SubSystemList { get; set; }
        public List<IODevice> IODeviceList { get; set; }

        public List<Door> DoorList { get; set; }
        public List<AccessPoint> AccessPointList { get; set; }
        public List<AreaInfo> AreaInfoList { get; set; }
        public List<UserGroup> UserGroupList { get; set; }
        public List<WeeklySchedule> WeekleyScheduleList { get; set; }
        /// <summary>
        /// A single nested object cloned through YearPlan.Clone, so it too must be non-null before
        /// Clone is called.
        /// </summary>
        public YearPlan YearPlan { get; set; }
        public List<RecordingProfile> RecordingProfileList { get; set; }
        public List<TimerEventProfile> TimerEventProfileList { get; set; }
        public List<CameraGroup> CameraGroupList { get; set; }
        public List<InputGroup> InputGroupList { get; set; }
        public List<OutputGroup> OutputGroupList { get; set; }
        public List<Sequence> SequenceList { get; set; }
        public List<ClientConfig> ClientConfigList { get; set; }
        public List<ClientView> ClientViewList { get; set; }
        public List<Siteplan> SiteplanList { get; set; }
        public List<UserButton> UserButtonList { get; set; }
        public List<UserMeasure> UserMeasureList { get; set; }
        public List<WallConfig> WallConfigList { get; set; }
        public List<Monitor> MonitorList { get; set; }
        public List<Service> VMServices { get; set; }

        /// <summary>Die Konfigurationen des ANPR-Applications wird hier hinterlegt.</summary>
        public ANPRApplication ANPRApplication { get; set; }




        /// <summary>
        /// Leaves no list or nested object null; Clone depends on this, because it enumerates every
        /// list and calls Clone on Management, YearPlan and ANPRApplication without checks.
        /// </summary>
        public VMSystem()
        {
            // GetExecutingAssembly resolves to the assembly that holds this constructor, so
            // VersionConfig gets that assembly's four-part version as a dotted string; a caller
            // can overwrite it later through the public setter.
            VersionConfig = Assembly.GetExecutingAssembly().GetName().Version.ToString();

            Management = new ManagementServerCnf();
            ManagementServerList = new List<ManagementServer>();
            DeviceServerList = new List<DeviceServerCnf>();
            MultiSiteStreamingServerList = new List<MultiSiteStreamingServer>();
            SubSystemList = new List<SubSystem>();
            IODeviceList = new List<IODevice>();
            DoorList = new List<Door>();
            AccessPointList = new List<AccessPoint>();
            AreaInfoList = new List<AreaInfo>();
            UserGroupList = new List<UserGroup>();
            WeekleyScheduleList = new List<WeeklySchedule>();
            YearPlan = new YearPlan();
            RecordingProfileList = new List<RecordingProfile>();
            TimerEventProfileList = new List<TimerEventProfile>();
            CameraGroupList = new List<CameraGroup>() ;
            InputGroupList = new List<InputGroup>();
            OutputGroupList = new List<OutputGroup>();
            SequenceList = new List<Sequence>();
            ClientConfigList = new List<ClientConfig>();
            ClientViewList = new List<ClientView>() ;
            SiteplanList = new List<Siteplan>();
            UserButtonList = new List<UserButton>();
            UserMeasureList = new List<UserMeasure>();
            WallConfigList = new List<WallConfig>();
            MonitorList = new List<Monitor>();
            VMServices = new List<Service>();

            // ANPRApplication's own constructor creates its empty ANPRAppLists, so the nested
            // chain is ready for ANPRApplication.Clone.
            ANPRApplication = new ANPRApplication();

        }



        #region ICloneable Member


        /// <summary>
        /// Returns object, as ICloneable requires, so callers cast the result back to VMSystem;
        /// each copied list keeps the order and length of its source list.
        /// </summary>
        public object Clone()
        {
            // At this point the copy holds the strings and enum values, and also the same
            // references to every list and nested object as the source; each of those references
            // is replaced below, and any one left out would stay shared.
            VMSystem retPtr = (VMSystem)this.MemberwiseClone();

            retPtr.Management = (ManagementServerCnf)this.Management.Clone();

            // Each block follows the same pattern: a new empty list, then one Clone per source
            // item, in order. An object that appears twice in the source becomes two separate
            // copies; for example, a list [A, A] yields two clones that no longer refer to one
            // object. A null item throws.
            retPtr.ManagementServerList = new List<ManagementServer>();
            foreach (ManagementServer val in this.ManagementServerList)
            {
                retPtr.ManagementServerList.Add((ManagementServer)val.Clone());
            }

            retPtr.DeviceServerList = new List<DeviceServerCnf>();
            foreach (DeviceServerCnf val in this.DeviceServerList)
            {
                retPtr.DeviceServerList.Add((DeviceServerCnf)val.Clone());
            }

            retPtr.MultiSiteStreamingServerList = new List<MultiSiteStreamingServer>();
            foreach (MultiSiteStreamingServer val in this.MultiSiteStreamingServerList)
            {
                retPtr.MultiSiteStreamingServerList.Add((MultiSiteStreamingServer)val.Clone());
            }

            retPtr.SubSystemList = new List<SubSystem>();
            foreach (SubSystem val in this.SubSystemList)
            {
                retPtr.SubSystemList.Add((SubSystem)val.Clone());
            }

            retPtr.IODeviceList = new List<IODevice>();
            foreach (IODevice val in this.IODeviceList)
            {
                retPtr.IODeviceList.Add((IODevice)val.Clone());
            }

            retPtr.DoorList = new List<Door>();
            foreach (Door val in this.DoorList)
            {
                retPtr.DoorList.Add((Door)val.Clone());
            }

            retPtr.AccessPointList = new List<AccessPoint>();
            foreach (AccessPoint val in this.AccessPointList)
            {
                retPtr.AccessPointList.Add((AccessPoint)val.Clone());
            }

            retPtr.AreaInfoList = new List<AreaInfo>();
            foreach (AreaInfo val in this.AreaInfoList)
            {
                retPtr.AreaInfoList.Add((AreaInfo)val.Clone());
            }

            retPtr.UserGroupList = new List<UserGroup>();
            foreach (UserGroup val in this.UserGroupList)
            {
                retPtr.UserGroupList.Add((UserGroup)val.Clone());
            }

            retPtr.WeekleyScheduleList = new List<WeeklySchedule>();
            foreach (WeeklySchedule val in this.WeekleyScheduleList)
            {
                retPtr.WeekleyScheduleList.Add((WeeklySchedule)val.Clone());
            }

            // YearPlan is cloned between the list blocks, like Management; the order of these
            // steps does not matter, since each one reads only from this and writes only its own
            // property of retPtr.
            retPtr.YearPlan = (YearPlan)this.YearPlan.Clone();

            retPtr.RecordingProfileList = new List<RecordingProfile>();
            foreach (RecordingProfile val in this.RecordingProfileList)
            {
                retPtr.RecordingProfileList.Add((RecordingProfile)val.Clone());
            }

            retPtr.TimerEventProfileList = new List<TimerEventProfile>();
            foreach (TimerEventProfile val in this.TimerEventProfileList)
            {
                retPtr.TimerEventProfileList.Add((TimerEventProfile)val.Clone());
            }

            // How deep each item is copied depends on that item's own Clone; this method only
            // makes sure that each list object is new and each item is a fresh Clone result.
            retPtr.CameraGroupList = new List<CameraGroup>();
            foreach (CameraGroup val in this.CameraGroupList)
            {
                retPtr.CameraGroupList.Add((CameraGroup)val.Clone());
            }

            retPtr.InputGroupList = new List<InputGroup>();
            foreach (InputGroup val in this.InputGroupList)
            {
                retPtr.InputGroupList.Add((InputGroup)val.Clone());
            }

            retPtr.OutputGroupList = new List<OutputGroup>();
            foreach (OutputGroup val in this.OutputGroupList)
            {
                retPtr.OutputGroupList.Add((OutputGroup)val.Clone());
            }

            retPtr.SequenceList = new List<Sequence>();
            foreach (Sequence val in this.SequenceList)
            {
                retPtr.SequenceList.Add((Sequence)val.Clone());
            }

            retPtr.ClientConfigList = new List<ClientConfig>();
            foreach (ClientConfig val in this.ClientConfigList)
            {
                retPtr.ClientConfigList.Add((ClientConfig)val.Clone());
            }

            retPtr.ClientViewList = new List<ClientView>();
            foreach (ClientView val in this.ClientViewList)
            {
                retPtr.ClientViewList.Add((ClientView)val.Clone());
            }

            retPtr.SiteplanList = new List<Siteplan>();
            foreach (Siteplan val in this.SiteplanList)
            {
                retPtr.SiteplanList.Add((Siteplan)val.Clone());
            }

            retPtr.UserButtonList = new List<UserButton>();
            foreach (UserButton val in this.UserButtonList)
            {
                retPtr.UserButtonList.Add((UserButton)val.Clone());
            }

            retPtr.UserMeasureList = new List<UserMeasure>();
            foreach (UserMeasure val in this.UserMeasureList)
            {
                retPtr.UserMeasureList.Add((UserMeasure)val.Clone());
            }

            retPtr.WallConfigList = new List<WallConfig>();
            foreach (WallConfig val in this.WallConfigList)
            {
                retPtr.WallConfigList.Add((WallConfig)val.Clone());
            }

            retPtr.MonitorList = new List<Monitor>();
            foreach (Monitor val in this.MonitorList)
            {
                retPtr.MonitorList.Add((Monitor)val.Clone());
            }

            retPtr.VMServices = new List<Service>();
            foreach (Service val in this.VMServices)
            {
                retPtr.VMServices.Add((Service)val.Clone());
            }
            
            // ANPRApplication.Clone rebuilds ANPRAppLists and clones each LPRList, which in turn
            // rebuilds its entry and camera-id lists, so the ANPR lists are copied down to their
            // entries.
            retPtr.ANPRApplication = (ANPRApplication)this.ANPRApplication.Clone();

            return retPtr;
        }
        #endregion
    }
}
