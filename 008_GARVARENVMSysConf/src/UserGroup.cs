#region using

using System;
using System.Collections.Generic;
using System.Xml.Serialization;

#endregion

namespace GARVAREN.VM.SysConf
{
    /// <summary>
    /// UserGroup class
    /// </summary>
    [XmlInclude(typeof(UserGroupTypes))]
    [XmlInclude(typeof(UserGroupPriors))]
    [XmlInclude(typeof(User))]
    [XmlInclude(typeof(PageDefaultView))]
    [XmlInclude(typeof(RemoteClientControl))]
    [XmlInclude(typeof(SubmanagementResources))]
    public class UserGroup : ICloneable
    {
        /// <summary>
        /// UID of user group
        /// </summary>
        public uint UserGroupUID { get; set; }
        /// <summary>
        /// Active state
        /// </summary>
        public bool UserGroupActive { get; set; }
        /// <summary>
        /// Name of user group
        /// </summary>
        public string UserGroupName { get; set; }
        /// <summary>
        /// User group type
        /// </summary>
        public UserGroupTypes UserGroupType { get; set; }
        /// <summary>
        /// Description
        /// </summary>
        public string UserGroupDescription { get; set; }
        /// <summary>
        /// Priority
        /// </summary>
        public UserGroupPriors UserGroupPrior { get; set; }
        /// <summary>
        /// Change client view
        /// </summary>
        public bool UserGroupChangeClientView { get; set; }
        /// <summary>
        /// Primary. Change external client view
        /// </summary>
        public bool UserGroupChangeExtenalClientView { get; set; }
        /// <summary>
        /// Change detection
        /// </summary>
        public bool UserGroupChangeDetection { get; set; }
        /// <summary>
        /// Change configuration
        /// </summary>
        public bool UserGroupChangeConfiguration { get; set; }
        /// <summary>
        /// Change pan tilt positions
        /// </summary>
        public bool UserGroupChangePTPositions { get; set; }
        /// <summary>
        /// Auto pan tilt desselect
        /// </summary>
        public bool UserGroupAutoPTDeselect { get; set; }
        /// <summary>
        /// Auto pan tilt deselection time
        /// </summary>
        public int UserGroupAutoPTDeselectTime { get; set; }
        /// <summary>
        /// Pan Tilt Selection Prio exclusiv/Full
        /// </summary>
        public PanTiltSelectionPrior UserGroupPanTiltSelectionPrior { get; set; }
        /// <summary>
        /// Change activations
        /// </summary>
        public bool UserGroupChangeActivations { get; set; }
        /// <summary>
        /// Clear sabotage technologies
        /// </summary>
        public bool UserGroupClearSaboTech { get; set; }
        /// <summary>
        /// Changing from autopilot to manuell mode
        /// </summary>
        public bool UserGroupChangeAutoMan { get; set; }
        /// <summary>
        /// Play recordings
        /// </summary>
        public bool UserGroupPlayRecordings { get; set; }
        /// <summary>
        /// Clear single recordings
        /// </summary>
        public bool UserGroupClearRecordings { get; set; }
        /// <summary>
        /// Export Recordings
        /// </summary>
        public bool UserGroupExportRecordings { get; set; }

        /// <summary>
        /// Active Directory on/off
        /// </summary>
        public bool UserGroupActiveDirectoryAllowed { get; set; }
        /// <summary>
        /// Active Directory LDAPS encrypted or not
        /// </summary>
        public bool UserGroupActiveDirectoryLDAPS { get; set; }

