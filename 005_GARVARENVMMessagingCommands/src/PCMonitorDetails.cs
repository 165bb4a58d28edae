/*
 * Bundles a machine's monitoring snapshot as serializable data: one PCInfo object and four lists,
 * of process, network, physical disk and hard disk monitor entries. Clone copies the whole
 * structure by cloning the PCInfo and building four new lists, each filled with every entry's own
 * Clone result cast back to its type.
 */
using System;
using System.Collections.Generic;

namespace GARVAREN.VM.Messaging.Commands
{
    [Serializable]
    public class PCMonitorDetails : ICloneable
    {
        private PCInfo pcInfo = new PCInfo();

        public PCInfo PCInfo
        {
            get { return pcInfo; }
            set { pcInfo = value; }
        }

        private List<ProcessMonitor> processMonitorList = new List<ProcessMonitor>();

        public List<ProcessMonitor> ProcessMonitorList
        {
            get { return processMonitorList; }
            set { processMonitorList = value; }
        }

        private List<NetworkMonitor> networkMonitorList = new List<NetworkMonitor>();

        public List<NetworkMonitor> NetworkMonitorList
        {
            get { return networkMonitorList; }
            set { networkMonitorList = value; }
        }

        private List<PhysicalDisk> physicalDiskList = new List<PhysicalDisk>();

        public List<PhysicalDisk> PhysicalDiskList
        {
            get { return physicalDiskList; }
            set { physicalDiskList = value; }
        }

        private List<HarddiskMonitor> harddiskMonitorList = new List<HarddiskMonitor>();

        public List<HarddiskMonitor> HarddiskMonitorList
        {
            get { return harddiskMonitorList; }
            set { harddiskMonitorList = value; }
        }

        /// <summary>
        /// The only constructor takes every part at once and stores the references as given; all
        /// five must be non-null because Clone dereferences each without a check.
        /// </summary>
        public PCMonitorDetails(PCInfo pcInfo, List<ProcessMonitor> processMonitorList, List<NetworkMonitor> networkMonitorList, List<PhysicalDisk> physicalDiskList, List<HarddiskMonitor> harddiskMonitorList)
        {
            this.pcInfo = pcInfo;
            this.processMonitorList = processMonitorList;
            this.networkMonitorList = networkMonitorList;
            this.physicalDiskList = physicalDiskList;
            this.harddiskMonitorList = harddiskMonitorList;
        }

        public object Clone()
        {
            // MemberwiseClone first copies the five references; each is then replaced with a new
            // list or with the result of PCInfo.Clone.
            PCMonitorDetails tempClone = (PCMonitorDetails)this.MemberwiseClone();

            // The cast assumes PCInfo.Clone returns a PCInfo; any other type throws
            // InvalidCastException here.
            tempClone.pcInfo = (PCInfo)this.pcInfo.Clone();

            tempClone.processMonitorList = new List<ProcessMonitor>();

            // Every list is rebuilt the same way: a new list, then each entry's Clone result added
            // in source order. An empty source list gives an empty list, and three entries give
            // three.
            foreach (ProcessMonitor tempProcessMonitor in this.processMonitorList)
            {
                tempClone.processMonitorList.Add((ProcessMonitor)tempProcessMonitor.Clone());
            }

            tempClone.networkMonitorList = new List<NetworkMonitor>();

            foreach (NetworkMonitor tempNetworkMonitor in this.networkMonitorList)
            {
                tempClone.networkMonitorList.Add((NetworkMonitor)tempNetworkMonitor.Clone());
            }

            tempClone.physicalDiskList = new List<PhysicalDisk>();

            foreach (PhysicalDisk tempPhysicalDisk in this.physicalDiskList)
            {
                tempClone.physicalDiskList.Add((PhysicalDisk)tempPhysicalDisk.Clone());
            }

            tempClone.harddiskMonitorList = new List<HarddiskMonitor>();

            foreach (HarddiskMonitor tempHarddiskMonitor in this.harddiskMonitorList)
            {
                tempClone.harddiskMonitorList.Add((HarddiskMonitor)tempHarddiskMonitor.Clone());
            }

            return tempClone;
        }
    }
}
