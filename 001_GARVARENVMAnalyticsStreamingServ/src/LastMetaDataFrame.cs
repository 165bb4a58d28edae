/*
 * Keeps a process-wide list of copies of recently received metadata frames and can print them or
 * empty their display tables. Refresh appends a copy made by MetaDataFrame.Clone and then calls
 * Remove with that frame's CameraUID. Remove drops the earlier of two entries that match that
 * camera, so the new copy, being last, is the one kept. FreeLastMetaObjectList empties each stored
 * frame's display tables but leaves the frames in Data.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using GARVAREN.VM.EventLog;

namespace GARVAREN.VM.AnalyticsStreamingServer
{
    public static class LastMetaDataFrame
    {
        #region VARIABLES
        /// <summary>
        /// Shared by every caller. Entries are the clones made in Refresh, so later changes to a
        /// live frame's display table and lists do not reach them.
        /// </summary>
        public static List<MetaDataFrame> Data = new List<MetaDataFrame>();
        #endregion

        #region PUBLIC_METHODS

        /// <summary>
        /// Remove metadata frame from list
        /// </summary>
        /// <param name="cameraUID"></param>
        public static void Remove(uint cameraUID)
        {
            int countFrame = 0;
            int firstFoundFrameIndex = 0;
            bool isFirtsFrame = true;
            // Entries are matched on CameraConfig.Camera.CameraUID. The scan notes the index of
            // the first match and, when it reaches the second match, removes the first and stops,
            // so one call removes at most one entry. Example: for cameras [5, 7, 5], Remove(5)
            // notes index 0, reaches a count of 2 at index 2 and removes index 0, leaving [7, 5].
            // With only one match, nothing is removed.
            for (int i = 0; i < Data.Count; i++)
            {
                
                if (Data[i].CameraConfig.Camera.CameraUID == cameraUID)
                {
                    if (isFirtsFrame)
                    {
                        firstFoundFrameIndex = i;
                        isFirtsFrame = false;
                    }

                    countFrame++;
                }
                if (countFrame == 2)
                {
                    Data.RemoveAt(firstFoundFrameIndex);
                    break;
                }
            }


        }

        /// <summary>
        /// Refresh metaData Frame
        /// </summary>
        /// <param name="metaObject"></param>
        public static void Refresh(MetaDataFrame metaObject)
        {
            // Cloning gives the stored copy its own table and display lists, separate from those
            // the live frame keeps filling.
            Data.Add((MetaDataFrame) metaObject.Clone());
           
            // This runs after the Add, so the new copy is the later match and the older entry for
            // the camera is the one removed.
            Remove(metaObject.CameraUID);
        }
        /// <summary>
        /// Clear All MetaObject Lists
        /// </summary>
        public static void FreeLastMetaObjectList()
        {
            foreach (var metaDataFrame in Data)
            {
                metaDataFrame.ClearMetaDataLists();
            }
        }

        /// <summary>
        /// Print last received frames from all cameras
        /// </summary>
        public static void PrintMetaDataFrame()
        {
            try
            {
                PrtServer.WriteInfo("-------- List of all frames  -------------");

                if (Data.Count == 0)
                {
                    PrtServer.WriteInfo("No frame received");
                    return;
                }
                foreach (var metaData in Data)
                {
                    PrtServer.WriteInfo("CamUID: {0} CamNumber:{1} CamName:{2}", metaData.CameraUID, metaData.CameraConfig.Camera.CameraNumber, metaData.CameraConfig.Camera.CameraName);
                    // Each table value is cast to List<DisplayObject>, the type MetaDataFrame
                    // stores there. Any exception during the walk is logged by the catch below and
                    // ends the printout.
                    foreach (DictionaryEntry entrye in metaData.FunctionModuleDisplayObjects)
                    {
                        foreach (DisplayObject displayObj in (List<DisplayObject>)entrye.Value)
                        {
                            PrtServer.WriteInfo("\t DisplayID:{0} AnalayticModule:{1} ElementId:{2} ", displayObj.DisplayID, entrye.Key.ToString(), displayObj.ElementId.ToString());
                        }
                    }
                    PrtServer.WriteInfo("--------");
                }

            }
            catch (Exception ex)
            {
                PrtServer.WriteErr("Receiver.PrintMetaDataFrame: exception:{0} - {1}", ex.Message, ex.StackTrace);
            }

        }
        #endregion
    }
}