        /// <summary>
        /// activate alarm buzzer
        /// </summary>
        public bool UserGroupActivateAlarmBuzzer { get; set; }
        /// <summary>
        /// Buzzer manuel off
        /// </summary>
        public bool UserGroupBuzzerManuell { get; set; }
        /// <summary>
        /// Buzzer time in seconds
        /// </summary>
        public int UserGroupBuzzerTime { get; set; }
        /// <summary>
        /// Quit alerts
        /// </summary>
        public bool UserGroupQuitAlerts { get; set; }
        /// <summary>
        /// Automatic alert quitting
        /// </summary>
        public bool UserGroupQuitAutomatic { get; set; }
        /// <summary>
        /// Automatic quit time in s
        /// </summary>
        public int UserGroupAutomaticQuitTime { get; set; }
        /// <summary>
        /// Alert accepted by manuell
        /// </summary>
        public bool UserGroupManAlertAccepting { get; set; }
        /// <summary>
        /// invert joystickTilt
        /// </summary>
        public bool UserGroupInvertJoystickTilt { get; set; }
        /// <summary>
        /// use multicast
        /// </summary>
        public bool UserGroupUseMulticast { get; set; }
        /// <summary>
        /// Priviledge user group
        /// </summary>
        public bool UserGroupPrivUser { get; set; }
        /// <summary>
        /// Allow close client
        /// </summary>
        public bool UserGroupCloseClient { get; set; }
        /// <summary>
        /// Not allowed to use the Disable camera button on Control Circle
        /// </summary>
        public bool UserGroupNotDisableCamera { get; set; }
        /// <summary>
        /// Time machine. Alt: Timestamp
        /// </summary>
        public bool UserGroupTimeMachine { get; set; }
        /// <summary>
        /// 3D Client
        /// </summary>
        public bool UserGroup3DClient { get; set; }
        /// <summary>
        /// Log Live view
        /// </summary>
        public bool UserGroupLogLiveDisplay { get; set; }
        /// <summary>
        /// Log sequencial view
        /// </summary>
        public bool UserGroupLogSequenzDisplay { get; set; }
        /// <summary>
        /// Log play back
        /// </summary>
        public bool UserGroupLogPlayBack { get; set; }
        /// <summary>
        /// Log user changed elements
        /// </summary>
        public bool UserGroupLogUserChangedElement { get; set; }
        /// <summary>
        /// Log Stream Timeout
        /// </summary>
        public bool UserGroupLogStreamTimeout { get; set; }
        /// <summary>
        /// Save single picture
        /// </summary>
        public bool UserGroupSaveSinglePicture { get; set; }
        /// <summary>
        /// Log manual recordings
        /// </summary>
        public bool UserGroupLogManualRec { get; set; }
        /// <summary>
        /// Access event list
        /// </summary>
        public bool UserGroupAccessEventList { get; set; }
        /// <summary>
        /// Time the control circle is beeing displayed after selecting a camera (in seconds)
        /// </summary>
        public uint UserGroupControlDisplayTime { get; set; }
        /// <summary>
        /// Terrain 3D Model
        /// </summary>
        public bool UserGroupTerrain3DModel { get; set; }
        /// <summary>
        /// disable privacy protection
        /// </summary>
        public bool UserGroupDisablePrivacyProtection { get; set; }
        /// <summary>
        /// Reserved1
        /// </summary>
        public bool UserGroupReserved1 { get; set; }
        /// <summary>
        /// Reserved2
        /// </summary>
        public bool UserGroupReserved2 { get; set; }

        /// <summary>
        /// Playback with time limit
        /// </summary>
        public bool UserGroupPlaybackWithTimeLimit { get; set; }

        /// <summary>
        /// Playback time limit in hours before the current time
        /// </summary>
        public int UserGroupPlaybackTimeLimit { get; set; }

        /// <summary>
        /// Audio auto switch on
        /// </summary>
        public bool UserGroupAudioAutoSwitchOn { get; set; }

        /// <summary>
        /// Time synchronization on web client started from central
        /// </summary>
        public bool UserGroupTimeSynchCentral { get; set; }

        /// <summary>
        /// Immediate page load for alarm on web client
        /// </summary>
        public bool UserGroupPageAutoAlarmSwitch { get; set; }

        /// <summary>
        /// Bei Kamerafreigabe die PT-Kameratmanipulation nicht zwingend setzen
        /// </summary>
        public bool UserGroupPTCameraMovedFreely { get; set; }

        /// <summary>
        /// Hohe Priorisierung für das Abholen von Events
        /// </summary>
        public bool UserGroupHightPriority { get; set; }
        /// <summary>
        /// UID of client config for exchange between local and main configuration
        /// </summary>
        public uint UserGroupClientConfigUID { get; set; }
        /// <summary>
        /// UID of input for user login fail input
        /// </summary>
        public uint UserGroupFailedInputUID { get; set; }
        /// <summary>
        /// List of users
        /// </summary>
        public List<User> UserGroupUserList { get; set; }
        /// <summary>
        /// Zugriff auf verdeckte Kameras freigeben
        /// </summary>
        public bool UserGroupViewBlockedCameras { get; set; }
        /// <summary>
        /// Zugang zum Backup erlaubt
        /// </summary>
        public bool UserGroupBackupAllowed { get; set; }
        /// <summary>
        /// Privatssphäre dauerhaft deaktiveren
        /// </summary>
        public bool UserGroupChangePrivacyIrreversible { get; set; }
        /// <summary>
        /// Change users
        /// </summary>
        public bool UserGroupChangeUsers { get; set; }
        /// <summary>
        /// Change own password
        /// </summary>
        public bool UserGroupChangeOwnPassword { get; set; }
        /// <summary>
        /// Change entrys of LPR list
        /// </summary>
        public bool UserGroupChangeLprListEntrys { get; set; }

