/*
 * Holds the settings of one sequence as a plain data object with a public property for each field,
 * so XML serialization can read and write it, with SequenceType registered through XmlInclude. The
 * constructor gives both uint lists an empty instance. Clone copies every value field as it stands
 * and gives the copy its own lists, so the copy's camera and position entries can be edited
 * without changing the original's.
 */
#region using
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
#endregion

namespace GARVAREN.VM.SysConf
{
    /// <summary>
    /// Sequence class
    /// </summary>
    [XmlInclude(typeof(SequenceType))]
    public class Sequence:ICloneable
    {
        #region data
        private uint sequenceUID;
        private bool sequenceActive;
        private string sequenceName;
        private int sequenceStepTime;
        private uint sequenceNumber;
        private SequenceType sequenceType;
        /// <summary>
        /// Holds camera UIDs as plain uint values, kept in insertion order; duplicates are allowed
        /// because nothing here checks for them.
        /// </summary>
        private List<uint> sequenceCameraUIDList;
        private List<uint> sequencePTCameraPosList;
        #endregion
        #region Properties

        /// <summary>
        /// UID of sequence
        /// </summary>
        public uint SequenceUID
        {
            get { return sequenceUID; }
            set { sequenceUID = value; }
        }
        
        /// <summary>
        /// active state
        /// </summary>
        public bool SequenceActive
        {
            get { return sequenceActive; }
            set { sequenceActive = value; }
        }

        /// <summary>
        /// Name of sequence
        /// </summary>
        public string SequenceName
        {
            get { return sequenceName; }
            set { sequenceName = value; }
        }
        /// <summary>
        /// step time in ms
        /// </summary>
        public int SequenceStepTime
        {
            get { return sequenceStepTime; }
            set { sequenceStepTime = value; }
        }
        /// <summary>
        /// key number for activation with client buttons
        /// </summary>
        public uint SequenceNumber
        {
            get { return sequenceNumber; }
            set { sequenceNumber = value; }
        }

        /// <summary>
        /// sequence type stepping, cyclic, random
        /// </summary>
        public SequenceType SequenceType
        {
            get { return sequenceType; }
            set { sequenceType = value; }
        }
        /// <summary>
        /// List of camera UIDs
        /// </summary>
        public List<uint> SequenceCameraUIDList
        {
            get { return sequenceCameraUIDList; }
            set { sequenceCameraUIDList = value; }
        }
        /// <summary>
        /// List of PT camera positions 
        /// </summary>
        public List<uint> SequencePTCameraPosList
        {
            get { return sequencePTCameraPosList; }
            set { sequencePTCameraPosList = value; }
        }
        #endregion
        /// <summary>
        /// constructor for new Sequence
        /// </summary>
        public Sequence()
        {
            // Both lists start empty, not null, so Clone and callers can enumerate them or call
            // Add right after construction.
            sequenceCameraUIDList = new List<uint>();
            sequencePTCameraPosList = new List<uint>();
        }
        #region ICloneable Member

        public object Clone()
        {
            // MemberwiseClone copies the uint, bool, int and enum fields by value and shares the
            // name string, which cannot be changed in place.
            Sequence clone = (Sequence)this.MemberwiseClone();
            // Without a new list, clone and original would share one list object, and an Add on
            // either would show in both.
            clone.sequenceCameraUIDList = new List<uint>();
            // Copies each value in order, keeping duplicates, so the clone's list matches the
            // original entry for entry. If the list was set to null through its property, this
            // foreach throws a NullReferenceException.
            foreach (uint i in this.sequenceCameraUIDList)
            {
                clone.sequenceCameraUIDList.Add(i);
            }
            // Same copy for the position list; it is done separately from the camera list, so the
            // two lists can differ in length.
            clone.sequencePTCameraPosList = new List<uint>();
            foreach (uint i in this.sequencePTCameraPosList)
            {
                clone.sequencePTCameraPosList.Add(i);
            }
            return clone;
        }
        #endregion

    }
}
