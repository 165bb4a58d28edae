/*
 * Holds one set of per-resource access settings tied to a management server UID, builds a default
 * instance, and makes independent copies of it. For each kind of resource there is a pair: a bool
 * "all" flag and a list of UInt32 UIDs. The constructor gives every list an empty, non-null
 * instance and sets most of the flags to true. The public properties pass straight through to the
 * fields and do no checks. Clone relies on every list being non-null. Its copies share no list
 * with the source, so changing one never changes the other.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace GARVAREN.VM.SysConf
{
    /// <summary>
    /// A mutable settings object. Nothing in the class connects a flag to its list or limits which
    /// UIDs a list may hold; callers decide how each pair is read and filled.
    /// </summary>
    public class SubmanagementResources
    {
        /// <summary>
        /// Not assigned in the constructor, so a new instance carries 0 until a caller sets it.
        /// Clone copies it by value through MemberwiseClone.
        /// </summary>
        private UInt32 managementServerUID;

        /// <summary>
        /// First of the bool-plus-list pairs repeated below. The constructor sets this flag to
        /// true, and Clone copies flags by value, so a copy starts with the source's flag state.
        /// </summary>
        private bool userGroupManAccessAllCameras;
        /// <summary>
        /// Holds UIDs as plain UInt32 values in insertion order. List does not reject duplicates,
        /// so the same UID added twice is stored twice, and Clone copies both entries.
        /// </summary>
        private List<UInt32> userGroupManAccessCameraList;

        /// <summary>
        /// Same pattern as above, for the separate pan-tilt camera set. It has its own flag and
        /// list, independent of the general camera pair.
        /// </summary>
        private bool userGroupManAccessAllPTCameras;
        private List<UInt32> userGroupManAccessPTCameraList;

        private bool userGroupManAccessAllAudioLive;
        private List<UInt32> userGroupManAccessAudioLiveList;

        /// <summary>
        /// This pair, like the others, is copied by Clone into a fresh list.
        /// </summary>
        private bool userGroupPlayLiveRecordingsAllCameras;
        private List<UInt32> userGroupPlayLiveRecordingsCameraList;

        private bool userGroupManAccessAllAudioPlayback;
        private List<UInt32> userGroupManAccessAudioPlaybackList;

        /// <summary>
        /// Group-level counterpart to the camera pairs. Its list stores group UIDs and is kept
        /// apart from the camera UID lists.
        /// </summary>
        private bool userGroupAccessAllCameraGroups;
        private List<UInt32> userGroupCameraGroupList;

        private bool userGroupAccessAllInputs;
        private List<UInt32> userGroupInputList;

        private bool userGroupAccessAllInputGroups;
        private List<UInt32> userGroupInputGroupList;

        private bool userGroupAccessAllOutputs;
        private List<UInt32> userGroupOutputList;

        private bool userGroupAccessAllOuputGroups;
        private List<UInt32> userGroupOutputGroupList;

        /// <summary>
        /// Door pair. It follows the same true-by-default flag and empty-list start as the other
        /// pairs.
        /// </summary>
        private bool userGroupControlAllDoors;
        private List<UInt32> userGroupDoorList;

        private bool userGroupAllAccessPoints;
        private List<UInt32> userGroupAccessPointList;

        private bool userGroupAccessAllClientViews;
        private List<UInt32> userGroupClientViewList;

        private bool userGroupAccessAllSiteplans;
        private List<UInt32> userGroupSiteplanList;

        private bool userGroupAccessAllSequences;
        private List<UInt32> userGroupSequenceList;

        /// <summary>
        /// The constructor never assigns this flag, so a new instance holds the bool default of
        /// false here, while the 21 flags it does assign start as true. Its list still starts empty
        /// like the rest.
        /// </summary>
        private bool userGroupAccessAllUserGroups;
        private List<UInt32> userGroupUserGroupList;

        private bool userGroupAccessAllUserButtons;
        private List<UInt32> userGroupUserButtonList;

        /// <summary>
        /// First of the four alarm-event pairs (cameras, inputs, doors, access points). They are
        /// stored separately from the access pairs above, so a UID may appear in both an access
        /// list and an alarm list.
        /// </summary>
        private bool userGroupAlarmEventsAllCameras;
        private List<UInt32> userGroupAlarmCameraList;

        private bool userGroupAlarmEventsAllInputs;
        private List<UInt32> userGroupAlarmInputsList;

        private bool userGroupAlarmEventsAllDoors;
        private List<UInt32> userGroupAlarmDoorList;

        private bool userGroupAlarmEventsAllAccessPoints;
        private List<UInt32> userGroupAlarmAccessPointList;

        /// <summary>
        /// Last pair. Its list is the final one Clone rebuilds before returning.
        /// </summary>
        private bool userGroupPlaybackTimeLimitAllCameras;
        private List<UInt32> userGroupPlaybackTimeLimitCameraList;

        /// <summary>
        /// Each property reads or writes its backing field directly, with no validation or change
        /// notification.
        /// </summary>
        public UInt32 ManagementServerUID { get => managementServerUID; set => managementServerUID = value; }
        public bool UserGroupManAccessAllCameras { get => userGroupManAccessAllCameras; set => userGroupManAccessAllCameras = value; }
        /// <summary>
        /// The getter returns the stored List itself, not a copy, so Add or Remove on the returned
        /// list changes this object. The setter stores whatever reference it gets, null included. A
        /// null list makes Clone throw when its foreach reaches that field.
        /// </summary>
        public List<UInt32> UserGroupManAccessCameraList { get => userGroupManAccessCameraList; set => userGroupManAccessCameraList = value; }
        public bool UserGroupManAccessAllPTCameras { get => userGroupManAccessAllPTCameras; set => userGroupManAccessAllPTCameras = value; }
        public List<UInt32> UserGroupManAccessPTCameraList { get => userGroupManAccessPTCameraList; set => userGroupManAccessPTCameraList = value; }
        public bool UserGroupManAccessAllAudioLive { get => userGroupManAccessAllAudioLive; set => userGroupManAccessAllAudioLive = value; }
        public List<UInt32> UserGroupManAccessAudioLiveList { get => userGroupManAccessAudioLiveList; set => userGroupManAccessAudioLiveList = value; }
        public bool UserGroupPlayLiveRecordingsAllCameras { get => userGroupPlayLiveRecordingsAllCameras; set => userGroupPlayLiveRecordingsAllCameras = value; }
        public List<UInt32> UserGroupPlayLiveRecordingsCameraList { get => userGroupPlayLiveRecordingsCameraList; set => userGroupPlayLiveRecordingsCameraList = value; }
        public bool UserGroupManAccessAllAudioPlayback { get => userGroupManAccessAllAudioPlayback; set => userGroupManAccessAllAudioPlayback = value; }
        public List<UInt32> UserGroupManAccessAudioPlaybackList { get => userGroupManAccessAudioPlaybackList; set => userGroupManAccessAudioPlaybackList = value; }
        public bool UserGroupAccessAllCameraGroups { get => userGroupAccessAllCameraGroups; set => userGroupAccessAllCameraGroups = value; }
        public List<UInt32> UserGroupCameraGroupList { get => userGroupCameraGroupList; set => userGroupCameraGroupList = value; }
        public bool UserGroupAccessAllInputs { get => userGroupAccessAllInputs; set => userGroupAccessAllInputs = value; }
        public List<UInt32> UserGroupInputList { get => userGroupInputList; set => userGroupInputList = value; }
        public bool UserGroupAccessAllInputGroups { get => userGroupAccessAllInputGroups; set => userGroupAccessAllInputGroups = value; }
        public List<UInt32> UserGroupInputGroupList { get => userGroupInputGroupList; set => userGroupInputGroupList = value; }
        public bool UserGroupAccessAllOutputs { get => userGroupAccessAllOutputs; set => userGroupAccessAllOutputs = value; }
        public List<UInt32> UserGroupOutputList { get => userGroupOutputList; set => userGroupOutputList = value; }
        public bool UserGroupAccessAllOuputGroups { get => userGroupAccessAllOuputGroups; set => userGroupAccessAllOuputGroups = value; }
        public List<UInt32> UserGroupOutputGroupList { get => userGroupOutputGroupList; set => userGroupOutputGroupList = value; }
        public bool UserGroupControlAllDoors { get => userGroupControlAllDoors; set => userGroupControlAllDoors = value; }
        public List<UInt32> UserGroupDoorList { get => userGroupDoorList; set => userGroupDoorList = value; }
        public bool UserGroupAllAccessPoints { get => userGroupAllAccessPoints; set => userGroupAllAccessPoints = value; }
        public List<UInt32> UserGroupAccessPointList { get => userGroupAccessPointList; set => userGroupAccessPointList = value; }
        public bool UserGroupAccessAllClientViews { get => userGroupAccessAllClientViews; set => userGroupAccessAllClientViews = value; }
        public List<UInt32> UserGroupClientViewList { get => userGroupClientViewList; set => userGroupClientViewList = value; }
        public bool UserGroupAccessAllSiteplans { get => userGroupAccessAllSiteplans; set => userGroupAccessAllSiteplans = value; }
        public List<UInt32> UserGroupSiteplanList { get => userGroupSiteplanList; set => userGroupSiteplanList = value; }
        public bool UserGroupAccessAllSequences { get => userGroupAccessAllSequences; set => userGroupAccessAllSequences = value; }
        public List<UInt32> UserGroupSequenceList { get => userGroupSequenceList; set => userGroupSequenceList = value; }
        public bool UserGroupAccessAllUserGroups { get => userGroupAccessAllUserGroups; set => userGroupAccessAllUserGroups = value; }
        public List<UInt32> UserGroupUserGroupList { get => userGroupUserGroupList; set => userGroupUserGroupList = value; }
        public bool UserGroupAccessAllUserButtons { get => userGroupAccessAllUserButtons; set => userGroupAccessAllUserButtons = value; }
        public List<UInt32> UserGroupUserButtonList { get => userGroupUserButtonList; set => userGroupUserButtonList = value; }
        public bool UserGroupAlarmEventsAllCameras { get => userGroupAlarmEventsAllCameras; set => userGroupAlarmEventsAllCameras = value; }
        public List<UInt32> UserGroupAlarmCameraList { get => userGroupAlarmCameraList; set => userGroupAlarmCameraList = value; }
        public bool UserGroupAlarmEventsAllInputs { get => userGroupAlarmEventsAllInputs; set => userGroupAlarmEventsAllInputs = value; }
        public List<UInt32> UserGroupAlarmInputsList { get => userGroupAlarmInputsList; set => userGroupAlarmInputsList = value; }
        public bool UserGroupAlarmEventsAllDoors { get => userGroupAlarmEventsAllDoors; set => userGroupAlarmEventsAllDoors = value; }
        public List<UInt32> UserGroupAlarmDoorList { get => userGroupAlarmDoorList; set => userGroupAlarmDoorList = value; }
        public bool UserGroupAlarmEventsAllAccessPoints { get => userGroupAlarmEventsAllAccessPoints; set => userGroupAlarmEventsAllAccessPoints = value; }
        public List<UInt32> UserGroupAlarmAccessPointList { get => userGroupAlarmAccessPointList; set => userGroupAlarmAccessPointList = value; }
        public bool UserGroupPlaybackTimeLimitAllCameras { get => userGroupPlaybackTimeLimitAllCameras; set => userGroupPlaybackTimeLimitAllCameras = value; }
        public List<UInt32> UserGroupPlaybackTimeLimitCameraList { get => userGroupPlaybackTimeLimitCameraList; set => userGroupPlaybackTimeLimitCameraList = value; }

       
        /// <summary>
        /// Builds the default state. All 22 lists become empty, non-null lists, and 21 flags become
        /// true. ManagementServerUID and the user-group flag keep their type defaults.
        /// </summary>
        public SubmanagementResources()
        {
            // Creating every list here means property getters and Clone see an empty list, not
            // null, on a fresh object. For example, a new instance's Count is 0 on each list.
            this.userGroupManAccessCameraList = new List<uint>();
            this.userGroupManAccessPTCameraList = new List<uint>();
            this.userGroupManAccessAudioLiveList = new List<uint>();
            this.userGroupPlayLiveRecordingsCameraList = new List<uint>();
            this.userGroupManAccessAudioPlaybackList = new List<uint>();
            this.userGroupCameraGroupList = new List<uint>();
            this.userGroupInputList = new List<uint>();
            this.userGroupInputGroupList = new List<uint>();
            this.userGroupOutputList = new List<uint>();
            this.userGroupOutputGroupList = new List<uint>();
            this.userGroupDoorList = new List<uint>();
            this.userGroupAccessPointList = new List<uint>();
            this.userGroupSequenceList = new List<uint>();
            this.userGroupUserGroupList = new List<uint>();
            this.userGroupClientViewList = new List<uint>();
            this.userGroupSiteplanList = new List<uint>();
            this.userGroupUserButtonList = new List<uint>();
            this.userGroupAlarmCameraList = new List<uint>();
            this.userGroupAlarmInputsList = new List<uint>();
            this.userGroupAlarmDoorList = new List<uint>();
            this.userGroupAlarmAccessPointList = new List<uint>();
            this.userGroupPlaybackTimeLimitCameraList = new List<uint>();

            // Flags are assigned after the lists. The order does not matter, because no assignment
            // here reads another field.
            this.userGroupManAccessAllCameras = true;
            this.userGroupManAccessAllPTCameras = true;
            this.userGroupManAccessAllAudioLive = true;
            this.userGroupPlayLiveRecordingsAllCameras = true;
            this.userGroupManAccessAllAudioPlayback = true;
            this.userGroupAccessAllCameraGroups = true;
            this.userGroupAccessAllInputs = true;
            // Goes through the property rather than the field. The setter only assigns the field,
            // so the result is the same as a direct field write.
            this.UserGroupAccessAllInputGroups = true;
            this.userGroupAccessAllOutputs = true;
            this.userGroupAccessAllOuputGroups = true;
            this.userGroupControlAllDoors = true;
            this.userGroupAllAccessPoints = true;
            this.userGroupAccessAllClientViews = true;
            this.userGroupAccessAllSiteplans = true;
            this.userGroupAccessAllSequences = true;
            this.userGroupAccessAllUserButtons = true;
            this.userGroupAlarmEventsAllCameras = true;
            this.userGroupAlarmEventsAllInputs = true;
            this.userGroupAlarmEventsAllDoors = true;
            this.userGroupAlarmEventsAllAccessPoints = true;
            this.userGroupPlaybackTimeLimitAllCameras = true;
            
        }

        /// <summary>
        /// Returns a deep copy as object, so callers must cast back to SubmanagementResources.
        /// Scalars come across by MemberwiseClone. Each list is then replaced with a new list
        /// holding the same UIDs. Example: if the source camera list is {5, 7} and the copy later
        /// adds 9, the source still holds {5, 7}.
        /// </summary>
        public object Clone()
        {
            // MemberwiseClone copies every field in one step: ManagementServerUID and all flags by
            // value, but the lists only by reference. Right after this call both objects still
            // share all 22 lists, which is why each one is replaced below.
            SubmanagementResources newObject = (SubmanagementResources)this.MemberwiseClone();
            // Swapping in a new list before copying breaks the shared reference left by
            // MemberwiseClone. Without it, editing the clone's list would also edit the source's.
            newObject.userGroupManAccessCameraList = new List<uint>();
            // Iterates the source's own list. If a caller set this field to null through the
            // property, foreach throws NullReferenceException and Clone returns nothing.
            foreach (UInt32 uid in this.userGroupManAccessCameraList)
            {
                // UInt32 is a value type, so adding each element copies the number itself. The new
                // list has no link to the old list's storage, and the order and any duplicates are
                // kept.
                newObject.userGroupManAccessCameraList.Add(uid);
            }
            // Each block from here on repeats the same replace-then-copy step for one list. A list
            // left out of this sequence would stay shared between the source and the copy.
            newObject.userGroupManAccessPTCameraList = new List<uint>();
            foreach (UInt32 uid in this.userGroupManAccessPTCameraList)
            {
                newObject.userGroupManAccessPTCameraList.Add(uid);
            }
            newObject.userGroupManAccessAudioLiveList = new List<uint>();
            foreach (UInt32 uid in this.userGroupManAccessAudioLiveList)
            {
                newObject.userGroupManAccessAudioLiveList.Add(uid);
            }
            newObject.userGroupPlayLiveRecordingsCameraList = new List<uint>();
            foreach (UInt32 uid in this.userGroupPlayLiveRecordingsCameraList)
            {
                newObject.userGroupPlayLiveRecordingsCameraList.Add(uid);
            }
            newObject.userGroupManAccessAudioPlaybackList = new List<uint>();
            foreach (UInt32 uid in this.userGroupManAccessAudioPlaybackList)
            {
                newObject.userGroupManAccessAudioPlaybackList.Add(uid);
            }
            newObject.userGroupCameraGroupList = new List<uint>();
            foreach (UInt32 uid in this.userGroupCameraGroupList)
            {
                newObject.userGroupCameraGroupList.Add(uid);
            }
            newObject.userGroupInputList = new List<uint>();
            foreach (UInt32 uid in this.userGroupInputList)
            {
                newObject.userGroupInputList.Add(uid);
            }
            newObject.userGroupInputGroupList = new List<uint>();
            foreach (UInt32 uid in this.userGroupInputGroupList)
            {
                newObject.userGroupInputGroupList.Add(uid);
            }
            newObject.userGroupOutputList = new List<uint>();
            foreach (UInt32 uid in this.userGroupOutputList)
            {
                newObject.userGroupOutputList.Add(uid);
            }
            newObject.userGroupOutputGroupList = new List<uint>();
            foreach (UInt32 uid in this.userGroupOutputGroupList)
            {
                newObject.userGroupOutputGroupList.Add(uid);
            }
            newObject.userGroupDoorList = new List<uint>();
            foreach (UInt32 uid in this.userGroupDoorList)
            {
                newObject.userGroupDoorList.Add(uid);
            }
            newObject.userGroupAccessPointList = new List<uint>();
            foreach (UInt32 uid in this.userGroupAccessPointList)
            {
                newObject.userGroupAccessPointList.Add(uid);
            }
            newObject.userGroupSequenceList = new List<uint>();
            foreach (UInt32 uid in this.userGroupSequenceList)
            {
                newObject.userGroupSequenceList.Add(uid);
            }
            newObject.userGroupUserGroupList = new List<uint>();
            foreach (UInt32 uid in this.userGroupUserGroupList)
            {
                newObject.userGroupUserGroupList.Add(uid);
            }
            newObject.userGroupClientViewList = new List<uint>();
            foreach (UInt32 uid in this.userGroupClientViewList)
            {
                newObject.userGroupClientViewList.Add(uid);
            }
            newObject.userGroupSiteplanList = new List<uint>();
            foreach (UInt32 uid in this.userGroupSiteplanList)
            {
                newObject.userGroupSiteplanList.Add(uid);
            }
            newObject.userGroupUserButtonList = new List<uint>();
            foreach (UInt32 uid in this.userGroupUserButtonList)
            {
                newObject.userGroupUserButtonList.Add(uid);
            }
            // The alarm-event lists are rebuilt the same way as the access lists, so alarm
            // settings on a copy can be changed without touching the source.
            newObject.userGroupAlarmCameraList = new List<uint>();
            foreach (UInt32 uid in this.userGroupAlarmCameraList)
            {
                newObject.userGroupAlarmCameraList.Add(uid);
            }
            newObject.userGroupAlarmInputsList = new List<uint>();
            foreach (UInt32 uid in this.userGroupAlarmInputsList)
            {
                newObject.userGroupAlarmInputsList.Add(uid);
            }
            newObject.userGroupAlarmDoorList = new List<uint>();
            foreach (UInt32 uid in this.userGroupAlarmDoorList)
            {
                newObject.userGroupAlarmDoorList.Add(uid);
            }
            newObject.userGroupAlarmAccessPointList = new List<uint>();
            foreach (UInt32 uid in this.userGroupAlarmAccessPointList)
            {
                newObject.userGroupAlarmAccessPointList.Add(uid);
            }
            // Last list rebuilt. After this step the source and the copy share no mutable state.
            newObject.userGroupPlaybackTimeLimitCameraList = new List<uint>();
            foreach (UInt32 uid in this.userGroupPlaybackTimeLimitCameraList)
            {
                newObject.userGroupPlaybackTimeLimitCameraList.Add(uid);
            }

            // Returned typed as object.
            return newObject;
        }
	}
}