        /// <summary>
        /// Play live recordings. All camwes
        /// </summary>
        public bool UserGroupPlayLiveRecordingsAllCameras { get; set; }
        /// <summary>
        /// Play live recordings. Available camera list
        /// </summary>
        public List<uint> UserGroupPlayLiveRecordingsCameraList { get; set; }
        /// <summary>
        /// Access all user buttons
        /// </summary>
        public bool UserGroupAccessAllUserButtons { get; set; }
        /// <summary>
        /// Free user buttons
        /// </summary>
        public List<uint> UserGroupUserButtonList { get; set; }
        /// <summary>
        /// free all cameras
        /// </summary>
        public bool UserGroupManAccessAllCameras { get; set; }
        /// <summary>
        /// free camera list
        /// </summary>
        public List<uint> UserGroupManAccessCameraList { get; set; }
        /// <summary>
        /// free all audio live
        /// </summary>
        public bool UserGroupManAccessAllAudioLive { get; set; }
        /// <summary>
        /// free audio list
        /// </summary>
        public List<uint> UserGroupManAccessAudioLiveList { get; set; }
        /// <summary>
        /// free all audio play back
        /// </summary>
        public bool UserGroupManAccessAllAudioPlayback { get; set; }
        /// <summary>
        /// free audio play back list
        /// </summary>
        public List<uint> UserGroupManAccessAudioPlaybackList { get; set; }
        /// <summary>
        /// free all PT cameras
        /// </summary>
        public bool UserGroupManAccessAllPTCameras { get; set; }
        /// <summary>
        /// free PT cameras
        /// </summary>
        public List<uint> UserGroupManAccessPTCameraList { get; set; }
        /// <summary>
        /// access all client views
        /// </summary>
        public bool UserGroupAccessAllClientViews { get; set; }
        /// <summary>
        /// available client views
        /// </summary>
        public List<uint> UserGroupClientViewList { get; set; }
        /// <summary>
        /// access all camera groups
        /// </summary>
        public bool UserGroupAccessAllCameraGroups { get; set; }

        /// <summary>
        /// Camera Groups
        /// </summary>
        public List<uint> UserGroupCameraGroupList { get; set; }
        /// <summary>
        /// access all inputs
        /// </summary>
        public bool UserGroupAccessAllInputs { get; set; }

        /// <summary>
        /// Inputs list
        /// </summary>
        public List<uint> UserGroupInputList { get; set; }
        /// <summary>
        /// access all input groups
        /// </summary>
        public bool UserGroupAccessAllInputGroups { get; set; }

        /// <summary>
        /// Input Groups list
        /// </summary>
        public List<uint> UserGroupInputGroupList { get; set; }
        /// <summary>
        /// access all outputs
        /// </summary>
        public bool UserGroupAccessAllOutputs { get; set; }

        /// <summary>
        /// Oputput list
        /// </summary>
        public List<uint> UserGroupOutputList { get; set; }
        /// <summary>
        /// access all output groups
        /// </summary>
        public bool UserGroupAccessAllOuputGroups { get; set; }

        /// <summary>
        /// Output groups list
        /// </summary>
        public List<uint> UserGroupOutputGroupList { get; set; }
        /// <summary>
        /// Control all doors
        /// </summary>
        public bool UserGroupControlAllDoors { get; set; }

        /// <summary>
        /// Door list
        /// </summary>
        public List<uint> UserGroupDoorList { get; set; }
        /// <summary>
        /// All Access Points
        /// </summary>
        public bool UserGroupAllAccessPoints { get; set; }

        /// <summary>
        /// Access Point list
        /// </summary>
        public List<uint> UserGroupAccessPointList { get; set; }
        /// <summary>
        /// Access all siteplans
        /// </summary>
        public bool UserGroupAccessAllSiteplans { get; set; }

