/*
 * Defines two immutable message objects for putting a page definition on a monitor.
 * CM_PageMonRequest carries the request, and CM_PageMonReply carries the answer, with reply state
 * and per-window states added. Each constructor copies its arguments into private fields and
 * passes its own XmlCommandID to the XmlCommand base. Every value is read back through a
 * getter-only property, so nothing changes after construction. The reply repeats most request
 * fields (user, monitor number, page UID, page command, client view IDs), which lets a receiver
 * match a reply to the request it answers.
 */
using System;
using System.Xml.Serialization;
using GARVAREN.VM.CommonEnums;

namespace GARVAREN.VM.Messaging.Commands
{
    //----------------------------------------------------------
    // set pagedefinition to monitor (or user action on pagedefinition)
    //
    // Protocol (Monitor page definition):
    // XML: <VM_COMMAND COMMAND_ID="CM_PageMonRequest" COMMAND_VERSION="2.0" MANAGEMENT_UID="xxx" REMOTE_USER_UID="xxx" REMOTE_MONITOR_NUMBER="xxx" MONITOR_PAGE_LOCAL_UID="xxx" MONITOR_PAGE_CMD="xxx" CLIENT_VIEW_MNG_UID="xxx" CLIENT_VIEW_UID="xxx" WINDOW_OFFSET="xxx" DEVICE_MNG_UID="xxx" DEVICE_UID="xxx" ADD_DATA_1="xxx" ADD_DATA_2="xxx"/>
    // XML: <VM_COMMAND COMMAND_ID="CM_PageMonReply" COMMAND_VERSION="2.0" MANAGEMENT_UID="xxx" REQUEST_CLIENT_IDENT="xxx" PAGE_MON_REPLY_STATE="xxx" REMOTE_USER_UID="xxx" REMOTE_MONITOR_NUMBER="xxx" MONITOR_PAGE_LOCAL_UID="xxx" MONITOR_PAGE_CMD="xxx" CLIENT_VIEW_MNG_UID="xxx" CLIENT_VIEW_UID="xxx" VIEW_WINDOW_STATE_LIST="xxx"/>
    //
    // Fehlerbehandlung:
    //	VMS-Manager->Client: Anwender erhï¿½lt einen Bearbeitungsfehler, der nicht aufgelï¿½st werden kann (z.B. Job nicht vom gewï¿½nschten Typ nicht erzeugt werden kann), keine Antwort notwendig
    [Serializable]
    public class CM_PageMonRequest : XmlCommand
    {
        /// <summary>
        /// Identifies the management instance addressed. It is the first field in both classes here
        /// and in every command of this namespace shown.
        /// </summary>
        private uint managementUID;
        private uint remoteUserUID; 
        private uint remoteMonitorNumber;
        private uint monitorPageLocalUID;
        /// <summary>
        /// Kept as a plain int rather than an enum, so any value, including undefined ones, passes
        /// through unchecked.
        /// </summary>
        private int monitorPageCmd;
        private uint clientViewMngUID;
        private uint clientViewUID;
        /// <summary>
        /// Signed, unlike the UID fields, so a negative offset can be stored. Nothing here limits
        /// its range.
        /// </summary>
        private int windowOffset;
        
        /// <summary>
        /// The second group (device IDs, two extra ints and a string) appears only in the request;
        /// the reply has no counterpart for these values.
        /// </summary>
        private uint deviceMngUID;
        private uint deviceUID;
        private int addData1;
        private int addData2;
        /// <summary>
        /// Stored exactly as passed. A null or empty string is accepted and kept as is.
        /// </summary>
        private string addString;

        /// <summary>
        /// [SoapIgnore] tells XmlSerializer to leave this property out of SOAP-encoded output. The
        /// private fields behind the properties are still covered by [Serializable] runtime
        /// serialization.
        /// </summary>
        [SoapIgnore]
        public uint ManagementUID
        {
            get { return managementUID; }
        }
        [SoapIgnore]
        public uint RemoteUserUID
        {
            get { return remoteUserUID; }
        }
        [SoapIgnore]
        public uint RemoteMonitorNumber
        {
            get { return remoteMonitorNumber; }
        }
        [SoapIgnore]
        public uint MonitorPageLocalUID
        {
            get { return monitorPageLocalUID; }
        }
        [SoapIgnore]
        public int MonitorPageCmd
        {
            get { return monitorPageCmd; }
        }
        [SoapIgnore]
        public uint ClientViewMngUID
        {
            get { return clientViewMngUID; }
        }
        [SoapIgnore]
        public uint ClientViewUID
        {
            get { return clientViewUID; }
        }
        [SoapIgnore]
        public int WindowOffset
        {
            get { return windowOffset; }
        }
        [SoapIgnore]
        public uint DeviceMngUID
        {
            get { return deviceMngUID; }
        }
        [SoapIgnore]
        public uint DeviceUID
        {
            get { return deviceUID; }
        }
        [SoapIgnore]
        public int AddData1
        {
            get { return addData1; }
        }
        [SoapIgnore]
        public int AddData2
        {
            get { return addData2; }
        }
        [SoapIgnore]
        public string AddString
        {
            get { return addString; }
        }

