/*
 * Routes every message that reaches the service to a handler chosen by its message type.
 * Management commands get a second switch on the command ID. Netterm text goes to the service
 * command handler, timer expiries go back to the object that owns the timer, and metadata bytes go
 * to their receiver. Connection events update the shared ManagementConnectionServer state and each
 * receiver's CameraConfig flags. Each handler catches and logs its own exceptions, so a failing
 * message is dropped and the caller keeps running.
 */
using GARVAREN.VM.Messaging;
using GARVAREN.VM.Messaging.Commands;
using System;
using System.Diagnostics;

namespace GARVAREN.VM.AnalyticsStreamingServer
{
    /// <summary>
    /// Message and thread handling for the Analytics Streaming Server. 
    /// </summary>
    static class CommandInterpreter
    {
        #region CommandInterpreterMessage
        /// <summary>
        /// Interprets received messages
        /// Note: The message source is delivered in msg.Sender and is contestant.
        /// </summary>
        /// <param name="msg">the messages received</param>
        public static void CommandInterpreterMessage(MsgBase msg)
        {
            // Internal message tracing is switched on and off at runtime through
            // ServiceCmds.printInternalMessages.
            if (ServiceCmds.printInternalMessages)
                PrtServer.WriteInfo("CommandInterpreter.CommandInterpreterMessage: Message:{0} received", msg.MsgType);
            // An exception from any case is logged here with its stack trace, and the message is
            // then dropped; nothing is rethrown to the caller.
            try
            {
                switch (msg.MsgType)
                {
                    case MessageType.NettermCommand:
                        ExecuteNettermMsg((NettermMsg)msg);
                        break;
                    case MessageType.TimerServerMessage:
                        // The as cast yields null for a message of another class, and
                        // ExecuteTimerServerMessage returns early on null.
                        ExecuteTimerServerMessage(msg as TimerMessageMsg);
                        break;
                    case MessageType.ManagementConnected:
                        PrtServer.WriteInfo("Management IP:{0}, Port:{1} Connected", ManagementConnectionServer.ServerIP,
                            ManagementConnectionServer.ServerPort);
                        break;
                    case MessageType.ManagementDisconnected:
                        // Teardown runs only while no reconnection timer exists, so a second
                        // disconnect during reconnection does not free the lists again or start a
                        // second timer.
                        if(ManagementConnectionServer.reconnectionTimer == null)
                        { 
                            // Order: free the alert, data stream and receiver lists, drop the
                            // media provider, close the Milestone event, record the error, and
                            // start the reconnection timer last.
                            SvgStreams.FreeAlertList();
                            AnalyticsEventStreams.FreeMadDataStreamList();
                            ReceiverManager.FreeReceiverLists();
                            MIPStreams.DisconnectMediaProvider();
                            // The Milestone event is closed only when the trigger type is not
                            // TCPNotification; MA_NewConfiguration uses the same condition.
                            if (SettingsReader.SrvSettings.TriggerRemoteVMSType != (int)TriggerRemoteVMSType.TCPNotification)
                                MilestoneEventManager.CloseMilestoneEvent();
                            SystemErrors.ManagementDisconnected();
                            ManagementConnectionServer.StartReconnectionTimer();
                        }
                        break;
                    case MessageType.ManagementCommandReceived:
                        ManagementCommandMsg mgmtCommand = msg as ManagementCommandMsg;
                        ExecuteManagementCommand(mgmtCommand.Command, mgmtCommand.ManagementUID);
                        break;
                    case MessageType.ReceiverConnected:
                        ReceiverConnectionMsg receiverConnection = msg as ReceiverConnectionMsg;
                        PrtServer.WriteInfo("Receiver Camera UID:{0}, Camera Nr:{1}, Streaming IP:{2}, Streaming port:{3} - Remote IP:{4}, Remote port:{5} connected",
                            receiverConnection.Receiver.CameraConfig.CameraUID, receiverConnection.Receiver.CameraConfig.Camera.CameraNumber,
                            receiverConnection.Receiver.CameraConfig.StreamingIPPort.iPAddress, receiverConnection.Receiver.CameraConfig.StreamingIPPort.port,
                            receiverConnection.RemoteIP, receiverConnection.RemotePort);
                        // Stores the peer endpoint reported by the connection in the camera
                        // config, replacing any earlier value.
                        receiverConnection.Receiver.CameraConfig.RemoteIPPort.iPAddress = receiverConnection.RemoteIP.ToString();
                        receiverConnection.Receiver.CameraConfig.RemoteIPPort.port = receiverConnection.RemotePort;

                        // The Connected flag makes MetadataConnection(true) go out only on a
                        // change from false to true, so repeated connect messages send nothing
                        // further.
                        if (receiverConnection.Receiver.CameraConfig.Connected == false)
                        {
                            TxManagementCommand.MetadataConnection(receiverConnection.Receiver.CameraConfig.CameraUID, true);
                            receiverConnection.Receiver.CameraConfig.Connected = true;
                        }
                        if (receiverConnection.Receiver == null)
                            break;

                        // Outside standalone mode, the StartMetaData timer is stopped and a
                        // HoldRtpStream timer is armed with the value 20000 for the same receiver.
                        if (SettingsReader.SrvSettings.StandaloneMode == false)
                        {
                            Receiver receiver = receiverConnection.Receiver;
                            receiver.StopTimer(receiver, TimerMessageCommand.StartMetaData);
                            receiver.StartTimer(receiver, TimerMessageCommand.HoldRtpStream, 20000);
                        }
                        // MadReceiverError is cleared on connect and set again on disconnect or
                        // receiver error.
                        receiverConnection.Receiver.MadReceiverError = false;
                        break;
                    case MessageType.ReceiverDisconnected:
                        ReceiverDisconnectionMsg receiverDisconnection = msg as ReceiverDisconnectionMsg;
                        // Disconnects without a receiver are ignored before any error is recorded.
                        if (receiverDisconnection == null || receiverDisconnection.Receiver == null)
                            break;
                        SystemErrors.ReceiverDisconnected(receiverDisconnection.Receiver, receiverDisconnection.RemoteIP, receiverDisconnection.RemotePort);
			
			            // set connection state for receiver to false
                        if (receiverDisconnection.Receiver.CameraConfig != null && receiverDisconnection.Receiver.CameraConfig.Connected == true)
                        {
                            TxManagementCommand.MetadataConnection(receiverDisconnection.Receiver.CameraConfig.CameraUID, false);
                            receiverDisconnection.Receiver.CameraConfig.Connected = false;
                        }
                        receiverDisconnection.Receiver.MadReceiverError = true;
                        break;
                    case MessageType.ReceiverError:
                        ReceiverErrorMsg receiverError = msg as ReceiverErrorMsg;
                        SystemErrors.ReceiverError(receiverError.Receiver, receiverError.Error, receiverError.Ex);
                        receiverError.Receiver.MadReceiverError = true;
                        break;
                    case MessageType.ReceiverDataReceived:
                        ReceiverDataReceivedMsg receiverData = msg as ReceiverDataReceivedMsg;
                        // The sending receiver, the data type code and the raw payload are passed
                        // on unchanged.
                        ExecuteReceiverDataReceivedMessage(receiverData.Sender, receiverData.DataType, receiverData.MetaData);
                        break;
                    default:   
                        // Unrecognised message types are only logged, with no other effect.
                        PrtServer.WriteInfo("CommandInterpreter.CommandInterpreterMessage: unknown message type:{0}", msg.MsgType);
                        break;
                }
            }
            catch (Exception e)
            {
                PrtServer.WriteErr("CommandInterpreter.CommandInterpreterMessage: exception: {0} - {1}", e.Message, e.StackTrace);
            }
        }
        #endregion CommandInterpreterMessage