        /// <summary>
        /// Siteplan list
        /// </summary>
        public List<uint> UserGroupSiteplanList { get; set; }
        /// <summary>
        /// Access all sequences
        /// </summary>
        public bool UserGroupAccessAllSequences { get; set; }

        /// <summary>
        /// Sequence list
        /// </summary>
        public List<uint> UserGroupSequenceList { get; set; }
        /// <summary>
        /// Access all user groups
        /// </summary>
        public bool UserGroupAccessAllUserGroups { get; set; }

        /// <summary>
        /// User group list
        /// </summary>
        public List<uint> UserGroupUserGroupList { get; set; }
        /// <summary>
        /// Access all managemnets
        /// </summary>
        public bool UserGroupAccessAllManagements { get; set; }

        /// <summary>
        /// Management list
        /// </summary>
        public List<uint> UserGroupManagementList { get; set; }
        /// <summary>
        /// List of SubmanagementResources
        /// </summary>
        public List<SubmanagementResources> UserGroupManagementResourceList { get; set; }
        /// <summary>
        /// Alarm events. All cameras
        /// </summary>
        public bool UserGroupAlarmEventsAllCameras { get; set; }

        /// <summary>
        /// list of cameras with special alarm events
        /// </summary>
        public List<uint> UserGroupAlarmCameraList { get; set; }
        /// <summary>
        /// Schedule for week plan of	list of cameras with special alarm events
        /// </summary>
        public uint UserGroupAlarmEventsCamerasWeeklyScheduleUID { get; set; }
        /// <summary>
        /// All cameras week plan active
        /// </summary>
        public bool UserGroupAlarmEventsAllCamerasWeekPlanActive { get; set; }

        /// <summary>
        /// list of cameras with special alarm events. Week plan active
        /// </summary>
        public List<uint> UserGroupAlarmCameraWeekPlanActiveList { get; set; }
        /// <summary>
        /// forward camera events to central
        /// </summary>
        public bool UserGroupAlarmEventsCamerasForwardCentral { get; set; }
        /// <summary>
        /// Camera events forward timeout input in s
        /// </summary>
        public int UserGroupAlarmEventsCamerasForwardTimeout { get; set; }
        /// <summary>
        /// Alarm events. All inputs
        /// </summary>
        public bool UserGroupAlarmEventsAllInputs { get; set; }
        /// <summary>
        /// List of inputs with special alarm events
        /// </summary>
        public List<uint> UserGroupAlarmInputsList { get; set; }
        /// <summary>
        /// 	 Schedule for week plan of special inputs
        /// </summary>
        public uint UserGroupAlarmEventsInputsWeeklyScheduleUID { get; set; }
        /// <summary>
        /// All inputs week plan active
        /// </summary>
        public bool UserGroupAlarmEventsAllInputsWeekPlanActive { get; set; }
        /// <summary>
        /// List of inputs with special alem events. Week plan active
        /// </summary>
        public List<uint> UserGroupAlarmInputWeekPlanActiveList { get; set; }
        /// <summary>
        /// Forward input events to central
        /// </summary>
        public bool UserGroupAlarmEventsInputsForwardCentral { get; set; }
        /// <summary>
        /// input events forward timeout input in s
        /// </summary>
        public int UserGroupAlarmEventsInputsForwardTimeout { get; set; }
        /// <summary>
        /// Alarm events. All doors
        /// </summary>
        public bool UserGroupAlarmEventsAllDoors { get; set; }
        /// <summary>
        /// List of doors with special alarm events
        /// </summary>
        public List<uint> UserGroupAlarmDoorList { get; set; }
        /// <summary>
        /// Schedule for week plan of special doors
        /// </summary>
        public uint UserGroupAlarmEventsDoorsWeeklyScheduleUID { get; set; }
        /// <summary>
        /// All doors week plan active
        /// </summary>
        public bool UserGroupAlarmEventsAllDoorsWeekPlanActive { get; set; }
        /// <summary>
        /// List of doors with special alarm events. Week plan active
        /// </summary>
        public List<uint> UserGroupAlarmDoorWeekPlanActiveList { get; set; }
        /// <summary>
        /// Forward door events to central
        /// </summary>
        public bool UserGroupAlarmEventsDoorsForwardCentral { get; set; }
        /// <summary>
        /// Door events forward timeout input in s
        /// </summary>
        public int UserGroupAlarmEventsDoorsForwardTimeout { get; set; }
        /// <summary>
        /// Alarm events. All access points
        /// </summary>
        public bool UserGroupAlarmEventsAllAccessPoints { get; set; }
        /// <summary>
        /// List of access points with special alarm events
        /// </summary>
        public List<uint> UserGroupAlarmAccessPointList { get; set; }
        /// <summary>
        /// Schedule for week plan of special access points
        /// </summary>
        public uint UserGroupAlarmEventsAccessPointsWeeklyScheduleUID { get; set; }
        /// <summary>
        /// All access points week plan active
        /// </summary>
        public bool UserGroupAlarmEventsAllAccessPointsWeekPlanActive { get; set; }
        /// <summary>
        /// List of access points with special alarm events. Week plan active
        /// </summary>
        public List<uint> UserGroupAlarmAccessPointWeekPlanActiveList { get; set; }
        /// <summary>
        /// Forward access point events to central
        /// </summary>
        public bool UserGroupAlarmEventsAccessPointsForwardCentral { get; set; }
        /// <summary>
        /// Access point events forward timeout input in s
        /// </summary>
        public int UserGroupAlarmEventsAccessPointsForwardTimeout { get; set; }
        /// <summary>
        /// Quit cause camera button list
        /// </summary>
        public List<QuitCause> QuitCauseCameraButtonList { get; set; }
        /// <summary>
        /// Quit cause inputs button list
        /// </summary>
        public List<QuitCause> QuitCauseInputsButtonList { get; set; }
        /// <summary>
        /// Quit cause door button list
        /// </summary>
        public List<QuitCause> QuitCauseDoorButtonList { get; set; }
        /// <summary>
        /// Quit cause access point button list
        /// </summary>
        public List<QuitCause> QuitCauseAccessPointButtonList { get; set; }

