/*
 * Holds the ANPR configuration. LPRList describes one plate list: its entries, list type, week
 * plan choice and camera selection. ANPRApplication groups such lists with the web server type and
 * its credentials. Both constructors create their lists empty, so items can be added at once.
 * Cloning runs top down: ANPRApplication.Clone clones each LPRList, and LPRList.Clone clones each
 * entry and copies the camera ids into a new list, so changing a clone's lists leaves the
 * original's lists as they were.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace GARVAREN.VM.SysConf
{
    [Serializable]
    [XmlInclude(typeof(LprListType))]
    [XmlInclude(typeof(LprListEntry))]
    public class LPRList : ICloneable
    {
        public bool LprListActive { get; set; }

        public uint LprListUID { get; set; }

        public uint LprListNumber { get; set; }

        public string LprListName { get; set; }

        public LprListType LprListType { get; set; }

        public bool LprListUseWeekplan { get; set; }
        public uint LprListWeekplan { get; set; }


        public List<LprListEntry> LprListEntrys { get; set; }

        public bool LprListUseAllCameras { get; set; }



        /// <summary>
        /// Camera ids are stored as uint values; uint is a value type, so Clone adds them directly
        /// instead of calling Clone on them.
        /// </summary>
        public List<uint> LprListUseCameraList { get; set; }



        public LPRList()
        {
            // Whitelist is the default type for a list that has not been configured.
            LprListType = LprListType.Whitelist;
            LprListEntrys = new List<LprListEntry>();
            LprListUseCameraList = new List<uint>();
        }


        public object Clone()
        {

            // MemberwiseClone already copies the bool, uint, enum and string properties; only the
            // two lists still point at the source here and are replaced below.
            LPRList retPtr = (LPRList)this.MemberwiseClone();

            retPtr.LprListEntrys = new List<LprListEntry>();
            // LprListEntrys and its items must not be null; a null list or item makes this loop or
            // val.Clone throw NullReferenceException.
            foreach (LprListEntry val in this.LprListEntrys)
            {
                retPtr.LprListEntrys.Add((LprListEntry)val.Clone());
            }

            retPtr.LprListUseCameraList = new List<uint>();
            foreach (uint val in this.LprListUseCameraList)
            {
                retPtr.LprListUseCameraList.Add(val);
            }

            return retPtr;

        }

    }




    [Serializable]
    [XmlInclude(typeof(ANPRWebServerType))]
    [XmlInclude(typeof(LPRList))]
    public class ANPRApplication : ICloneable
    {

        public List<LPRList> ANPRAppLists { get; set; }

        public ANPRWebServerType ANPRWebServerType { get; set; }

        public string ANPRWebServerUsername { get; set; }

        public string ANPRWebServerPassword { get; set; }



        public ANPRApplication()
        {
            ANPRAppLists = new List<LPRList>();
        }



        public object Clone()
        {

            // The username and password strings stay shared with the source; strings cannot change
            // in place, so they need no copy.
            ANPRApplication retPtr = (ANPRApplication)this.MemberwiseClone();

            retPtr.ANPRAppLists = new List<LPRList>();
            foreach (LPRList val in this.ANPRAppLists)
            {
                retPtr.ANPRAppLists.Add((LPRList)val.Clone());
            }

            return retPtr;
        }


    }


}