        /// <summary>
        /// There are thirteen positional parameters, many of them uint placed next to each other.
        /// Swapping two of them still compiles. For example, passing (1, 7, 2, …) instead of (1, 2,
        /// 7, …) stores remoteUserUID 7 and remoteMonitorNumber 2 without any error.
        /// </summary>
        public CM_PageMonRequest(uint managementUID, uint remoteUserUID, uint remoteMonitorNumber, uint monitorPageLocalUID, int monitorPageCmd, uint clientViewMngUID, uint clientViewUID, int windowOffset, uint deviceMngUID, uint deviceUID, int addData1, int addData2, string addString) : base(XmlCommandID.CM_PageMonRequest)
        {
            this.managementUID = managementUID;
            this.remoteUserUID = remoteUserUID;
            this.remoteMonitorNumber = remoteMonitorNumber;
            this.monitorPageLocalUID = monitorPageLocalUID;
            this.monitorPageCmd = monitorPageCmd;
            this.clientViewMngUID = clientViewMngUID;
            this.clientViewUID = clientViewUID;
            this.windowOffset = windowOffset;
            
            this.deviceMngUID = deviceMngUID;
            this.deviceUID = deviceUID;
            this.addData1 = addData1;
            this.addData2 = addData2;
            this.addString = addString;
        }
    }

    /// <summary>
    /// Built by the side that answers a CM_PageMonRequest. requestClientIdent and pageMonReplyState
    /// are the fields that exist only in the reply.
    /// </summary>
    [Serializable]
    public class CM_PageMonReply : XmlCommand
    {
        private uint managementUID;
        private int requestClientIdent;
        /// <summary>
        /// An int rather than an enum, so its meaning is fixed by the sender and receiver, not by
        /// this class.
        /// </summary>
        private int pageMonReplyState;
        private uint remoteUserUID; 
        private uint remoteMonitorNumber;
        private uint monitorPageLocalUID;
        private int monitorPageCmd;
        private uint clientViewMngUID;
        private uint clientViewUID;
        /// <summary>
        /// Holds the array reference the caller supplied. Later changes to that array's elements by
        /// the caller show through this object.
        /// </summary>
        private WindowState[] viewWindowStateList;

        [SoapIgnore]
        public uint ManagementUID
        {
            get { return managementUID; }
        }
        [SoapIgnore]
        public int RequestClientIdent
        {
            get { return requestClientIdent; }
        }
        [SoapIgnore]
        public int PageMonReplyState
        {
            get { return pageMonReplyState; }
        }
        [SoapIgnore]
        public uint RemoteUserUID
        {
            get { return remoteUserUID; }
        }
        [SoapIgnore]
        public uint RemoteMonitorNumber
        {
            get { return remoteMonitorNumber; }
        }
        [SoapIgnore]
        public uint MonitorPageLocalUID
        {
            get { return monitorPageLocalUID; }
        }
        [SoapIgnore]
        public int MonitorPageCmd
        {
            get { return monitorPageCmd; }
        }
        [SoapIgnore]
        public uint ClientViewMngUID
        {
            get { return clientViewMngUID; }
        }
        [SoapIgnore]
        public uint ClientViewUID
        {
            get { return clientViewUID; }
        }
        [SoapIgnore]
        public WindowState[] ViewWindowStateList
        {
            // Returns the stored array itself, so callers can change its elements even though the
            // property has no setter. A null passed to the constructor comes back as null.
            get { return viewWindowStateList; }
        }

        /// <summary>
        /// Assigns the array reference directly, with no null check or copy. Every other argument
        /// is a value type and is stored as given.
        /// </summary>
        public CM_PageMonReply(uint managementUID, int requestClientIdent, int pageMonReplyState, uint remoteUserUID, uint remoteMonitorNumber, uint monitorPageLocalUID, int monitorPageCmd, uint clientViewMngUID, uint clientViewUID, WindowState[] viewWindowStateList) : base(XmlCommandID.CM_PageMonReply)
        {
            this.managementUID = managementUID;
            this.requestClientIdent = requestClientIdent;
            this.pageMonReplyState = pageMonReplyState;
            this.remoteUserUID = remoteUserUID;
            this.remoteMonitorNumber = remoteMonitorNumber;
            this.monitorPageLocalUID = monitorPageLocalUID;
            this.monitorPageCmd = monitorPageCmd;
            this.clientViewMngUID = clientViewMngUID;
            this.clientViewUID = clientViewUID;
            this.viewWindowStateList = viewWindowStateList;
        }
    }
}