        /// <summary>
        /// List of client default view
        /// </summary>
        public List<PageDefaultView> UserGroupClientDefaultViewList { get; set; }

        /// <summary>
        /// List of remote client control
        /// </summary>
        public List<RemoteClientControl> UserGroupRemoteClientControlList { get; set; }

        /// <summary>
        /// Access single siteplan
        /// </summary>
        public bool UserGroupAccessSingleSitePlan { get; set; }

        /// <summary>
        /// List of wall config UIDs
        /// </summary>
        public List<uint> UserGroupWallConfigUIDList { get; set; }

        /// <summary>
        /// Playback with time limit. All cameras
        /// </summary>
        public bool UserGroupPlaybackTimeLimitAllCameras { get; set; }
        /// <summary>
        /// Playback time limit. Available camera list
        /// </summary>
        public List<uint> UserGroupPlaybackTimeLimitCameraList { get; set; }

        /// <summary>
        /// Camera Monitoring
        /// </summary>
        public bool UserGroupCameraMonitoring { get; set; }

        /// <summary>
        /// maximum time in minutes the display is on
        /// </summary>
        public uint UserGroupCameraMonitoringMaxMinutes { get; set; }

        /// <summary>
        /// track alarm to turn down the display
        /// </summary>
        public uint UserGroupCameraMonitoringInputUID { get; set; }

        /// <summary>
        /// write time in database
        /// </summary>
        public bool UserGroupCameraMonitoringWriteDB { get; set; }

        /// <summary>
        /// can camera monitoring settings changed
        /// </summary>
        public bool UserGroupCameraMonitoringPermanent { get; set; }

        /// <summary>
        /// can change all the cameras
        /// </summary>
        public bool UserGroupCameraMonitoringAllCameras { get; set; }

