/*
 * Keeps one Receiver per configured camera in a shared static list and starts or stops metadata
 * reception by camera UID. InitializeReceiver first tears down any existing receivers, then builds
 * one for each CameraConfig. Each new receiver gets whatever msgHandler holds at that moment.
 * Receivers flagged MetadataOnRequest only get a metadata provider service, and the rest start
 * receiving at once through StartReceiving. StopReceiving and FreeReceiverLists shut a receiver
 * down in the same order: stop the receiver, stop both timers, then dispose it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Sockets;

namespace GARVAREN.VM.AnalyticsStreamingServer
{
    public static class ReceiverManager
    {
        public static List<Receiver> MetaDataReceiverList = new List<Receiver>();
        public static MessageHandler msgHandler;

        #region Main
        public static void InitializeReceiver()
        {
            try
            {
                // Freeing first makes a repeated call replace the list instead of appending to it.
                // Old receivers are sent StopMetaData and disposed.
                FreeReceiverLists();

                foreach (CameraConfig camConfig in CameraConfiguration.CameraConfigList)
                {
                    Receiver receiver = new Receiver(camConfig, msgHandler, SettingsReader.SrvSettings.StandaloneMode);

                    MetaDataReceiverList.Add(receiver);
                    
                    if(camConfig.MetadataOnRequest)
                    {
                        MIPStreams.CreateMetadataProviderService(camConfig.CameraUID);
                    }
                    else
                    {
                        StartReceiving(receiver.CameraConfig.CameraUID);
                    }
                }
            }
            catch (Exception ex)
            {
                // An exception ends the loop early, so only the receivers created before it stay
                // in the list.
                PrtServer.WriteCritical("ReceiverManager initialization failed. Exception: {0}", ex.Message);
            }
        }

        public static void StartReceiving(uint uid)
        {
            // With duplicate UIDs, only the first matching receiver is used.
            Receiver receiver = MetaDataReceiverList.Where(r => r.CameraConfig.CameraUID == uid).FirstOrDefault();
            if (receiver == null)
            {
                PrtServer.WriteErr("Camera {0} is not found in receiver list. Receiving cannot be started!", uid);
                return;
            }

            // Standalone mode needs both an analysis module and a module platform. It sends no
            // StartMetaData command and starts no timers.
            if (SettingsReader.SrvSettings.StandaloneMode)
            {
                if (receiver.CameraConfig.Modul == Module.none)
                {
                    PrtServer.WriteErr("Camera {0} has not analyse modul. Receiving cannot be started!", uid);
                    return;
                }
                if (receiver.CameraConfig.VAModulePlatform == CameraVAModulePlatform.None)
                {
                    PrtServer.WriteErr("Camera {0} has not modul platform. Receiving cannot be started!", uid);
                    return;
                }

                receiver.StartReceiver();
            }
            else
            {
                receiver.StartReceiver();

                #region # Start sending metadata #
                receiver.SendStreamingCommand(CommonEnums.StreamingCommand.StartMetaData);
                // Each timer is keyed by its TimerMessageCommand, so StopReceiving and
                // FreeReceiverLists can stop each one with the same key.
                receiver.StartTimer(receiver, TimerMessageCommand.StartMetaData, 60000);  // 60s
                #endregion

                #region # Hold rtp streaming #
                receiver.StartTimer(receiver, TimerMessageCommand.HoldRtpStream, 20000);  // 20s
                #endregion
            }
        }

        public static void StopReceiving(uint uid)
        {
            Receiver receiver = MetaDataReceiverList.Where(r => r.CameraConfig.CameraUID == uid).FirstOrDefault();
            if (receiver == null)
            {
                PrtServer.WriteWarn("Camera {0} is not found in receiver list. Receiving cannot be stopped!", uid);
                return;
            }

            // Unlike FreeReceiverLists, this sends no StopMetaData command. The receiver also
            // stays in MetaDataReceiverList, because only FreeReceiverLists removes entries.
            receiver.StopReceiver();
            receiver.StopTimer(receiver, TimerMessageCommand.HoldRtpStream);
            receiver.StopTimer(receiver, TimerMessageCommand.StartMetaData);
            receiver.Dispose();
        }

        #endregion

        public static void FreeReceiverLists()
        {
            try
            {
                PrtServer.WriteInfo("ReceiverManager - FreeReceiverLists");
                if (MetaDataReceiverList != null)
                {
                    foreach (Receiver receiver in MetaDataReceiverList)
                    {
                        if (receiver != null)
                        {
                            receiver.SendStreamingCommand(CommonEnums.StreamingCommand.StopMetaData);
                            receiver.StopReceiver();
                            receiver.StopTimer(receiver, TimerMessageCommand.HoldRtpStream);
                            receiver.StopTimer(receiver, TimerMessageCommand.StartMetaData);
                            receiver.Dispose();
                        }
                    }
                    // Clearing after the loop avoids changing the list while foreach is still
                    // walking it.
                    MetaDataReceiverList.Clear();
                }
            }
            catch (Exception ex)
            {
                // If any receiver throws, the loop ends there and Clear is skipped, so the list
                // keeps all its entries.
                PrtServer.WriteErr("ReceiverManager.FreeReceiverLists: exception:{0} - {1}", ex.Message, ex.StackTrace);
            }
        }

        /// <summary>
        /// Matches on CameraConfig.Camera.CameraNumber, not on the UID. Returns the first match, or
        /// null when there is none.
        /// </summary>
        public static Receiver GetReceiverFromCameraNr(uint cameraNumber)
        {
            if(MetaDataReceiverList==null)
            {
                return null;
            }

            foreach (Receiver receiver in MetaDataReceiverList)
            {
                if (receiver.CameraConfig.Camera.CameraNumber == cameraNumber)
                {
                    return receiver;
                }
            }
            return null;
        }

        public static void PrintAllReceiver()
        {
            PrtServer.WriteInfo("-------- List of all receivers  -------------");
            if(MetaDataReceiverList.Count == 0)
            {
                PrtServer.WriteInfo("No receiver available");
            }
            else
            {
                foreach(Receiver receiver in MetaDataReceiverList)
                {
                    if(receiver != null)
                    {
                        // Convert.ToInt16 on the negated ReceiverDisconnect prints 1 for a
                        // connected receiver and 0 for a disconnected one.
                        PrtServer.WriteInfo("Receiver Camera UID:{0}, Camera Nr:{1}, Streaming IP:{2}, Streaming port:{3}, Remote IP:{4}, Remote port:{5} connected:{6}",
                            receiver.CameraConfig.Camera.CameraUID,
                            receiver.CameraConfig.Camera.CameraNumber,
                            receiver.CameraConfig.StreamingIPPort.iPAddress,
                            receiver.CameraConfig.StreamingIPPort.port,
                            receiver.CameraConfig.RemoteIPPort.iPAddress,
                            receiver.CameraConfig.RemoteIPPort.port,
                            Convert.ToInt16(!receiver.CameraConfig.CamState.ReceiverDisconnect));
                    }
                }
            }
        }
    } // class ReceiverManager
}
