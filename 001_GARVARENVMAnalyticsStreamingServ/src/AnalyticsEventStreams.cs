/*
 * Turns per-camera metadata frames and alert commands into analytics events for the VideoOS
 * platform. Events go out either as AnalyticsEvent objects through the MIP SDK environment or as
 * hand-built XML strings through a TCP sender, chosen by SysConf.MAE. UpdateMetaData keeps a
 * sampled, time-limited window of each camera's frames. CommandReceived stores the event type,
 * message and time in shared static fields and arms that camera's stream. A later UpdateMetaData
 * call for the camera then sends the buffer through SendMAEMessage or SendMADMessage, with timing
 * set by the configured VMS type. The drawn objects attached to each event are whatever
 * SetAlertObj last built, and SendAlertTechnic sends a standalone technical alert that bypasses
 * the buffers.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using VideoOS.Platform;
using VideoOS.Platform.Data;

using GARVAREN.VM.Messaging.Commands;
using GARVAREN.VM.MetaData;
using GARVAREN.VM.SysConf;
using GARVAREN.VM.Messaging;
using System.Diagnostics;
using System.Globalization;
using System.Threading;
using GARVAREN.VM.CommonEnums;
using VideoOS.Platform.Messaging;

namespace GARVAREN.VM.AnalyticsStreamingServer
{
#region AnalyticsEventStreams

    /// <summary>
    /// Only static members, so all cameras share one set of header values, one object set and one
    /// sampling timer; only the frame buffer, the latest frame and the flags live per camera in
    /// AnalyticsEventStream.
    /// </summary>
    public class AnalyticsEventStreams
    {
        #region Constants
#pragma warning disable 414
        static string MAD_ANALYTICS_EVENT = "<?xml version=\"1.0\" encoding=\"utf-8\"?>\r\n<AnalyticsEvent xmlns:i=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns=\"urn:milestone-systems\">\r\n";
        static string MAD_ANALYTICS_EVENT_END = "</AnalyticsEvent>";

        /// <summary>
        /// The header is left open so that MAD_SOURCE can be nested inside it before
        /// MAD_EVENT_HEADER_END closes it. Its placeholders are the timestamp, the type and the
        /// message.
        /// </summary>
        static string MAD_EVENT_HEADER = "<EventHeader>\r\n" +
                                         "<ID>00000000-0000-0000-0000-000000000000</ID>\r\n" +
                                         "<Timestamp>{0}</Timestamp>\r\n" +
                                         "<Type>{1}</Type>\r\n" +
                                         "<Message>{2}</Message>\r\n" +
                                         "<CustomTag>GARVAREN Event</CustomTag>\r\n";
        static string MAD_EVENT_HEADER_END = "</EventHeader>\r\n";
        static string MAD_SOURCE = "<Source>\r\n" +
                                   "<Name>{0}</Name>\r\n" +
                                   "</Source>\r\n";
        static string MAD_DESCRIPTION = "<Description>{0}</Description>\r\n";

        /// <summary>
        /// Placeholders are the UTC millisecond texts of the first and the last buffered frame.
        /// </summary>
        static string MAD_TIME = "<StartTime>{0}</StartTime>\r\n" +
                                 "<EndTime>{1}</EndTime>\r\n";

        /// <summary>
        /// Opens the Vendor element without closing it, so that CustomData can be placed inside
        /// before MAD_VENDOR_END is appended.
        /// </summary>
        static string MAD_VENDOR = "<Vendor>\r\n" +
                                   "<Name>GARVAREN</Name>\r\n";

        static string MAD_VENDOR_END = "</Vendor>\r\n";

        static string MAD_OBJLIST = "<ObjectList>\r\n";
        static string MAD_OBJLIST_END = "</ObjectList>\r\n";
        /// <summary>
        /// MAD_POLYGON opens Object and Polygon, MAD_POINTLIST opens PointList, and MAD_POLYGON_END
        /// closes all three. A polyline or polygon fragment is therefore MAD_POLYGON, a color,
        /// MAD_POINTLIST, the points, then MAD_POLYGON_END.
        /// </summary>
        static string MAD_POINTLIST = "			<PointList>\r\n";
        static string MAD_POLYGON = "	<Object>\r\n	<Value>A suspect item</Value>\r\n		<Polygon>\r\n";
        static string MAD_POLYGON_END = "			</PointList>\r\n		</Polygon>\r\n	</Object>\r\n";

        /// <summary>
        /// Unlike the polyline path, this template itself carries the color, the PointList opening
        /// and both points, so it goes directly between MAD_POLYGON and MAD_POLYGON_END.
        /// Placeholders 0 to 3 are alpha, red, green and blue; 4 to 7 are the normalised end
        /// points.
        /// </summary>
        static string MAD_LINE = "			<Color><A>{0}</A><R>{1}</R><G>{2}</G><B>{3}</B></Color>\r\n" +
                                 "		<PointList>\r\n" +
                                 "			<Point><X>{4}</X><Y>{5}</Y></Point>\r\n" +
                                 "			<Point><X>{6}</X><Y>{7}</Y></Point>\r\n";

        /// <summary>
        /// A self-contained object with a bounding box. Placeholders 0 to 3 are the normalised top,
        /// left, bottom and right as strings; 4 to 7 are the ARGB color.
        /// </summary>
        static string MAD_RECTANGLE = "	<Object>\r\n	<Value>A suspect item</Value>\r\n" +
                                      "		<BoundingBox>\r\n" +
                                      "			<Top>{0}</Top>\r\n" +
                                      "			<Left>{1}</Left>\r\n" +
                                      "			<Bottom>{2}</Bottom>\r\n" +
                                      "			<Right>{3}</Right>\r\n" +
                                      "			<Color><A>{4}</A><R>{5}</R><G>{6}</G><B>{7}</B></Color>\r\n" +
                                      "		</BoundingBox>\r\n" +
                                      "	</Object>\r\n";

        static string MAD_COLOR = "			<Color><A>{0}</A><R>{1}</R><G>{2}</G><B>{3}</B></Color>\r\n";
        static string MAD_POINT = "			<Point><X>{0}</X><Y>{1}</Y></Point>\r\n";

        static string MAD_CUSTOM_DATA = "<CustomData>";
        static string MAD_CUSTOM_DATA_END = "</CustomData>\r\n";
#pragma warning restore 414
        #endregion

        #region constructor
      #endregion

        #region variables
        /// <summary>
        /// Used as the type, description and message of events raised by an MA_ActivityStatus
        /// command.
        /// </summary>
        static string GARVAREN_ACTIVITY = "GARVAREN_Activity";
        static string GARVAREN_ANATYTICS_ACTIVITY = "GARVAREN-Analytics-Activity";
#pragma warning restore 414

        /// <summary>
        /// Local time of the most recent alert or activity, shared by all cameras. UpdateMetaData
        /// compares it with DateTime.Now to close the post-event window, and the senders use it as
        /// the header timestamp.
        /// </summary>
        static DateTime lastEventTime;
        /// <summary>
        /// Shared by all cameras, so a sampled insertion for any camera restarts the sampling
        /// period for every camera.
        /// </summary>
        static DateTime latestStreamDataListInsertionTime;
        /// <summary>
        /// type, message and description hold the last event's header values for all cameras. They
        /// are read when an event is sent, not captured when the alert arrives.
        /// </summary>
        static string type = string.Empty;
        static string message = string.Empty;
        static string description = string.Empty;
        /// <summary>
        /// alertObjStr is the XML form of the drawn objects and analyticsObjList is the SDK form.
        /// Both are rebuilt by SetAlertObj and read by every later send.
        /// </summary>
        static string alertObjStr = string.Empty;
        static AnalyticsObjectList analyticsObjList;
        /// <summary>
        /// The last XML string built, kept only so PrintAnalyticsXml can show it.
        /// </summary>
        static string currentAnatyticsXml = string.Empty;

        /// <summary>
        /// Held by UpdateMetaData around the stream lookup, creation and all buffer changes.
        /// </summary>
        static object Lock = new object();
        /// <summary>
        /// One entry per camera UID, created lazily when the camera sends its first frame.
        /// </summary>
        static List<AnalyticsEventStream> AnalyticsEventStreamList = new List<AnalyticsEventStream>();
        #endregion

        #region public members
        /// <summary>
        /// Entry point for every metadata frame from a camera. All per-stream buffering happens
        /// under Lock, so frame updates for different cameras are serialised against each other.
        /// The static fields lastEventTime, type and message are shared by all cameras; the frame
        /// current at an alert is kept per stream.
        /// </summary>
        public static void UpdateMetaData(uint cameraUID, string cameraIP, byte[] data)
        {
            lock (Lock)
            {
                try
                {
                    // Linear search by UID. The first frame from an unknown camera creates its
                    // stream with the IP that later serves as the event source name.
                    AnalyticsEventStream stream = (from s in AnalyticsEventStreamList where s.CameraUID == cameraUID select s).FirstOrDefault();
                    if (stream == null)
                    {
                        stream = new AnalyticsEventStream(cameraUID, cameraIP);
                        AnalyticsEventStreamList.Add(stream);
                    }

                    // In the two Recording types each event carries exactly one frame: the current
                    // one is copied, sent alone, the buffer is emptied and the stream is disarmed.
                    // The return skips the sampling below, so in these types the buffer never
                    // holds older frames.
                    if (SettingsReader.SrvSettings.TriggerRemoteVMSType == VMS.Recording || SettingsReader.SrvSettings.TriggerRemoteVMSType == VMS.RecordingNoAlert)
                    {
                        if (stream.Active)
                        {
                            stream.DataOfLatestUpdateCall = new byte[data.Length];
                            Array.Copy(data, stream.DataOfLatestUpdateCall, data.Length);
                            stream.StreamDataList.Add(new AnalyticsEventStreamData(stream.DataOfLatestUpdateCall, DateTime.Now));

                            if (SysConf.MAE) // for MIP SDK
                                SendMAEMessage(stream);
                            else // for MAD Service
                                SendMADMessage(stream);
                            stream.StreamDataList.Clear();

                            stream.Active = false;
                        }
                        return;
                    }

                    if (stream.Active)
                    {
                        // An armed stream keeps collecting frames until
                        // TriggerRemoteRecordAfterEvent seconds have passed since the shared
                        // lastEventTime; only the first frame after that sends. For example, with
                        // 10 s and an alert at 12:00:00, a frame at 12:00:09 keeps buffering and a
                        // frame at 12:00:11 sends.
                        if (DateTime.Now.Subtract(lastEventTime).TotalSeconds > SettingsReader.SrvSettings.TriggerRemoteRecordAfterEvent)
                        {
                            // If the alert-time frame has not been inserted yet and the buffer is
                            // empty, it is added here so the sender has at least one frame and
                            // valid start and end times.
                            if (stream.InsertLatestUpdateCall && stream.StreamDataList.Count == 0)
                            {
                                stream.StreamDataList.Add(new AnalyticsEventStreamData(stream.DataOfLatestUpdateCall, stream.LatestUpdateCallTime));
                            }

                            if (SysConf.MAE) // for MIP SDK
                                SendMAEMessage(stream);
                            else // for MAD Service
                                SendMADMessage(stream);

                            // The buffer is not cleared after this send. Its frames age out
                            // through the pruning step just below, which now runs because the
                            // stream is inactive.
                            stream.Active = false;
                        }
                    }

                    // Pruning runs only while the stream is inactive, so pre-event frames survive
                    // until the event is sent. Frames older than TriggerRemoteRecordBeforeEvent
                    // seconds are dropped: with 5 s, a frame buffered 6 s ago goes and one
                    // buffered 4 s ago stays.
                    if (!stream.Active)
                    {
                        for (int i = 0; i < stream.StreamDataList.Count; i++)
                        {
                            if (DateTime.Now.Subtract(stream.StreamDataList[i] .FirstEventTime).TotalSeconds > SettingsReader.SrvSettings.TriggerRemoteRecordBeforeEvent)
                            {
                                // Stepping i back after RemoveAt makes the loop check the element
                                // that shifted into index i, so it is not skipped.
                                stream.StreamDataList.RemoveAt(i);
                                i--;
                            }
                        }
                    }

                    // A frame is buffered only when more than TriggerRemoteMetadataFramePeriod
                    // seconds have passed since the last insertion. With 1 s and a frame every 40
                    // ms, about one frame in 25 is kept. This adds the caller's array itself, not
                    // a copy.
                    if (DateTime.Now.Subtract(latestStreamDataListInsertionTime).TotalSeconds > SettingsReader.SrvSettings.TriggerRemoteMetadataFramePeriod)
                    {
                        stream.StreamDataList.Add(new AnalyticsEventStreamData(data, DateTime.Now));
                        latestStreamDataListInsertionTime = DateTime.Now;
                    }

                    // When an alert arrived since the last frame, the frame that was current at
                    // alert time (this camera's previous frame) is added with its own timestamp. The
                    // event window then starts at the moment of the alert.
                    if (stream.InsertLatestUpdateCall)
                    {
                        stream.StreamDataList.Add(new AnalyticsEventStreamData(stream.DataOfLatestUpdateCall, stream.LatestUpdateCallTime));
                        latestStreamDataListInsertionTime = DateTime.Now;
                        stream.InsertLatestUpdateCall = false;
                    }

                    // Keeps a private copy of this frame as the camera's latest one. If an alert
                    // arrives before the next call, that call inserts this copy with the timestamp
                    // stored on the next line.
                    stream.DataOfLatestUpdateCall = new byte[data.Length];
                    Array.Copy(data, stream.DataOfLatestUpdateCall, data.Length);
                    stream.LatestUpdateCallTime = DateTime.Now;
                }
                catch (Exception ex)
                {
                    // The exception is logged and swallowed, so the caller's frame loop continues.
                    // The lock is released when the block is left in either case.
                    PrtServer.WriteErr("AnalyticsEventStreams.UpdateMADDataStream: exception: {0}", ex.Message);
                }
            }
        }

        /// <summary>
        /// Stores the event's header values in the shared fields and arms the stream of the camera
        /// named by the command; nothing is sent here. A null command or any other command ID is
        /// ignored.
        /// </summary>
        public static void CommandReceived(XmlCommand command)
        {
            if (command == null)
            {
                return;
            }

            switch (command.ID)
            {
                case XmlCommandID.MA_InsertAlert:
                    {
                        MA_InsertAlert alert = command as MA_InsertAlert;
                        // Converted to local time because UpdateMetaData measures the post-event
                        // window against DateTime.Now.
                        lastEventTime = alert.AlertDateTime.ToLocalTime();
                        // Type and description get the same text. For example, alert code 10 gives
                        // "Alert_ItemLeft", which GetMessage puts in the alarm message group.
                        type = description = GetAlertType(alert.AlertType);
                        message = GetMessage(type);

                        AnalyticsEventStream stream = (from s in AnalyticsEventStreamList where s.CameraUID == alert.AlertDeviceUID select s).FirstOrDefault();
                        // If the camera has not sent a frame yet, it has no stream. The alert then
                        // only changes the shared header fields, which the next event from any
                        // camera will carry.
                        if (stream != null)
                        {
                            stream.InsertLatestUpdateCall = true;
                            stream.Active = true;    // create alert event.
                        }
                    }
                    break;
                case XmlCommandID.MA_ActivityStatus:
                    {
                        MA_ActivityStatus activityStatus = command as MA_ActivityStatus;
                        // Only the start of activity raises an event; a false status is ignored.
                        // The event time is the moment the command is handled.
                        if (activityStatus.Activity)
                        {
                            lastEventTime = DateTime.Now;
                            type = description = GARVAREN_ACTIVITY;
                            message = GARVAREN_ANATYTICS_ACTIVITY;

                            AnalyticsEventStream stream = (from s in AnalyticsEventStreamList where s.CameraUID == activityStatus.CameraUID select s).FirstOrDefault();
                            if (stream != null)
                            {
                                stream.InsertLatestUpdateCall = true;
                                stream.Active = true;    // create alert event.
                            }
                        }
                    }
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Drops every per-camera buffer and the TCP sender reference. The next frame per camera
        /// recreates its stream, and the next string send creates a new sender.
        /// </summary>
        public static void FreeMadDataStreamList()
        {
            if (AnalyticsEventStreamList.Count > 0)
                AnalyticsEventStreamList.Clear();

            if (tcpSender != null)
                tcpSender = null;
        }

        /// <summary>
        /// Diagnostic log of an event, written before sending when ServiceCmds.printAnalyticsEvent
        /// is set. Bounding boxes are listed in one pass and polygon-based objects (lines,
        /// polylines, polygons) in a second, so the output is grouped by shape rather than in list
        /// order.
        /// </summary>
        public static void PrintAnalyticsEvent(AnalyticsEvent analyticsEvent)
        {
            PrtServer.WriteInfo("************************");
            PrtServer.WriteInfo("Message: {0}", analyticsEvent.EventHeader.Message);
            PrtServer.WriteInfo("Current Analytics Event:");
            PrtServer.WriteInfo("Camera: {0}", analyticsEvent.EventHeader.Source.Name);
            PrtServer.WriteInfo("Timestamp: {0}", analyticsEvent.EventHeader.Timestamp);
            PrtServer.WriteInfo("Description: {0}, Type: {1}", analyticsEvent.Description, analyticsEvent.EventHeader.Type);

            foreach (AnalyticsObject anaObject in analyticsEvent.ObjectList)
            {
                if (anaObject.BoundingBox != null)
                {
                    PrtServer.WriteInfo("   {0}:", anaObject.Description);
                    PrtServer.WriteInfo("     Top:   {0}", anaObject.BoundingBox.Top);
                    PrtServer.WriteInfo("     Left:  {0}", anaObject.BoundingBox.Left);
                    PrtServer.WriteInfo("     Bottom:{0}", anaObject.BoundingBox.Bottom);
                    PrtServer.WriteInfo("     Right: {0}", anaObject.BoundingBox.Right);
                    PrtServer.WriteInfo("     Color: ({0},{1},{2})", anaObject.BoundingBox.Color.R, anaObject.BoundingBox.Color.G, anaObject.BoundingBox.Color.B);
                }
            }

            foreach (AnalyticsObject anaObject in analyticsEvent.ObjectList)
            {
                if (anaObject.Polygon != null)
                {
                    PrtServer.WriteInfo("   {0}:", anaObject.Description);
                    foreach (TPoint point in anaObject.Polygon.PointList)
                    {
                        PrtServer.WriteInfo("     X:{0}", point.X);
                        PrtServer.WriteInfo("     Y:{0}", point.Y);
                    }
                    PrtServer.WriteInfo("     Color:({0},{1},{2})", anaObject.Polygon.Color.R, anaObject.Polygon.Color.G, anaObject.Polygon.Color.B);
                }
            }

            if (analyticsEvent.Vendor != null && analyticsEvent.Vendor.CustomData != null)
            {
                PrtServer.WriteInfo("CustomData: {0}", analyticsEvent.Vendor.CustomData);
            }
            PrtServer.WriteInfo("************************");
        }

        public static void PrintAnalyticsXml()
        {
            PrtServer.WriteInfo("Current Anatytics Xml:\r\n{0}", currentAnatyticsXml);
        }

        /// <summary>
        /// Rebuilds the shared object data that is attached to every later event. An empty list
        /// returns at once and leaves the previous objects in place. With SysConf.MAE set only the
        /// SDK list is filled and alertObjStr ends empty; otherwise only the string is filled and
        /// the list ends empty.
        /// </summary>
        public static void SetAlertObj(List<DisplayObject> displayObjectList, General general)
        {
            if (displayObjectList.Count > 0)
            {
                string resultStr = alertObjStr = string.Empty;
                analyticsObjList = new AnalyticsObjectList();
                try
                {
                    foreach (var displayObject in displayObjectList)
                    {
                        switch (displayObject.ElementId)
                        {
                            case ElementID.Display_Rectangle:
                                {
                                    // The cast throws if DisplayObjData has another type. The
                                    // catch below then logs it; alertObjStr stays empty and
                                    // analyticsObjList keeps only the objects converted before the
                                    // failure.
                                    Rectangle rect = (Rectangle)displayObject.DisplayObjData;
                                    if (SysConf.MAE && rect != null && IsDisplayedSemanticID(rect.Info.SemanticID))    // for MIP SDK
                                        analyticsObjList.Add(ConvertVMRectangle(rect, general));
                                    // The string converters do their own null and semantic-ID
                                    // checks and return null for skipped objects. Appending null
                                    // to a string leaves the string unchanged.
                                    if(!SysConf.MAE) // for MAD Service
                                        resultStr += ConvertVMRectangleStr(rect, general);
                                }
                                break;
                            case ElementID.Display_Line:
                                {
                                    Line line = (Line)displayObject.DisplayObjData;
                                    if (SysConf.MAE && line != null && IsDisplayedSemanticID(line.Info.SemanticID))    // for MIP SDK
                                        analyticsObjList.Add(ConvertVMLine(line, general));
                                    if (!SysConf.MAE) // for MAD Service
                                        resultStr += ConvertVMLineStr(line, general);
                                }
                                break;
                            case ElementID.Display_Polyline:
                                {
                                    Polyline polyline = (Polyline)displayObject.DisplayObjData;
                                    if (SysConf.MAE && polyline != null && IsDisplayedSemanticID(polyline.Info.SemanticID))    // for MIP SDK
                                        analyticsObjList.Add(ConvertVMPolyline(polyline, general));
                                    if (!SysConf.MAE) // for MAD Service
                                        resultStr += ConvertVMPolylineStr(polyline, general);
                                }
                                break;
                            case ElementID.Display_Polygon:
                                {
                                    Polygon polygon = (Polygon)displayObject.DisplayObjData;
                                    if (SysConf.MAE && polygon != null && IsDisplayedSemanticID(polygon.Info.SemanticID))    // for MIP SDK
                                        analyticsObjList.Add(ConvertVMPolygon(polygon, general));
                                    if (!SysConf.MAE) // for MAD Service
                                        resultStr += ConvertVMPolygonStr(polygon, general);
                                }
                                break;
                            default:
                                break;
                        }
                    }

                    alertObjStr = resultStr;
                }
                catch (Exception ex)
                {
                    PrtServer.WriteErr("AnalyticsEventStreams.SetAlertObj: exception: {0} - {1}", ex.Message, ex.StackTrace);
                }
            }
        }

        /// <summary>
        /// Sends an immediate technical alert for one camera without touching its buffer. It does
        /// so only when both trigger settings are on and the camera has a configuration entry, and
        /// it uses the device IP as the source name.
        /// </summary>
        public static void SendAlertTechnic(uint cameraUID)
        {
            if (SettingsReader.SrvSettings.EnableTriggerOnActivityOrAlarm == false)
            {
                return;
            }

            if (SettingsReader.SrvSettings.TriggerRemoteAlarm == false)
            {
                return;
            }

            var camConfig = (from c in CameraConfiguration.CameraConfigList where c.CameraUID == cameraUID select c).FirstOrDefault();
            if (camConfig == null)
            {
                return;
            }

            if (SysConf.MAE)    // for MIP SDK
                SendAlertTechnicMessage(camConfig.Videodevice.VideoDeviceIP);
            else   // for MAD Service
                SendAlertTechnicMessageMAD(camConfig.Videodevice.VideoDeviceIP);
        }
        #endregion

        #region private members
        /// <summary>
        /// Builds an SDK AnalyticsEvent from the stream's buffered frames and the shared header
        /// fields. An empty buffer only logs a warning, so no event exists without at least one
        /// frame.
        /// </summary>
        private static void SendMAEMessage(AnalyticsEventStream aeStream)  // for MIP SDK.
        {
            try
            {
                if (aeStream.StreamDataList.Count == 0)
                {
                    PrtServer.WriteWarn("SendVMMessage: NO meta data available to send!");
                    return;
                }

                // Each event gets a new GUID. The timestamp is the shared lastEventTime, which is
                // the most recent alert from any camera.
                EventHeader header = new EventHeader
                {
                    ID = Guid.NewGuid(),
                    Timestamp = ConvertToMilestoneTime(lastEventTime),
                    Type = type,
                    Message = message,
                    CustomTag = "GARVAREN Event",
                    Source = new EventSource()
                    {
                        Name = aeStream.CameraIP
                    }
                };

                AnalyticsEvent analyticsEvent = new AnalyticsEvent();
                analyticsEvent.EventHeader = header;
                analyticsEvent.Description = description;
                // Start and end are the times of the first and last buffered frames. Frames
                // buffered at 12:00:01, 12:00:02 and 12:00:09 give start 12:00:01 and end
                // 12:00:09, both converted to UTC by ConvertToMilestoneTime.
                analyticsEvent.StartTime = ConvertToMilestoneTime(aeStream.StreamDataList.First().FirstEventTime);
                analyticsEvent.EndTime = ConvertToMilestoneTime(aeStream.StreamDataList.Last().FirstEventTime);

                // Raw frames are attached only for the two MIP types. Each frame is Base64-encoded
                // and followed by '*', so two frames yield "<frame1>*<frame2>*" with a trailing
                // separator.
                if (SettingsReader.SrvSettings.TriggerRemoteVMSType == VMS.MIP || SettingsReader.SrvSettings.TriggerRemoteVMSType == VMS.MIPNoAlert)
                {
                    string metaDataStreamResult = string.Empty;

                    foreach (var metaData in aeStream.StreamDataList)
                    {
                        metaDataStreamResult += System.Convert.ToBase64String(metaData.Data);
                        metaDataStreamResult += "*";
                    }

                    analyticsEvent.Vendor = new Vendor()
                    {
                        Name = "GARVAREN",
                        CustomData = metaDataStreamResult
                    };
                }

                // The objects are whatever SetAlertObj last built and are shared by all cameras.
                // Before the first SetAlertObj call the event keeps its own default object list.
                if(analyticsObjList != null)
                    analyticsEvent.ObjectList = analyticsObjList;

                if (ServiceCmds.printRecordingEvents)
                {
                    PrtServer.WriteInfo("***************************************************************");
                    PrtServer.WriteInfo("AnalyticsEventStreams - CameraIP:{0} LastEventTime:{1}", aeStream.CameraIP, lastEventTime);

                    foreach (var metaData in aeStream.StreamDataList)
                    {
                        PrtServer.WriteInfo(" - AnalyticsEventStreams Time:{0}", metaData.FirstEventTime);
                    }
                    PrtServer.WriteInfo("***************************************************************");
                }

                SendToMilestone(analyticsEvent);
            }
            catch(Exception ex)
            {
                PrtServer.WriteErr("AnalyticsEventStreams.SendVMMessage: exception: {0} - {1}", ex.Message, ex.StackTrace);
            }
        }

        /// <summary>
        /// Builds the same event as XML text from the templates. Unlike the SDK path, the result is
        /// also stored for PrintAnalyticsXml.
        /// </summary>
        private static void SendMADMessage(AnalyticsEventStream madStream)   // for MAD Service.
        {
            try
            {
                if (madStream.StreamDataList.Count == 0)
                {
                    PrtServer.WriteWarn("SendVMMessage: NO meta data available to send!");
                    return;
                }

                string postString = string.Empty;
                postString += MAD_ANALYTICS_EVENT;
                // The order matters: the header opens with timestamp, type and message, the source
                // nests inside it, and the header closes before the description and the time
                // range.
                postString += String.Format(MAD_EVENT_HEADER, ConvertToMilestoneTimeStr(lastEventTime), type, message);
                postString += String.Format(MAD_SOURCE, madStream.CameraIP);
                postString += MAD_EVENT_HEADER_END; 
                postString += String.Format(MAD_DESCRIPTION, description);
                postString += String.Format(MAD_TIME, ConvertToMilestoneTimeStr(madStream.StreamDataList.First().FirstEventTime), ConvertToMilestoneTimeStr(madStream.StreamDataList.Last().FirstEventTime));

                // The object list is included for the MAD and Recording types, and the frame data
                // for MAD and MADNoAlert. So MAD carries both, Recording only objects, MADNoAlert
                // only frames, and any other type neither.
                if (SettingsReader.SrvSettings.TriggerRemoteVMSType == VMS.MAD || SettingsReader.SrvSettings.TriggerRemoteVMSType == VMS.Recording)
                {
                    postString += MAD_OBJLIST;
                    postString += alertObjStr;
                    postString += MAD_OBJLIST_END;
                }

                if (SettingsReader.SrvSettings.TriggerRemoteVMSType == VMS.MAD || SettingsReader.SrvSettings.TriggerRemoteVMSType == VMS.MADNoAlert)
                {
                    postString += MAD_VENDOR;
                    postString += MAD_CUSTOM_DATA;

                    foreach (var metaData in madStream.StreamDataList)
                    {
                        postString += System.Convert.ToBase64String(metaData.Data);
                        postString += "*";
                    }

                    postString += MAD_CUSTOM_DATA_END;
                    postString += MAD_VENDOR_END;
                }

                postString += MAD_ANALYTICS_EVENT_END;

                // Stored before sending, so PrintAnalyticsXml shows it even when the TCP sender
                // drops it.
                currentAnatyticsXml = postString;

                if (ServiceCmds.printRecordingEvents)
                {
                    PrtServer.WriteInfo("***************************************************************");
                    PrtServer.WriteInfo("MADStreams - CameraIP:{0} LastEventTime:{1}", madStream.CameraIP, lastEventTime);

                    foreach (var metaData in madStream.StreamDataList)
                    {
                        PrtServer.WriteInfo(" - MADStream Time:{0}", metaData.FirstEventTime);
                    }
                    PrtServer.WriteInfo("***************************************************************");
                }

                SendToMilestone(postString);
            }
            catch (Exception ex)
            {
                PrtServer.WriteErr("MADStreams.SendVMMessage: exception: {0}", ex.Message);
            }
        }

        /// <summary>
        /// Code 5 maps to "Alert_Technic", which GetMessage puts in the sabotage group. This
        /// overwrites the shared type and description, so a buffered event sent later without a new
        /// alert carries this type. The header uses lastEventTime while start and end are both the
        /// current time; no frames are attached.
        /// </summary>
        private static void SendAlertTechnicMessage(string cameraIP)   // for mip SDK
        {
            try
            {
                type = description = GetAlertType(5);
                EventHeader header = new EventHeader
                {
                    ID = Guid.NewGuid(),
                    Timestamp = ConvertToMilestoneTime(lastEventTime),
                    Type = type,
                    Message = GetMessage(type),
                    CustomTag = "GARVAREN Event",
                    Source = new EventSource()
                    {
                        Name = cameraIP
                    }
                };

                AnalyticsEvent analyticsEvent = new AnalyticsEvent();
                analyticsEvent.EventHeader = header;
                analyticsEvent.Description = description;
                analyticsEvent.StartTime = ConvertToMilestoneTime(DateTime.Now);
                analyticsEvent.EndTime = ConvertToMilestoneTime(DateTime.Now);

                if (analyticsObjList != null)
                    analyticsEvent.ObjectList = analyticsObjList;

                if (analyticsEvent != null)
                {
                    SendToMilestone(analyticsEvent);
                }
            }
            catch (Exception ex)
            {
                PrtServer.WriteErr("AnalyticsEventStreams.SendDataFailMessage: exception: {0} - {1}", ex.Message, ex.StackTrace);
            }
        }

        /// <summary>
        /// XML form of the technical alert. The header timestamp is the current time, the Vendor
        /// element is written empty, and no time range or object list is included.
        /// </summary>
        private static void SendAlertTechnicMessageMAD(string cameraIP)  // for MAD Service
        {
            try
            {
                string postString = string.Empty;
                type = description = GetAlertType(5);

                postString += MAD_ANALYTICS_EVENT;
                postString += String.Format(MAD_EVENT_HEADER, ConvertToMilestoneTimeStr(DateTime.Now), type, GetMessage(type));
                postString += String.Format(MAD_SOURCE, cameraIP);
                postString += MAD_EVENT_HEADER_END;
                postString += String.Format(MAD_DESCRIPTION, description);
                postString += MAD_VENDOR;
                postString += MAD_VENDOR_END;
                postString += MAD_ANALYTICS_EVENT_END;

                currentAnatyticsXml = postString;

                SendToMilestone(postString);
            }
            catch (Exception ex)
            {
                PrtServer.WriteErr("MADStreams.SendDataFailMessage: exception: {0}", ex.Message);
            }
        }

        /// <summary>
        /// Publishes the event through the platform's environment manager as a
        /// "Server.NewEventCommand" message. It returns silently when no environment instance
        /// exists.
        /// </summary>
        private static void SendToMilestone(AnalyticsEvent analyticsEvent)
        {
            if (EnvironmentManager.Instance == null) return;

            if (ServiceCmds.printAnalyticsEvent)
                PrintAnalyticsEvent(analyticsEvent);
            EnvironmentManager.Instance.SendMessage(new Message("Server.NewEventCommand")
            {
                Data = analyticsEvent
            });
        }

        /// <summary>
        /// Created on the first string send and set back to null by FreeMadDataStreamList.
        /// </summary>
        static TCPSender tcpSender = null;
        private static void SendToMilestone(string madString)
        {
            if (tcpSender == null)
                tcpSender = new TCPSender("Init MAD sender queue");

            // When the sender has not initialized, the string is dropped without any log entry.
            if (tcpSender.Initialized)
                tcpSender.SendMessageString(madString, TCPMessageType.MAD);
        }

        /// <summary>
        /// Converts to UTC and cuts the value to whole milliseconds by formatting and parsing it
        /// back. For example, local 13:00:00.1234567 at UTC+1 becomes 12:00:00.123. The parsed text
        /// has no zone, so the result's Kind is Unspecified.
        /// </summary>
        private static DateTime ConvertToMilestoneTime(DateTime sourceTime)
        {
            return DateTime.Parse(sourceTime.ToUniversalTime().ToString("yyyy-MM-ddTHH:mm:ss.fff"));
        }

        /// <summary>
        /// The same UTC millisecond text without parsing it back, used by the XML string path.
        /// </summary>
        private static string ConvertToMilestoneTimeStr(DateTime sourceTime)
        {
            return sourceTime.ToUniversalTime().ToString("yyyy-MM-ddTHH:mm:ss.fff");
        }

        /// <summary>
        /// Maps a numeric alert code to its type string. Codes 21 to 26, negative codes and codes
        /// above 20 other than 27 return "Unknown Alert".
        /// </summary>
        private static string GetAlertType(int alertType)
        {
            switch (alertType)
            {
                case 0:
                    return "Alert_Activity";
                case 1:
                    return "Alert_Detection";
                case 2:
                    return "Alert_TestAlarm";
                case 3:
                    return "Alert_VideoFail";
                case 4:
                    return "Alert_VideoAlert";
                case 5:
                    return "Alert_Technic";
                case 6:
                    return "Alert_Sabotage";
                case 7:
                    return "Alert_DataFail";
                case 8:
                    return "Alert_ControlDisp";
                case 9:
                    return "Alert_ItemRemoved";
                case 10:
                    return "Alert_ItemLeft";
                case 11:
                    return "Alert_Fire";
                case 12:
                    return "Alert_Smoke";
                case 13:
                    return "Alert_EmergencyLane";
                case 14:
                    return "PreAlert_Fire";
                case 15:
                    return "PreAlert_Smoke";
                case 16:
                    return "Alert_3DZoneDetection";
                case 17:
                    return "Alert_Car";
                case 18:
                    return "Alert_Loitering";
                case 19:
                    return "Alert_Reserve4";
                case 20:
                    return "Alert_Reserve5";
                case 27:
                    return "Alert_SafetyZone";
                default:
                    return "Unknown Alert";
            }
        }

        /// <summary>
        /// Sorts type strings into the alarm message or the sabotage message. Types not listed,
        /// such as "Alert_Activity", "Alert_Reserve4", "Alert_Reserve5" and "Unknown Alert", return
        /// "Unknown Alert".
        /// </summary>
        private static string GetMessage(string alertType)
        {
            switch (alertType)
            {
                case "Alert_Detection":
                case "Alert_TestAlarm":
                case "Alert_ControlDisp":
                case "Alert_ItemRemoved":
                case "Alert_ItemLeft":
                case "Alert_Fire":
                case "Alert_Smoke":
                case "Alert_EmergencyLane":
                case "PreAlert_Fire":
                case "PreAlert_Smoke":
                case "Alert_3DZoneDetection":
                case "Alert_Car":
                case "Alert_Loitering":
                case "Alert_SafetyZone":
                    return "GARVAREN-Analytics-Alarm";
                case "Alert_VideoFail":
                case "Alert_VideoAlert":
                case "Alert_Technic":
                case "Alert_Sabotage":
                case "Alert_DataFail":
                    return "GARVAREN-Analytics-Sabotage";
                default:
                    return "Unknown Alert";
            }
        }

        /// <summary>
        /// Normalises pixel coordinates to 0..1 by dividing by the frame width or height, then
        /// rounds to three decimals by invariant formatting and parsing back. X=160, Y=120, W=320,
        /// H=240 in a 640x480 frame give top 0.25, left 0.25, bottom 0.75 and right 0.75. Alpha is
        /// fixed at 255 and confidence at 0.9.
        /// </summary>
        private static AnalyticsObject ConvertVMRectangle(Rectangle rect, General general)
        {
            AnalyticsObject analyticsObject = new AnalyticsObject
            {
                AlarmTrigger = true,
                Confidence = 0.9,
                Description = "BoundingBox",
                Value = "A suspect item",
            };

            BoundingBox boundingBox = new BoundingBox
            {
                Top = System.Convert.ToDouble(String.Format(CultureInfo.InvariantCulture, "{0:0.000}", ((float)rect.Y / general.Height)), CultureInfo.InvariantCulture),
                Left = System.Convert.ToDouble(String.Format(CultureInfo.InvariantCulture, "{0:0.000}", ((float)rect.X / general.Width)), CultureInfo.InvariantCulture),
                Bottom = System.Convert.ToDouble(String.Format(CultureInfo.InvariantCulture, "{0:0.000}", ((float)(rect.Y + rect.Height) / general.Height)), CultureInfo.InvariantCulture),
                Right = System.Convert.ToDouble(String.Format(CultureInfo.InvariantCulture, "{0:0.000}", ((float)(rect.X + rect.Width) / general.Width)), CultureInfo.InvariantCulture),
                Color = new TColor
                {
                    A = 0xff,
                    R = rect.Info.ColorR,
                    G = rect.Info.ColorG,
                    B = rect.Info.ColorB
                }
            };
            analyticsObject.BoundingBox = boundingBox;

            return analyticsObject;
        }

        /// <summary>
        /// A line becomes a two-point polygon with Closed left unset. For example, X1=64 in a
        /// 640-wide frame gives X 0.1.
        /// </summary>
        private static AnalyticsObject ConvertVMLine(Line line, General general)
        {
            AnalyticsObject analyticsObject = new AnalyticsObject
            {
                AlarmTrigger = true,
                Confidence = 0.9,
                Description = "Line",
                Value = "A suspect item",
            };

            PointList points = new PointList();
            TPoint point = new TPoint
            {
                X = System.Convert.ToDouble(String.Format(CultureInfo.InvariantCulture, "{0:0.000}", ((float)line.X1 / general.Width)),CultureInfo.InvariantCulture),
                Y = System.Convert.ToDouble(String.Format(CultureInfo.InvariantCulture, "{0:0.000}", ((float)line.Y1 / general.Height)),CultureInfo.InvariantCulture)
            };
            points.Add(point);

            point = new TPoint
            {
                X = System.Convert.ToDouble(String.Format(CultureInfo.InvariantCulture, "{0:0.000}", ((float)line.X2 / general.Width)), CultureInfo.InvariantCulture),
                Y = System.Convert.ToDouble(String.Format(CultureInfo.InvariantCulture, "{0:0.000}", ((float)line.Y2 / general.Height)), CultureInfo.InvariantCulture)
            };
            points.Add(point);

            TPolygon polygon = new TPolygon
            {
                PointList = points,
                Color = new TColor
                {
                    A = 0xff,
                    R = line.Info.ColorR,
                    G = line.Info.ColorG,
                    B = line.Info.ColorB
                }
            };
            analyticsObject.Polygon = polygon;

            return analyticsObject;
        }

        /// <summary>
        /// Every point is normalised in its original order. The shape is left open, like the line.
        /// </summary>
        private static AnalyticsObject ConvertVMPolyline(Polyline polyline, General general)
        {
            AnalyticsObject analyticsObject = new AnalyticsObject
            {
                AlarmTrigger = true,
                Confidence = 0.9,
                Description = "Polyline",
                Value = "A suspect item",
            };

            PointList points = new PointList();
            foreach (var point in polyline.Points)
            {
                TPoint tPoint = new TPoint
                {
                    X = System.Convert.ToDouble(String.Format(CultureInfo.InvariantCulture, "{0:0.000}", ((float)point.X / general.Width)), CultureInfo.InvariantCulture),
                    Y = System.Convert.ToDouble(String.Format(CultureInfo.InvariantCulture, "{0:0.000}", ((float)point.Y / general.Height)), CultureInfo.InvariantCulture)
                };
                points.Add(tPoint);
            }

            TPolygon polygon = new TPolygon
            {
                PointList = points,
                Color = new TColor
                {
                    A = 0xff,
                    R = polyline.Info.ColorR,
                    G = polyline.Info.ColorG,
                    B = polyline.Info.ColorB
                }
            };
            analyticsObject.Polygon = polygon;

            return analyticsObject;
        }

        /// <summary>
        /// Same as the polyline conversion, except Closed is set so the shape is treated as a ring.
        /// </summary>
        private static AnalyticsObject ConvertVMPolygon(Polygon polygon, General general)
        {
            AnalyticsObject analyticsObject = new AnalyticsObject
            {
                AlarmTrigger = true,
                Confidence = 0.9,
                Description = "Polygon",
                Value = "A suspect item",
            };

            PointList points = new PointList();
            foreach (var point in polygon.Points)
            {
                TPoint tPoint = new TPoint
                {
                    X = System.Convert.ToDouble(String.Format(CultureInfo.InvariantCulture, "{0:0.000}", ((float)point.X / general.Width)), CultureInfo.InvariantCulture),
                    Y = System.Convert.ToDouble(String.Format(CultureInfo.InvariantCulture, "{0:0.000}", ((float)point.Y / general.Height)), CultureInfo.InvariantCulture)
                };
                points.Add(tPoint);
            }

            TPolygon tPolygon = new TPolygon
            {
                PointList = points,
                Closed = true,
                Color = new TColor
                {
                    A = 0xff,
                    R = polygon.Info.ColorR,
                    G = polygon.Info.ColorG,
                    B = polygon.Info.ColorB
                }
            };
            analyticsObject.Polygon = tPolygon;

            return analyticsObject;
        }

        /// <summary>
        /// Returns null for a null object or one whose semantic ID is not shown, so SetAlertObj
        /// appends nothing. The invariant culture keeps '.' as the decimal mark on any server
        /// locale; 1/3 becomes "0.333".
        /// </summary>
        private static string ConvertVMRectangleStr(Rectangle rect, General general)
        {
            if (rect == null || IsDisplayedSemanticID(rect.Info.SemanticID) == false)
            {
                return null;
            }

            return String.Format(MAD_RECTANGLE, 
                String.Format(CultureInfo.InvariantCulture, "{0:0.000}", ((float)rect.Y / general.Height)), 
                String.Format(CultureInfo.InvariantCulture, "{0:0.000}", ((float)rect.X / general.Width)), 
                String.Format(CultureInfo.InvariantCulture, "{0:0.000}", ((float)(rect.Y + rect.Height) / general.Height)), 
                String.Format(CultureInfo.InvariantCulture, "{0:0.000}", ((float)(rect.X + rect.Width) / general.Width)), 
                0xff, 
                rect.Info.ColorR, rect.Info.ColorG, rect.Info.ColorB);
        }

        /// <summary>
        /// Wraps the MAD_LINE fragment between MAD_POLYGON and MAD_POLYGON_END, giving one Object
        /// that holds a two-point polygon.
        /// </summary>
        private static string ConvertVMLineStr(Line line, General general)
        {
            if (line == null || IsDisplayedSemanticID(line.Info.SemanticID) == false)
            {
                return null;
            }

            string resultStr = string.Empty;
            string lineStr = String.Format(MAD_LINE, 
                0xff, line.Info.ColorR, line.Info.ColorG, line.Info.ColorB,
                 String.Format(CultureInfo.InvariantCulture, "{0:0.000}", ((float)line.X1 / general.Width)),
                 String.Format(CultureInfo.InvariantCulture, "{0:0.000}", ((float)line.Y1 / general.Height)),
                 String.Format(CultureInfo.InvariantCulture, "{0:0.000}", ((float)line.X2 / general.Width)),
                 String.Format(CultureInfo.InvariantCulture, "{0:0.000}", ((float)line.Y2 / general.Height))
                 );

            resultStr += MAD_POLYGON;
            resultStr += lineStr;
            resultStr += MAD_POLYGON_END;

            return resultStr;
        }

        /// <summary>
        /// Appends the color, then the PointList opening, then one point per vertex;
        /// MAD_POLYGON_END closes PointList, Polygon and Object.
        /// </summary>
        private static string ConvertVMPolylineStr(Polyline polyline, General general)
        {
            if (polyline == null || IsDisplayedSemanticID(polyline.Info.SemanticID) == false)
            {
                return null;
            }

            string resultStr = string.Empty;
            string pointStr = string.Empty;
            string Color = String.Format(MAD_COLOR, 0xff, polyline.Info.ColorR, polyline.Info.ColorG, polyline.Info.ColorB);

            resultStr += MAD_POLYGON;
            resultStr += Color;
            resultStr += MAD_POINTLIST;
            for (int i = 0; i < polyline.Points.Length; i++)
            {
                pointStr = String.Format(MAD_POINT,
                 String.Format(CultureInfo.InvariantCulture, "{0:0.000}", ((float)polyline.Points[i].X / general.Width)),
                 String.Format(CultureInfo.InvariantCulture, "{0:0.000}", ((float)polyline.Points[i].Y / general.Height))
                 );

                resultStr += pointStr;
            }
            resultStr += MAD_POLYGON_END;

            return resultStr;
        }

        /// <summary>
        /// The XML form has no closed flag, so the first point is repeated at the end: a triangle
        /// A, B, C is written as A, B, C, A. With an empty point array, Points[0] throws and
        /// SetAlertObj logs the exception.
        /// </summary>
        private static string ConvertVMPolygonStr(Polygon polygon, General general)
        {
            if (polygon == null || IsDisplayedSemanticID(polygon.Info.SemanticID) == false)
            {
                return null;
            }

            string resultStr = string.Empty;
            string pointStr = string.Empty;
            string firstPointStr = string.Empty;
            string Color = String.Format(MAD_COLOR, 0xff, polygon.Info.ColorR, polygon.Info.ColorG, polygon.Info.ColorB);

            resultStr += MAD_POLYGON;
            resultStr += Color;
            resultStr += MAD_POINTLIST;
            for (int i = 0; i < polygon.Points.Length; i++)
            {
                pointStr = String.Format(MAD_POINT,
                 String.Format(CultureInfo.InvariantCulture, "{0:0.000}", ((float)polygon.Points[i].X / general.Width)),
                 String.Format(CultureInfo.InvariantCulture, "{0:0.000}", ((float)polygon.Points[i].Y / general.Height))
                 );

                resultStr += pointStr;
            }
            firstPointStr = String.Format(MAD_POINT,
                 String.Format(CultureInfo.InvariantCulture, "{0:0.000}", ((float)polygon.Points[0].X / general.Width)),
                 String.Format(CultureInfo.InvariantCulture, "{0:0.000}", ((float)polygon.Points[0].Y / general.Height))
                 );
            resultStr += firstPointStr;
            resultStr += MAD_POLYGON_END;

            return resultStr;
        }

        /// <summary>
        /// Only objects marked as current alert or current pre-alert pass; both conversion paths
        /// use this check to skip every other shape.
        /// </summary>
        private static bool IsDisplayedSemanticID(SemanticID semanticID)
        {
            switch(semanticID)
            {
                case (SemanticID.AlertObj_Current):
                case (SemanticID.PreAlertObj_Current):
                    return true;
            }

            return false;
        }
        #endregion
    }

    #endregion
}