        /// <summary>
        /// list of cameras to monitor
        /// </summary>
        public List<uint> UserGroupMonitoringCameraList { get; set; }
        /// <summary>
        /// Custom Quit Button
        /// </summary>
        public bool UserGroupCustomQuitButton { get; set; }
        /// <summary>
        /// "new" UserGroup
        /// </summary>
        public UserGroup()
        {
            // The constructor gives every list an empty instance so that callers and Clone can
            // iterate without null checks, and it sets the defaults a freshly created group starts
            // with. The XML serializer also runs this constructor before it reads stored values,
            // so any field missing from older stored XML keeps the default assigned here.
            UserGroupUserList = new List<User>();
            UserGroupPlayLiveRecordingsCameraList = new List<uint>();
            UserGroupUserButtonList = new List<uint>();
            UserGroupManAccessCameraList = new List<uint>();
            UserGroupManAccessAudioLiveList = new List<uint>();
            UserGroupManAccessAudioPlaybackList = new List<uint>();
            UserGroupManAccessPTCameraList = new List<uint>();
            UserGroupClientViewList = new List<uint>();
            UserGroupCameraGroupList = new List<uint>();
            UserGroupInputList = new List<uint>();
            UserGroupInputGroupList = new List<uint>();
            UserGroupOutputList = new List<uint>();
            UserGroupOutputGroupList = new List<uint>();
            // A new group may control all doors, so UserGroupDoorList only matters once this flag
            // is cleared.
            UserGroupControlAllDoors = true;
            UserGroupDoorList = new List<uint>();
            // A new group has all access points, so UserGroupAccessPointList only matters once
            // this flag is cleared.
            UserGroupAllAccessPoints = true;
            UserGroupAccessPointList = new List<uint>();
            UserGroupSequenceList = new List<uint>();
            UserGroupUserGroupList = new List<uint>();
            UserGroupSiteplanList = new List<uint>();
            UserGroupAlarmCameraList = new List<uint>();
            UserGroupAlarmCameraWeekPlanActiveList = new List<uint>();
            UserGroupAlarmInputsList = new List<uint>();
            UserGroupAlarmInputWeekPlanActiveList = new List<uint>();
            // Alarm events for doors and access points, and their week-plan variants, start
            // enabled for all devices. Camera and input alarm flags are left at false.
            UserGroupAlarmEventsAllDoors = true;
            UserGroupAlarmDoorList = new List<uint>();
            UserGroupAlarmEventsAllAccessPoints = true;
            UserGroupAlarmAccessPointList = new List<uint>();
            UserGroupAlarmEventsAllDoorsWeekPlanActive = true;
            UserGroupAlarmDoorWeekPlanActiveList = new List<uint>();
            UserGroupAlarmEventsAllAccessPointsWeekPlanActive = true;
            UserGroupAlarmAccessPointWeekPlanActiveList = new List<uint>();
            QuitCauseCameraButtonList = new List<QuitCause>();
            QuitCauseInputsButtonList = new List<QuitCause>();
            QuitCauseDoorButtonList = new List<QuitCause>();
            QuitCauseAccessPointButtonList = new List<QuitCause>();
            UserGroupClientDefaultViewList = new List<PageDefaultView>();
            UserGroupRemoteClientControlList = new List<RemoteClientControl>();
            UserGroupWallConfigUIDList = new List<uint>();
            UserGroupManagementList = new List<uint>();
            UserGroupManagementResourceList = new List<SubmanagementResources>();
            // Playback is limited to 48 hours before the current time whenever
            // UserGroupPlaybackWithTimeLimit is set. That flag itself starts false.
            UserGroupPlaybackTimeLimit = 48;
            // The time limit covers all cameras by default, so
            // UserGroupPlaybackTimeLimitCameraList is only consulted when this flag is false.
            UserGroupPlaybackTimeLimitAllCameras = true;
            UserGroupPlaybackTimeLimitCameraList = new List<uint>();
            // Audio switches on automatically, and live and playback audio are open for all
            // sources by default. Their per-source lists start empty.
            UserGroupAudioAutoSwitchOn = true;
            UserGroupManAccessAllAudioLive = true;
            UserGroupManAccessAllAudioPlayback = true;
            //3.2.3 start
            UserGroupCameraMonitoringMaxMinutes = 60;
            // Camera monitoring defaults to a 60-minute maximum display time, a database write of
            // the time, and coverage of all cameras. Monitoring itself stays off until
            // UserGroupCameraMonitoring is set.
            UserGroupCameraMonitoringWriteDB = true;
            UserGroupCameraMonitoringAllCameras = true;
            UserGroupMonitoringCameraList = new List<uint>();
            //3.2.3 end
            //41.4.4
            UserGroupSaveSinglePicture = true;
            // New groups may save single pictures and access the event list.
            UserGroupAccessEventList = true;
            //43.0.0
            UserGroupControlDisplayTime = 4;
        }
        #region ICloneable Member