        #region Management commands
        /// <summary>
        /// Handles the management commands coming from the Management Server
        /// </summary>
        /// <param name="command">The management command</param>
        /// <param name="uid">If the management requests for a specific camera metadata then the unique camera ID is sent otherwise UID = 0</param>
        private static void ExecuteManagementCommand(XmlCommand command, uint uid)
        {
            // Commands are printed only when both the management command flag and the internal
            // message flag are set.
            if (ServiceCmds.printRxManagementCommands == true && ServiceCmds.printInternalMessages==true)
                PrtServer.PrintMessagingCmdInfo("Rx Management Command:{0}", command);
            try
            {
                switch (command.ID)
                {
                    case XmlCommandID.MA_ReplySalt:
                        RxManagementCommands.ProcessReplySalt(command as MA_ReplySalt);
                        break;
                    case XmlCommandID.MA_UserAccepted:
                        // Order on login acceptance: stop reconnecting, mark the connection live,
                        // request the XML configuration, then start the configuration watch timer
                        // and the watchdog timer.
                        PrtServer.WriteInfo("MA_UserAccepted: Username:{0}", SettingsReader.SrvSettings.UserName);
                        ManagementConnectionServer.StopReconnectionTimer();
                        ManagementConnectionServer.Connected = true;
                        TxManagementCommand.RequestXMLConfig();
                        ManagementConnectionServer.StartWatchXMLConfigTimer();
                        ManagementConnectionServer.StartWatchDogTimer();
                        break;
                    case XmlCommandID.MA_UserRefused:
                        // A refused login is recorded as a system error and a new connection
                        // attempt is started at once.
                        SystemErrors.UserRefused((MA_UserRefused)command);
                        ManagementConnectionServer.ReconnectToServer();
                        break;
                    case XmlCommandID.MA_NewConfiguration:
                        // A new configuration closes the Milestone event (same TCPNotification
                        // rule) and drops the media provider before RestartService(0) is called.
                        PrtServer.WriteInfo("MS_NewConfiguration: RestartService");
                        if (SettingsReader.SrvSettings.TriggerRemoteVMSType != (int)TriggerRemoteVMSType.TCPNotification)
                            MilestoneEventManager.CloseMilestoneEvent();
                        MIPStreams.DisconnectMediaProvider();
                        ServiceCmds.RestartService(0);
                        break;
                    case XmlCommandID.MA_XMLConfiguration:
                        RxManagementCommands.XMLConfiguration((MA_XMLConfiguration)command);
                        break;
                    case XmlCommandID.MA_WatchDog:
                        RxManagementCommands.WatchDog((MA_WatchDog)command);
                        break;
                    // MA_Ping causes no action here.
                    case XmlCommandID.MA_Ping:
                        break;
                    case XmlCommandID.MA_NewTime:
                        RxManagementCommands.NewTime((MA_NewTime)command);
                        break;
                    case XmlCommandID.MA_InsertAlert:
                        RxManagementCommands.InsertAlert((MA_InsertAlert)command);
                        break;
                    case XmlCommandID.MA_ClearAlert:
                        RxManagementCommands.ClearAlert((MA_ClearAlert)command);
                        break;
                    case XmlCommandID.MA_ActivityStatus:
                        RxManagementCommands.ActivityStatus((MA_ActivityStatus)command);
                        break;
                    default:
                        // Unknown command IDs are logged and otherwise ignored.
                        PrtServer.WriteInfo("Unknown Management Command:{0}", command);
                        break;
                }
            }
            catch (Exception e)
            {
                PrtServer.WriteErr("CommandInterpreter.ExecuteManagementCommand: exception:{0} - {1}", e.Message, e.StackTrace);
            }
        }
        #endregion

