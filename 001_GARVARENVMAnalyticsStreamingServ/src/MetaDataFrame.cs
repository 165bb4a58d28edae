/*
 * Turns each received binary metadata frame of one camera into SVG overlays and passes the raw and
 * filtered bytes on to MIPStreams and AnalyticsEventStreams. ParseMetaDataToSVG reads the frame
 * with MetaDataReader and stores the camera status. It groups display elements by the camera's
 * function modules through ParseDisplayElements and ParseDisplayElementList, builds an activity
 * SVG and a technic-alert SVG, and hands both to SvgStreams under the camera's port. The
 * alarmCount and firstAlarmFrame fields carry state between frames to compute the new-alarm flag
 * sent with them. FunctionModuleDisplayObjects collects display lists per module until
 * ClearMetaDataLists, and Clone deep-copies that table for LastMetaDataFrame.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using GARVAREN.VM.EventLog;
using GARVAREN.VM.MetaData;
using GARVAREN.VM.SysConf;

namespace GARVAREN.VM.AnalyticsStreamingServer
{
    /// <summary>
    /// Contain all necessary to operate with data for every received frame
    /// </summary>
    public class MetaDataFrame : System.ICloneable
    {
        #region CONSTANT
        /// <summary>
        /// Subtracted from the camera UID in CameraPort to get an offset from the configured HTTP
        /// streaming base port.
        /// </summary>
        private const int CameraUIDBase = 1900000;
        /// <summary>
        /// Trigger types read from settings: 22001 stops forwarding in ParseMetaDataToMADMilestone,
        /// 22002 through 22007 inclusive are forwarded, and any other value is logged as unknown.
        /// </summary>
        private const int TriggerRemoteVMSTypeIgnored = 22001;
        private const int TriggerRemoteVMSTypeFirst = 22002;
        private const int TriggerRemoteVMSTypeLast = 22007;
        /// <summary>
        /// Computed once per instance through GetAlarmsString, giving "Alert_VideoFail" and
        /// "Alert_Technic". MemberwiseClone carries them into clones unchanged.
        /// </summary>
        private readonly string videoFailAlertString = GetAlarmsString((uint)AlertType.AlertTypeVideoFail);
        private readonly string alertTechnicString = GetAlarmsString((uint)AlertType.AlertTypeTechnic);
        #endregion

        #region VARIABLES
        private string svgString;
        /// <summary>
        /// alarmCount is the alarm array length of the last frame that had display elements, or 0
        /// when Alarms was null. firstAlarmFrame is set when that count rises or when alarms are
        /// absent, and it is consumed after a frame with alarms reports it. Both persist between
        /// frames.
        /// </summary>
        private int alarmCount;
        private bool firstAlarmFrame;
        /// <summary>
        /// Makes concurrent ParseMetaDataToSVG calls on one instance run one after another. Clones
        /// made by MemberwiseClone share this same lock object.
        /// </summary>
        private object m_Lock;
        private CameraConfig m_CameraConfig;
        #endregion

        #region PROPERTIES
        /// <summary>
        /// Contain data for camera
        /// </summary>
        public CameraConfig CameraConfig
        {
            get
            {
                return m_CameraConfig;
            }
        }
        /// <summary>
        /// Camera IP
        /// </summary>
        public string CameraIP
        {
            get
            { return m_CameraConfig.Videodevice.VideoDeviceIP; }
        }
        /// <summary>
        /// An unique identifier of the camera on the I-OM5 system.
        /// </summary>
        public uint CameraUID
        {
            get { return m_CameraConfig.CameraUID; }
        }
        /// <summary>
        /// Network port for http streaming
        /// </summary>
        public int CameraPort
        {
            // Example: a Camera.CameraUID of 1900003 with an HttpStreamingBasePort of 8000 gives
            // port 8003. This reads Camera.CameraUID, not the CameraUID property above.
            get { return (int)m_CameraConfig.Camera.CameraUID - CameraUIDBase + SettingsReader.SrvSettings.HttpStreamingBasePort; }
        }

        /// <summary>
        /// Maps a CameraFunctionModule to the List&lt;DisplayObject&gt; first parsed for it.
        /// ParseDisplayElements only adds missing keys, so an existing list stays until
        /// ClearMetaDataLists empties the table.
        /// </summary>
        public Hashtable FunctionModuleDisplayObjects;
        #endregion

        #region PUBLIC_METHODS

        /// <summary>
        /// Contain all necessary to operate with data for every received frame constructor
        /// </summary>
        /// <param name="camera"></param>
        public MetaDataFrame(CameraConfig camera)
        {
            m_Lock = new object();

            m_CameraConfig = camera;


            FunctionModuleDisplayObjects = new Hashtable();
        }
        /// <summary>
        /// Support for cloning objects
        /// </summary>
        /// <returns></returns>
        public object Clone()
        {
            // MemberwiseClone copies references, so the copy shares m_CameraConfig and m_Lock with
            // this frame and copies the alarm fields by value. Only the table is rebuilt below.
            MetaDataFrame metaDataFrameCpy = (MetaDataFrame)MemberwiseClone();
            metaDataFrameCpy.FunctionModuleDisplayObjects = new Hashtable();

            foreach (DictionaryEntry entry in FunctionModuleDisplayObjects)
            {
                // Each module gets a new list of cloned DisplayObjects, so a later Clear or Add on
                // this frame's lists does not affect the copy. The shape objects in DisplayObjData
                // stay shared because DisplayObject.Clone is a MemberwiseClone.
                List<DisplayObject> displayObjList = new List<DisplayObject>();
                foreach (DisplayObject displayObj in (List<DisplayObject>)entry.Value)
                {
                    displayObjList.Add((DisplayObject)displayObj.Clone());
                }
                metaDataFrameCpy.FunctionModuleDisplayObjects.Add(entry.Key, displayObjList);
            }


            return metaDataFrameCpy;
        }
        /// <summary>
        /// Clear Metaobject list
        /// </summary>
        public void ClearMetaDataLists()
        {

            if (FunctionModuleDisplayObjects.Count > 0)
            {
                FunctionModuleDisplayObjects.Clear();
            }

        }
        /// <summary>
        /// Parse Metadata to SVG
        /// </summary>
        /// <param name="data"></param>
        public void ParseMetaDataToSVG(byte[] data)
        {
            // The whole parse, including the alarm-state updates and the stream hand-off, runs
            // under m_Lock.
            lock (m_Lock)
            {
                try
                {
                    bool firstFrameAlarmCount = false;

                    List<uint> globalMetaObjInfoEntityIDs;
                    using (MetaDataReader metaReader = new MetaDataReader())
                    {

                        metaReader.Data = data;
                        var generalReadObj = metaReader.GetGeneral();
                        var statusReadObj = metaReader.GetStatus();

                        string detectionmode = GetDetectionModeString(statusReadObj);

                        string SVGtemp = null;

                        // The parsed status replaces the camera's stored status on every frame,
                        // before display elements are examined.
                        m_CameraConfig.CamState.CameraStatus = statusReadObj;

                        // When this returns null, SVGtemp stays null and the alarm-state fields
                        // below are left unchanged for this frame.
                        var displayElementList = metaReader.TryGetDisplayElements(out globalMetaObjInfoEntityIDs);
                        if (displayElementList != null)
                        {

                            // firstFrameAlarmCount reads the flag left by earlier frames; only
                            // afterwards is the flag updated for this frame. Trace, starting with
                            // the flag false and alarmCount 0: a frame with one alarm yields
                            // false, then sets the flag because 0 < 1. The next frame with one
                            // alarm yields true, and the flag is cleared after the streams are
                            // updated. After a frame with null Alarms the flag is set, so the next
                            // frame with any alarm yields true at once.
                            if ((statusReadObj.Alarms != null) && (firstAlarmFrame))
                            {
                                firstFrameAlarmCount = true;
                            }

                            if ((statusReadObj.Alarms != null) && (alarmCount < statusReadObj.Alarms.Length))
                            {
                                firstAlarmFrame = true;
                            }

                            if ((statusReadObj.Alarms == null) && (!firstAlarmFrame))
                            {
                                firstAlarmFrame = true;
                            }

                            // A null Alarms array counts as 0, so any later frame with an alarm
                            // counts as a rise.
                            alarmCount = (statusReadObj.Alarms != null) ? statusReadObj.Alarms.Length : 0;

                            List<DisplayObject> displayObjectList;
                            // This also adds to FunctionModuleDisplayObjects any module not yet
                            // present. The out list is not used here.
                            SVGtemp = ParseDisplayElements(displayElementList, out displayObjectList);
                            // The list can be emptied here because the DisplayObjects refer to the
                            // element objects themselves, not to this list.
                            displayElementList.Clear();
                        }

                        bool isVideoFailError = false;
                        List<string> alarmsString = new List<string>();
                        // Each alarm ID is turned into its name. An AlertTypeDataFail ID records
                        // that a data failure is already reported.
                        if ((statusReadObj.Alarms != null) && (statusReadObj.Alarms.Length != -1))
                        {
                            foreach (uint alarmID in statusReadObj.Alarms)
                            {
                                alarmsString.Add(GetAlarmsString(alarmID));
                                if (alarmID == (uint)AlertType.AlertTypeDataFail)
                                {
                                    isVideoFailError = true;
                                }
                            }
                        }

                        // Sabotage adds the video-fail name only when no DataFail alarm was in the
                        // list.
                        if (statusReadObj.Sabotage && !isVideoFailError)
                        {
                            alarmsString.Add(this.videoFailAlertString);
                        }

                        // Main SVG: the current alarm names plus the element markup from
                        // ParseDisplayElements, with the last argument false.
                        svgString = SvgConverter.ConvertToSvgString(statusReadObj.DetectionProgram, statusReadObj.Day, detectionmode, statusReadObj.Contdisp, alarmsString, SvgStreams.Activity, generalReadObj.Width, generalReadObj.Height, generalReadObj.CameraName, generalReadObj.CameraNumber, CameraUID, generalReadObj.Datetime, SVGtemp, false);
                        alarmsString.Clear();
                        // The same list is reused for the alert SVG. It carries only the technic
                        // alert name and no element markup, with the last argument true.
                        alarmsString.Add(this.alertTechnicString);
                        string svgAlertString = SvgConverter.ConvertToSvgString(statusReadObj.DetectionProgram, statusReadObj.Day, detectionmode, statusReadObj.Contdisp, alarmsString, SvgStreams.Activity, generalReadObj.Width, generalReadObj.Height, generalReadObj.CameraName, generalReadObj.CameraNumber, CameraUID, generalReadObj.Datetime, (string)null, true);

                        // Both SVG strings go to the stream keyed by CameraPort, together with the
                        // new-alarm flag derived above.
                        SvgStreams.AddSvgDataStream(CameraPort, svgString, firstFrameAlarmCount, svgAlertString);

                        // Consumes the flag once it has been reported, so later frames yield false
                        // until the alarm count rises again or alarms go absent.
                        if (firstFrameAlarmCount)
                            firstAlarmFrame = false;

                        // Entities the reader could not map are only counted in a warning.
                        if ((globalMetaObjInfoEntityIDs != null) && (globalMetaObjInfoEntityIDs.Count > 0))
                            PrtServer.WriteWarn("{0} Unknown global meta objects entities found ", globalMetaObjInfoEntityIDs.Count);
                    }//using
                }
                catch (Exception ex)
                {
                    // Any failure, such as a reader error or a bad cast, is logged and the frame
                    // is dropped. Alarm fields keep whatever values were assigned before the
                    // exception.
                    PrtServer.WriteErr("MetaDataFrame.ParseMetaDataToSVG: exception: {0} - {1}", ex.Message, ex.StackTrace);
                }
            }
        }
        /// <summary>
        /// Parse metadata to MIPMilestone
        /// </summary>
        /// <param name="data"></param>
        /// <param name="filteredData"></param>
        public void ParseMetaDataToMIPMilestone(byte[] data, byte[] filteredData)
        {
            // Raw and filtered bytes are passed on unchanged, and only while the metadata server
            // setting is on.
            if (SettingsReader.SrvSettings.MilestoneMetadata.MilestoneMetadataServerActive)
                MIPStreams.UpdateMetaData(CameraUID, data, filteredData);
        }
        /// <summary>
        /// Parse metadata to MADMilestone
        /// </summary>
        /// <param name="data"></param>
        /// <param name="filteredData"></param>
        public void ParseMetaDataToMADMilestone(byte[] data, byte[] filteredData)
        {
            // Nothing is forwarded unless triggering on activity or alarm is enabled.
            if (!SettingsReader.SrvSettings.EnableTriggerOnActivityOrAlarm)
                return;

            int triggerRemoteVMSType = SettingsReader.SrvSettings.TriggerRemoteVMSType;
            if (triggerRemoteVMSType == TriggerRemoteVMSTypeIgnored)
                return;

            // All types from 22002 to 22007 take the same path. SetAlertObjStr parses the raw data
            // again for alert objects, then the filtered bytes are sent with the camera's UID and
            // IP.
            if ((triggerRemoteVMSType >= TriggerRemoteVMSTypeFirst) && (triggerRemoteVMSType <= TriggerRemoteVMSTypeLast))
            {
                SetAlertObjStr(data);
                AnalyticsEventStreams.UpdateMetaData(CameraUID, CameraIP, filteredData);
                return;
            }

            PrtServer.WriteInfo("MetaDataFrame.ParseMetaDataToMilestone: Unknown TriggerRemoteVMSType!");

        }

        /// <summary>
        /// Check whether the configured user has access to the given camera or input device
        /// </summary>
        /// <param name="deviceUID"></param>
        /// <param name="camera"></param>
        /// <returns></returns>
        public static bool ResourcesContainsAlarmDevice(uint deviceUID, bool camera)
        {
            // The first group found that lists a user whose name equals
            // SettingsReader.SrvSettings.UserName decides the result; later groups holding the
            // same user are not checked. The camera flag chooses between camera access (all
            // cameras, the manual list or the PT list) and input access.
            foreach (UserGroup userGroup in SysConf.IvisConfig.UserGroupList)
            {
                foreach (User user in userGroup.UserGroupUserList)
                {
                    if (SettingsReader.SrvSettings.UserName == user.UserName)
                    {
                        if (camera)
                            return userGroup.UserGroupManAccessAllCameras || userGroup.UserGroupManAccessCameraList.Contains(deviceUID) || userGroup.UserGroupManAccessPTCameraList.Contains(deviceUID);

                        return userGroup.UserGroupAccessAllInputs || userGroup.UserGroupInputList.Contains(deviceUID);
                    }
                }
            }
            // Reached when no group lists the configured user name, including when there are no
            // groups.
            return false;
        }

        /// <summary>
        ///Parse Display Elements
        /// </summary>
        /// <param name="displayElementList"></param>
        /// <param name="displayObjectList"></param>
        /// <returns></returns>
        private string ParseDisplayElements(List<DisplayElement> displayElementList, out List<DisplayObject> displayObjectList)
        {
            try
            {
                // Element markup from all handled modules is concatenated here. With no function
                // modules the result is an empty string and the out list stays null.
                string svgDataList = string.Empty;
                displayObjectList = null;


                foreach (CameraFunctionModule functionModul in m_CameraConfig.Camera.CameraFunctionModuleList)
                {
                    // A barrier module is parsed as DetectionModule and ends the loop, so modules
                    // listed after it are not processed.
                    if ((functionModul == CameraFunctionModule.BarrierControlModule) || (functionModul == CameraFunctionModule.BarrierControlEX) )
                    {
                        displayObjectList = ParseDisplayElementList(displayElementList, CameraFunctionModule.DetectionModule);
                        svgDataList += SvgConverter.ConvertToSvgString(displayObjectList, CameraFunctionModule.DetectionModule);
                        // When the key already exists, the break skips the Add and keeps the
                        // stored list.
                        if (FunctionModuleDisplayObjects.ContainsKey(CameraFunctionModule.DetectionModule))
                            break;

                        FunctionModuleDisplayObjects.Add(CameraFunctionModule.DetectionModule, displayObjectList);

                        break;
                    }
                    else if (functionModul == CameraFunctionModule.MonitorStrangerModule)
                    {

                        // MonitorStrangerModule expands into three modules, so the out list ends
                        // as the PersonIdentificationEX list.
                        displayObjectList = ParseDisplayElementList(displayElementList, CameraFunctionModule.FaceRecognitionModule);
                        svgDataList += SvgConverter.ConvertToSvgString(displayObjectList, CameraFunctionModule.FaceRecognitionModule);
                        if (!FunctionModuleDisplayObjects.ContainsKey(CameraFunctionModule.FaceRecognitionModule))
                            FunctionModuleDisplayObjects.Add(CameraFunctionModule.FaceRecognitionModule, displayObjectList);

                        displayObjectList = ParseDisplayElementList(displayElementList, CameraFunctionModule.PersonIdentificationModule);
                        svgDataList += SvgConverter.ConvertToSvgString(displayObjectList, CameraFunctionModule.PersonIdentificationModule);
                        if (!FunctionModuleDisplayObjects.ContainsKey(CameraFunctionModule.PersonIdentificationModule))
                            FunctionModuleDisplayObjects.Add(CameraFunctionModule.PersonIdentificationModule, displayObjectList);

                        displayObjectList = ParseDisplayElementList(displayElementList, CameraFunctionModule.PersonIdentificationEX);
                        svgDataList += SvgConverter.ConvertToSvgString(displayObjectList, CameraFunctionModule.PersonIdentificationEX);
                        if (!FunctionModuleDisplayObjects.ContainsKey(CameraFunctionModule.PersonIdentificationEX))
                            FunctionModuleDisplayObjects.Add(CameraFunctionModule.PersonIdentificationEX, displayObjectList);


                        continue;
                    }
                    // Any other module is parsed and stored under its own key.
                    displayObjectList = ParseDisplayElementList(displayElementList, functionModul);
                    svgDataList += SvgConverter.ConvertToSvgString(displayObjectList, functionModul);
                    if (!FunctionModuleDisplayObjects.ContainsKey(functionModul))
                        FunctionModuleDisplayObjects.Add(functionModul, displayObjectList);
                }

                // displayObjectList holds the list of the last module processed, and that is what
                // callers receive.
                return svgDataList;
            }
            catch (Exception ex)
            {
                // On an error, both the markup and the out list are null.
                PrtServer.WriteErr("MetaDataFrame.SectionDisplayObject: exception: {0} - {1}", ex.Message, ex.StackTrace);
                displayObjectList = null;
                return null;
            }
        }
        /// <summary>
        /// Parses the raw frame again with its own reader, apart from ParseMetaDataToSVG and
        /// outside m_Lock. The call to ParseDisplayElements here also adds missing keys to
        /// FunctionModuleDisplayObjects. Only the last module's list, which may be null, reaches
        /// AnalyticsEventStreams.SetAlertObj along with the frame's general data.
        /// </summary>
        private void SetAlertObjStr(byte[] data)
        {
            try
            {
                using (MetaDataReader metaReader = new MetaDataReader())
                {
                    metaReader.Data = data;
                    List<uint> globalMetaObjInfoEntityIDs;
                    var displayElementList = metaReader.TryGetDisplayElements(out globalMetaObjInfoEntityIDs);

                    if (displayElementList != null)
                    {
                     
                        List<DisplayObject> displayObjectList;
                        ParseDisplayElements(displayElementList, out displayObjectList);
                     
                        AnalyticsEventStreams.SetAlertObj(displayObjectList, metaReader.GetGeneral());
                    }

                    if ((globalMetaObjInfoEntityIDs != null) && (globalMetaObjInfoEntityIDs.Count > 0))
                        PrtServer.WriteWarn("{0} Unknown global meta objects entities found ", globalMetaObjInfoEntityIDs.Count);

                }
            }
            catch (Exception ex)
            {
                PrtServer.WriteErr("MetaDataFrame.SetAlertObjStr: exception: {0} - {1}", ex.Message, ex.StackTrace);
            }
        }
        /// <summary>
        /// Parse frame data by functional module data
        /// </summary>
        /// <param name="displayElementList"></param>
        /// <param name="functionModul"></param>
        /// <returns></returns>
        private List<DisplayObject> ParseDisplayElementList(List<DisplayElement> displayElementList, CameraFunctionModule functionModul)
        {
            try
            {
                List<DisplayObject> displayObjectList = new List<DisplayObject>();
                foreach (DisplayElement displayElement in displayElementList)
                {
                    DisplayObject displayObject = null;
                    // Only elements whose FunctionModule number equals this enum value are taken;
                    // all others are ignored in this call.
                    if (((uint)functionModul == displayElement.FunctionModule))
                    {
                        // Each supported shape is cast to its MetaData type and wrapped with its
                        // Info.DisplayID. If Element is not the type that ID implies, the cast
                        // throws into the catch below, which returns null for the whole list.
                        switch (displayElement.ID)
                        {
                            case ElementID.Display_Rectangle:
                                var rect = (MetaData.Rectangle)displayElement.Element;
                                displayObject = new DisplayObject(rect.Info.DisplayID, displayElement.ID, rect);
                                break;
                            case ElementID.Display_Circle:
                                var cir = (MetaData.Circle)displayElement.Element;
                                displayObject = new DisplayObject(cir.Info.DisplayID, displayElement.ID, cir);
                                break;
                            case ElementID.Display_Ellipse:
                                var ell = (MetaData.Ellipse)displayElement.Element;
                                displayObject = new DisplayObject(ell.Info.DisplayID, displayElement.ID, ell);
                                break;

                            case ElementID.Display_Line:
                                var line = (MetaData.Line)displayElement.Element;
                                displayObject = new DisplayObject(line.Info.DisplayID, displayElement.ID, line);
                                break;

                            case ElementID.Display_Polyline:
                                var pline = (MetaData.Polyline)displayElement.Element;
                                displayObject = new DisplayObject(pline.Info.DisplayID, displayElement.ID, pline);
                                break;

                            case ElementID.Display_Polygon:
                                var poly = (MetaData.Polygon)displayElement.Element;
                                displayObject = new DisplayObject(poly.Info.DisplayID, displayElement.ID, poly);
                                break;

                            case ElementID.Display_Text:
                                var text = (MetaData.Text)displayElement.Element;
                                displayObject = new DisplayObject(text.Info.DisplayID, displayElement.ID, text);
                                break;

                            // Unknown element types are skipped and not added to the list.
                            default:
                                continue;
                        }
                        // This diagnostic line is printed only while the printDisplayedObjects
                        // switch is on.
                        if (ServiceCmds.printDisplayedObjects)
                            PrtServer.WriteInfo("++ Display Object ElementID:{0} DisplayID:{1} CameraUID:{2} CameraFunctionModule:{3} ----", displayElement.ID, displayObject.DisplayID, CameraUID, functionModul);

                        displayObjectList.Add(displayObject);
                    }
                }
                return displayObjectList;
            }
            catch (Exception ex)
            {
                PrtServer.WriteErr("MetaDataFrame.ParseDisplayElementList: exception: {0} - {1}", ex.Message, ex.StackTrace);
                // Callers receive null rather than a partial list.
                return null;
            }
        }
        /// <summary>
        /// Get Alarms String
        /// </summary>
        /// <param name="alarm"></param>
        /// <returns></returns>
        private static string GetAlarmsString(uint alarm)
        {
            // Enum.Parse accepts the numeric text and returns the value even when it is not a
            // named member, so undefined IDs reach the default case and yield "Not Alert". Both
            // emergency-lane types map to the same name.
            AlertType type = (AlertType)Enum.Parse(typeof(AlertType), alarm.ToString());

            switch (type)
            {
                case AlertType.AlertBarrierControlEmergencyLane:
                    return "Alert_EmergencyLane";
                case AlertType.AlertReserve4:
                    return "Alert_Reserve4";
                case AlertType.AlertReserve5:
                    return "Alert_Reserve5";
                case AlertType.AlertEmergencyLane:
                    return "Alert_EmergencyLane";
                case AlertType.AlertTypeCar:
                    return "Alert_Car";
                case AlertType.AlertTypeControlDisp:
                    return "Alert_ControlDisp";
                case AlertType.AlertTypeDataFail:
                    return "Alert_DataFail";
                case AlertType.AlertTypeDetection:
                    return "Alert_Detection";
                case AlertType.AlertTypeFire:
                    return "Alert_Fire";
                case AlertType.AlertTypeItemLeft:
                    return "Alert_ItemLeft";
                case AlertType.AlertTypeItemRemoved:
                    return "Alert_ItemRemoved";
                case AlertType.AlertTypeLoitering:
                    return "Alert_Loitering";
                case AlertType.AlertTypeSabotage:
                    return "Alert_Sabotage";
                case AlertType.AlertTypeSmoke:
                    return "Alert_Smoke";
                case AlertType.AlertTypeTechnic:
                    return "Alert_Technic";
                case AlertType.AlertTypeTestAlert:
                    return "Alert_TestAlert";
                case AlertType.AlertTypeVideoAlert:
                    return "Alert_VideoAlert";
                case AlertType.AlertTypeVideoFail:
                    return "Alert_VideoFail";
                case AlertType.AlertTypeSafetyZone:
                    return "Alert_SafetyZone";
                case AlertType.PreAlertTypeFire:
                    return "PreAlert_Fire";
                case AlertType.PreAlertTypeSmoke:
                    return "PreAlert_Smoke";
                default:
                    return "Not Alert";
            }
        }
        /// <summary>
        /// Get Detection Mode String. The string is then used in the SVG-file used with the activate-button in the html server
        /// </summary>
        /// <param name="status"></param>
        /// <returns></returns>
        private string GetDetectionModeString(Status status)
        {
            // Standby takes precedence over Service: standby alone or with service gives
            // "inactive", service alone gives "revision", and neither gives "active".
            if ((!status.Standby) && (!status.Service))
                return "active";

            if (status.Standby)
                return "inactive";

            return "revision";
        }
        #endregion
    }
}