        /// <summary>
        /// Returns a deep copy for editing. Value-type and string fields are copied by
        /// MemberwiseClone. Every list is then replaced by a new list, so adding or removing
        /// entries on the clone never changes the original. A null list in this instance makes the
        /// matching foreach throw NullReferenceException.
        /// </summary>
        public object Clone()
        {
            // MemberwiseClone still shares each list with the original at this point. Every list
            // assigned below must be replaced, or the clone and the original will keep editing the
            // same collection.
            UserGroup clone = (UserGroup)this.MemberwiseClone();
            clone.UserGroupUserList = new List<User>();
            // Each User is cloned, so edits to a user in the clone stay out of the original group.
            foreach (User user in this.UserGroupUserList)
            {
                clone.UserGroupUserList.Add((User)user.Clone());
            }
            // UID lists hold uint values, so copying each element is enough to make the copy
            // independent.
            clone.UserGroupPlayLiveRecordingsCameraList = new List<uint>();
            foreach (uint i in this.UserGroupPlayLiveRecordingsCameraList)
            {
                clone.UserGroupPlayLiveRecordingsCameraList.Add(i);
            }
            clone.UserGroupUserButtonList = new List<uint>();
            foreach (uint i in this.UserGroupUserButtonList)
            {
                clone.UserGroupUserButtonList.Add(i);
            }
            clone.UserGroupManAccessCameraList = new List<uint>();
            foreach (uint i in this.UserGroupManAccessCameraList)
            {
                clone.UserGroupManAccessCameraList.Add(i);
            }
            clone.UserGroupManAccessAudioLiveList = new List<uint>();
            foreach (uint i in this.UserGroupManAccessAudioLiveList)
            {
                clone.UserGroupManAccessAudioLiveList.Add(i);
            }
            clone.UserGroupManAccessAudioPlaybackList = new List<uint>();
            foreach (uint i in this.UserGroupManAccessAudioPlaybackList)
            {
                clone.UserGroupManAccessAudioPlaybackList.Add(i);
            }
            clone.UserGroupManAccessPTCameraList = new List<uint>();
            foreach (uint i in this.UserGroupManAccessPTCameraList)
            {
                clone.UserGroupManAccessPTCameraList.Add(i);
            }
            clone.UserGroupClientViewList = new List<uint>();
            foreach (uint i in this.UserGroupClientViewList)
            {
                clone.UserGroupClientViewList.Add(i);
            }
            clone.UserGroupCameraGroupList = new List<uint>();
            foreach (uint i in this.UserGroupCameraGroupList)
            {
                clone.UserGroupCameraGroupList.Add(i);
            }
            clone.UserGroupInputList = new List<uint>();
            foreach (uint i in this.UserGroupInputList)
            {
                clone.UserGroupInputList.Add(i);
            }
            clone.UserGroupInputGroupList = new List<uint>();
            foreach (uint i in this.UserGroupInputGroupList)
            {
                clone.UserGroupInputGroupList.Add(i);
            }
            clone.UserGroupOutputList = new List<uint>();
            foreach (uint i in this.UserGroupOutputList)
            {
                clone.UserGroupOutputList.Add(i);
            }
            clone.UserGroupOutputGroupList = new List<uint>();
            foreach (uint i in this.UserGroupOutputGroupList)
            {
                clone.UserGroupOutputGroupList.Add(i);
            }
            clone.UserGroupDoorList = new List<uint>();
            foreach (uint i in this.UserGroupDoorList)
            {
                clone.UserGroupDoorList.Add(i);
            }
            clone.UserGroupAccessPointList = new List<uint>();
            foreach (uint i in this.UserGroupAccessPointList)
            {
                clone.UserGroupAccessPointList.Add(i);
            }
            clone.UserGroupSequenceList = new List<uint>();
            foreach (uint i in this.UserGroupSequenceList)
            {
                clone.UserGroupSequenceList.Add(i);
            }
            clone.UserGroupUserGroupList = new List<uint>();
            foreach (uint i in this.UserGroupUserGroupList)
            {
                clone.UserGroupUserGroupList.Add(i);
            }
            clone.UserGroupSiteplanList = new List<uint>();
            foreach (uint i in this.UserGroupSiteplanList)
            {
                clone.UserGroupSiteplanList.Add(i);
            }
            clone.UserGroupAlarmCameraList = new List<uint>();
            foreach (uint i in this.UserGroupAlarmCameraList)
            {
                clone.UserGroupAlarmCameraList.Add(i);
            }
            clone.UserGroupAlarmInputsList = new List<uint>();
            foreach (uint i in this.UserGroupAlarmInputsList)
            {
                clone.UserGroupAlarmInputsList.Add(i);
            }
            clone.UserGroupAlarmInputWeekPlanActiveList = new List<uint>();
            foreach (uint i in this.UserGroupAlarmInputWeekPlanActiveList)
            {
                clone.UserGroupAlarmInputWeekPlanActiveList.Add(i);
            }
            clone.UserGroupAlarmDoorList = new List<uint>();
            foreach (uint i in this.UserGroupAlarmDoorList)
            {
                clone.UserGroupAlarmDoorList.Add(i);
            }
            clone.UserGroupAlarmDoorWeekPlanActiveList = new List<uint>();
            foreach (uint i in this.UserGroupAlarmDoorWeekPlanActiveList)
            {
                clone.UserGroupAlarmDoorWeekPlanActiveList.Add(i);
            }
            clone.UserGroupAlarmAccessPointList = new List<uint>();
            foreach (uint i in this.UserGroupAlarmAccessPointList)
            {
                clone.UserGroupAlarmAccessPointList.Add(i);
            }
            clone.UserGroupAlarmAccessPointWeekPlanActiveList = new List<uint>();
            foreach (uint i in this.UserGroupAlarmAccessPointWeekPlanActiveList)
            {
                clone.UserGroupAlarmAccessPointWeekPlanActiveList.Add(i);
            }
            // Quit cause entries are added as they are, without calling Clone on them.
            clone.QuitCauseCameraButtonList = new List<QuitCause>();
            foreach (QuitCause item in this.QuitCauseCameraButtonList)
            {
                clone.QuitCauseCameraButtonList.Add(item);
            }
            clone.QuitCauseInputsButtonList = new List<QuitCause>();
            foreach (QuitCause item in this.QuitCauseInputsButtonList)
            {
                clone.QuitCauseInputsButtonList.Add(item);
            }
            clone.QuitCauseDoorButtonList = new List<QuitCause>();
            foreach (QuitCause item in this.QuitCauseDoorButtonList)
            {
                clone.QuitCauseDoorButtonList.Add(item);
            }
            clone.QuitCauseAccessPointButtonList = new List<QuitCause>();
            foreach (QuitCause item in this.QuitCauseAccessPointButtonList)
            {
                clone.QuitCauseAccessPointButtonList.Add(item);
            }
            clone.UserGroupClientDefaultViewList = new List<PageDefaultView>();
            // Default views are cloned one by one, so the copy owns its own PageDefaultView
            // objects.
            foreach (PageDefaultView defaultView in this.UserGroupClientDefaultViewList)
            {
                clone.UserGroupClientDefaultViewList.Add((PageDefaultView)defaultView.Clone());
            }
            clone.UserGroupRemoteClientControlList = new List<RemoteClientControl>();
            // Remote client control entries are cloned, so the copy owns its own instances.
            foreach (RemoteClientControl  control in this.UserGroupRemoteClientControlList)
            {
                clone.UserGroupRemoteClientControlList.Add((RemoteClientControl)control.Clone());
            }
            clone.UserGroupWallConfigUIDList = new List<uint>();
            foreach (uint i in this.UserGroupWallConfigUIDList)
            {
                clone.UserGroupWallConfigUIDList.Add(i);
            }
            clone.UserGroupManagementList = new List<uint>();
            foreach (uint i in this.UserGroupManagementList)
            {
                clone.UserGroupManagementList.Add(i);
            }
            clone.UserGroupManagementResourceList = new List<SubmanagementResources>();
            // Submanagement resources are cloned per entry, so the copy owns its own instances.
            foreach (SubmanagementResources i in this.UserGroupManagementResourceList)
            {
                clone.UserGroupManagementResourceList.Add((SubmanagementResources)i.Clone());
            }
            // This list is copied out of declaration order but still before return. Any list added
            // later needs the same replacement here.
            clone.UserGroupAlarmCameraWeekPlanActiveList = new List<uint>();
            foreach (uint i in this.UserGroupAlarmCameraWeekPlanActiveList)
            {
                clone.UserGroupAlarmCameraWeekPlanActiveList.Add(i);
            }
            clone.UserGroupPlaybackTimeLimitCameraList = new List<uint>();
            foreach (uint i in this.UserGroupPlaybackTimeLimitCameraList)
            {
                clone.UserGroupPlaybackTimeLimitCameraList.Add(i);
            }
            clone.UserGroupMonitoringCameraList = new List<uint>();
            foreach (uint i in this.UserGroupMonitoringCameraList)
            {
                clone.UserGroupMonitoringCameraList.Add(i);
            }
            return clone;
        }
        #endregion
    }
}