        #region Netterm messages
        /// <summary>
        /// Interprets messages coming from the NettermServer
        /// </summary>
        /// <param name="Msg"></param>
        private static void ExecuteNettermMsg(NettermMsg msg)
        {
            try
            {
                // Each word from the Netterm client is printed on its own, followed by a newline.
                if (msg.Value != null)
                {
                    ///Output of the words comming from the Netterm Client
                    foreach (string printString in msg.Value)
                    {
                        PrtServer.WriteInfo("{0}", printString);
                    }
                    PrtServer.WriteInfo("\n");
                }
                // The command is forwarded even when Value is null, so commands without arguments
                // still reach RxServiceCmd.
                ServiceCmds.RxServiceCmd(msg.Command, msg.Value);
            }
            catch (Exception e)
            {
                PrtServer.WriteErr("CommandInterpreter.ExecuteNettermMsg: exception: {0} - {1}", e.Message, e.StackTrace);
            }
        }
        #endregion

        #region ExecuteTimerServerMessage
        /// <summary>
        /// Interprets ReceiverTimerServer messages - timer msg from Receiver
        /// </summary>
        /// <param name="msg"></param>
        private static void ExecuteTimerServerMessage(TimerMessageMsg timerMessage)
        {
            if (timerMessage == null)
                return;
            try
            {
                if (ServiceCmds.printTimerServCommands)
                    PrtServer.WriteInfo("CommandInterpreter.ExecuteTimerServerMessage: Message:{0}", timerMessage.MsgType);

                // The hard cast throws if the sender does not implement ITimerTimeOut; the catch
                // below logs that case.
                ITimerTimeOut timeoutClient = (ITimerTimeOut)timerMessage.Sender;
                if (timeoutClient != null)
                    timeoutClient.TimeOut(timerMessage.TimerCommand);
            }
            catch (Exception e)
            {
                PrtServer.WriteErr("CommandInterpreter.ExecuteTimerServerMessage: exception: {0} - {1}", e.Message, e.StackTrace);
            }
        }
        #endregion

        #region ExecuteReceiverDataReceivedMessage
        /// <summary>
        /// Interprets ReceiverDataReceived messages
        /// </summary>
        /// <param name="msg"></param>
        private static void ExecuteReceiverDataReceivedMessage(Receiver receiver, int dataType, byte[] metaData)
        {
            try
            {
                // Data from an unknown receiver is ignored.
                if (receiver == null)
                    return;
		
                // Only data type 31 is interpreted as metadata; payloads of any other type are
                // dropped without logging.
                if (dataType == 31)
                    receiver.InterpretMetaData(metaData);
            }
            catch (Exception e)
            {
                PrtServer.WriteErr("CommandInterpreter.ExecuteMetaDataReceiverMessage: exception:{0} - {1}", e.Message, e.StackTrace);
            }
        }
        #endregion
    }
}
