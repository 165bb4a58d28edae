/*
 * Turns per-camera analytics metadata into video-management metadata streams and queues each one
 * on that camera's provider channel. UpdateMetaData runs under one lock. It first makes sure the
 * shared MediaProvider and a MIPStream entry for the camera exist, then looks that entry up in
 * mipStreamList and returns if the channel is inactive or numbered 0. Depending on the configured
 * metadata type, it fills a single frame with ONVIF shapes built by CreateOnvifObject from the
 * parsed display elements, copies the filtered raw bytes into OriginalData, or does both. The
 * coordinate helpers map pixel positions onto a -1 to 1 range in which y grows upward.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using VideoOS.Platform.Metadata;
using GARVAREN.VM.MetaData;
using System.Net.NetworkInformation;

namespace GARVAREN.VM.AnalyticsStreamingServer
{
	/// <summary>
	/// All state here is static, so one provider and one stream list are shared by every camera.
	/// </summary>
	public class MIPStreams
	{
        #region Provider       
        // media povider, same for all cameras
        private static MediaProvider mediaProvider;
        #endregion

        // create media provider if not exist in MIPStreams   
        #region Mdia Provider Service
        public static void CreateMediaProvider()
        {
            // The provider is created lazily on the first call and reused until
            // DisconnectMediaProvider sets the field back to null.
            if (mediaProvider == null)
            {
                // The MediaProvider constructor resolves a MAC address for the configured bind
                // address, so creating the provider depends on the settings being loaded.
                mediaProvider = new MediaProvider();
            }
        }

        /// <summary>
        /// Makes sure the provider exists and then asks it to register the camera. For a camera
        /// that is already listed, the provider returns early, so calling this on every update is
        /// cheap.
        /// </summary>
        public static void CreateMetadataProviderService(UInt32 cameraUID)
        {
            CreateMediaProvider();
            if (mediaProvider != null)
            {
                mediaProvider.CreateMetadataProviderService(cameraUID);
            }
        }
        #endregion

        #region update meta data per channel
        /// <summary>
        /// Serializes whole UpdateMetaData calls, including the list additions that
        /// CreateMetadataProviderService makes inside them.
        /// </summary>
        private static Object Lock = new Object();

        /// <summary>
        /// Holds one entry per registered camera. UpdateMetaData matches entries by CameraUID,
        /// while the session callbacks in MediaProvider match them by CameraChanel. MediaProvider
        /// adds the entries and empties the list whenever it initializes its service.
        /// </summary>
        public static List<MIPStream> mipStreamList = new List<MIPStream>();

        /// <summary>
        /// data is the buffer that is parsed for display elements; filteredData is copied byte for
        /// byte into OriginalData in binary mode. Any exception is logged and swallowed, so a
        /// failed update loses only that one frame.
        /// </summary>
        public static void UpdateMetaData(UInt32 cameraUID, byte[] data, byte[] filteredData)
        {
            lock (Lock)
            {
                try
                {
                    // Runs on every update. This is where a camera first gets its MIPStream entry,
                    // and where the provider service itself is first initialized.
                    CreateMetadataProviderService(cameraUID);

                    // If the list ever held duplicates, FirstOrDefault would take the first match.
                    var mipStreamItem = mipStreamList.Where(s => s.CameraUID == cameraUID).FirstOrDefault();
                    if (mipStreamItem == null)
                    {
                        return; // no such camera in list
                    }
                    // Channel 0 entries are stored without a provider channel, and ChanelActive is
                    // set only once a session opens. Both cases must stop here, before
                    // MetadataProviderChannel is used below.
                    if (!mipStreamItem.ChanelActive || mipStreamItem.CameraChanel == 0)
                    {
                        return;
                    }
                    // Builds a stream with exactly one VideoAnalytics item holding one frame
                    // stamped with the current UTC time; the code below addresses both at index 0.
                    var metadataStream = new MetadataStream()
                    {
                        VideoAnalyticsItems =
                        {
                            new VideoAnalytics()
                            {
                                Frames =
                                {
                                    new VideoOS.Platform.Metadata.Frame(DateTime.UtcNow)
                                }
                            }
                        }
                    };
                    // msf refers to the same object as metadataStream, so everything added through
                    // msf is part of what gets queued.
                    var msf = metadataStream;

                    #region ONVIF
                    // The setting is stored as a number and cast to the enum.
                    // Onvif_And_BinaryMetadata runs both this block and the binary block below.
                    if ((MilestoneMetadataType)SettingsReader.SrvSettings.MilestoneMetadata.MilestoneMetadataType == MilestoneMetadataType.OnvifMetadata ||
                        (MilestoneMetadataType)SettingsReader.SrvSettings.MilestoneMetadata.MilestoneMetadataType == MilestoneMetadataType.Onvif_And_BinaryMetadata)
                    {
                        using (var metadataPars = new MetaDataReader())
                        {
                            metadataPars.Data = data;  //set data
                            List<uint> reserved_1;
                            // A null list means there is nothing to draw, and the frame then gets
                            // no ONVIF objects. reserved_1 is not used afterwards.
                            List<DisplayElement> displayElementList = metadataPars.TryGetDisplayElements(out reserved_1);
                            
                            if (displayElementList != null)
                            {
                                var generalElement = metadataPars.TryGetGeneral();
                                var onvifObjectList = CreateOnvifObject(displayElementList, generalElement);
                                if (onvifObjectList.Count > 0)
                                {
                                    // Inserting at index i into a list that starts empty keeps the
                                    // order of onvifObjectList.
                                    for (int i = 0; i < onvifObjectList.Count; i++)
                                    {
                                        msf.VideoAnalyticsItems[0].Frames[0].Objects.Insert(i, onvifObjectList[i]);
                                    }
                                }
                                displayElementList.Clear();
                            }
                        }
                    }
                    #endregion

                    #region Binary
                    // In binary mode filteredData is passed on unchanged. A null filteredData
                    // makes the Length access throw, and the catch below logs it.
                    if ((MilestoneMetadataType)SettingsReader.SrvSettings.MilestoneMetadata.MilestoneMetadataType == MilestoneMetadataType.BinaryMetadata ||
                        (MilestoneMetadataType)SettingsReader.SrvSettings.MilestoneMetadata.MilestoneMetadataType == MilestoneMetadataType.Onvif_And_BinaryMetadata)
                    {
                        for (int i = 0; i < filteredData.Length; i++)
                        {
                            msf.OriginalData.Insert(i, filteredData[i]);
                        }
                    }
                    #endregion

                    // Nothing is queued when the frame has no shapes and no raw bytes, for example
                    // when every element was hidden and binary mode is off.
                    if (msf.VideoAnalyticsItems[0].Frames[0].Objects.Count > 0 || msf.OriginalData.Count > 0)
                    {
                        // A false return from QueueMetadata is logged with the channel number, and
                        // that frame is not sent again.
                        if (!mipStreamItem.MetadataProviderChannel.QueueMetadata(metadataStream, DateTime.UtcNow))
                        {
                            PrtServer.WriteErr("Failed to write to channel {0} !!!", new object[] { mipStreamItem.CameraChanel });
                        }                                              
                    }                  
                }
                catch (Exception ex)
                {
                    // Only the exception message is logged, not the stack trace.
                    PrtServer.WriteErr("MIPStreams.UpdateMetaData: exception: {0}", new object[] { ex.Message });
                }
            }
        }
        #endregion

        #region DisconnectMediaProvider
        /// <summary>
        /// Without a provider this only resets the field. Afterwards, the next update builds a
        /// fresh provider through CreateMediaProvider.
        /// </summary>
        public static void DisconnectMediaProvider()
        {
            if (mediaProvider!= null)
            {
                mediaProvider.DisconnectMediaProvider();                
            }
            mediaProvider = null;
        }
        #endregion

        #region Create Onvif Object Method
        /// <summary>
        /// Walks the display elements in order and turns rectangles, text labels and fillable
        /// polygons into ONVIF objects. Ids are numbered from 1 in output order, and skipped
        /// elements use no id. Element IDs other than these three fall through the switch and are
        /// ignored. Pixel values are scaled against general.Width and general.Height, and any
        /// exception is logged and returns null.
        /// </summary>
        private static List<OnvifObject> CreateOnvifObject(List<DisplayElement> displayElementList, General general)
        {
            try
            {
                var onvifObjectList = new List<OnvifObject>();

                int objectId = 1;
                foreach (var displayElement in displayElementList)
                {
                    var elementId = displayElement.ID;
                    switch (elementId)
                    {
                        case ElementID.Display_Rectangle:
                            {
                                var rectangle = (GARVAREN.VM.MetaData.Rectangle)displayElement.Element;
                                // Elements with SemanticID.Hidden are left out of the output
                                // entirely.
                                if (rectangle.Info.SemanticID == SemanticID.Hidden)
                                {
                                    continue;//Masked element since privacy filter is disabled, do not display it
                                }
                                // The right and bottom edges are origin plus size; for example, X
                                // 100 with Width 50 gives x2 150.
                                ushort x2 = (ushort)(rectangle.X + rectangle.Width);
                                ushort y2 = (ushort)(rectangle.Y + rectangle.Height);

                                // On a 640x480 frame, a rectangle at X 100, Y 60 with size 50x40
                                // gives Left -0.6875, Right -0.53125, Top 0.75 and Bottom about
                                // 0.583. It is filled with its line color only when
                                // PrivacyFilling.ShouldFill accepts its semantic id; otherwise
                                // FillColor is null and only the outline is drawn.
                                var onvifObject = new OnvifObject(objectId)
                                {
                                    Appearance = new VideoOS.Platform.Metadata.Appearance()
                                    {
                                        Shape = new VideoOS.Platform.Metadata.Shape()
                                        {
                                            BoundingBox = new VideoOS.Platform.Metadata.Rectangle()
                                            {
                                                Bottom = ConvertTopBotton(y2, general.Height),
                                                Left = ConvertToLeftRight(rectangle.X, general.Width),
                                                Top = ConvertTopBotton(rectangle.Y, general.Height),
                                                Right = ConvertToLeftRight(x2, general.Width),
                                                LineColor = new DisplayColor(rectangle.Info.ColorR, rectangle.Info.ColorG, rectangle.Info.ColorB),
                                                FillColor = PrivacyFilling.ShouldFill(rectangle.Info.SemanticID) ? new DisplayColor(rectangle.Info.ColorR, rectangle.Info.ColorG, rectangle.Info.ColorB) : null,
                                                LineDisplayPixelThickness = 1
                                            }
                                        }
                                    }
                                };
                                onvifObjectList.Add(onvifObject);
                                objectId++;
                                break;
                            }
                        case ElementID.Display_Text:
                            {
                                var text = (GARVAREN.VM.MetaData.Text)displayElement.Element;
                                if (text.Info.SemanticID == SemanticID.Hidden)
                                {
                                    continue;//Masked element since privacy filter is disabled, do not display it
                                }
                                // The text is measured with a 7-point Arial font on a graphics
                                // object taken from a 1x1 bitmap. Only stringSize.Width is used,
                                // to move the label's center; the using blocks dispose all three
                                // drawing objects.
                                System.Drawing.SizeF stringSize;
                                using (var bmp = new System.Drawing.Bitmap(1, 1))
                                using (var graphics = System.Drawing.Graphics.FromImage(bmp))
                                using (var font = new System.Drawing.Font("Arial", 7))
                                {
                                    stringSize = graphics.MeasureString(text.TextValue, font);
                                }
                                // The bounding box is a fixed, very small box near the upper-left
                                // corner with a fixed line color, so it does not depend on the
                                // text. The label is placed through Description: X1 is treated as
                                // the left edge and shifted to a center, and Y1 is mapped
                                // directly.
                                var onvifObject = new OnvifObject(objectId)
                                {
                                    Appearance = new VideoOS.Platform.Metadata.Appearance()
                                    {
                                        Shape = new VideoOS.Platform.Metadata.Shape()
                                        {
                                            BoundingBox = new VideoOS.Platform.Metadata.Rectangle()
                                            {
                                                Bottom = 0.9f,
                                                Left = -0.91f,
                                                Top = 0.91f,
                                                Right = -0.9f,
                                                LineColor = DisplayColor.ParseArgbString("#FFF0F8FF")
                                            }
                                        },
                                        Description = new DisplayText()
                                        {
                                            Value = text.TextValue,
                                            CenterX = ConvertToCenterX(text.X1, general.Width, stringSize.Width),
                                            CenterY = ConvertTopBotton(text.Y1, general.Height),
                                            Color = new DisplayColor(text.Info.ColorR, text.Info.ColorG, text.Info.ColorB),
                                            Size = 0.03f
                                        }
                                    }
                                };
                                onvifObjectList.Add(onvifObject);
                                objectId++;
                                break;
                            }
                        case ElementID.Display_Polygon:
                            {
                                // Polygons are drawn only when fillable. A polygon that is neither
                                // hidden nor fillable is dropped, whereas a rectangle in that case
                                // is still drawn as an outline.
                                var polygon = (VM.MetaData.Polygon)displayElement.Element;
                                if (polygon.Info.SemanticID == SemanticID.Hidden)
                                {
                                     continue;//Masked element since privacy filter is disabled, do not display it
                                }
                                else if (!PrivacyFilling.ShouldFill(polygon.Info.SemanticID))
                                {
                                    continue;//Not drawable area, do not draw it
                                }

                                ushort left;
                                ushort top;
                                ushort width;
                                ushort height;
                                // ConvertToRectangle reduces the points to an axis-aligned box
                                // given as left, top, width and height. What gets drawn is this
                                // box, not the polygon outline.
                                PrivacyFilling.ConvertToRectangle(polygon.Points, out left, out top, out width, out height);
                                ushort bottom = (ushort)(top + height);
                                ushort right = (ushort)(left + width);

                                // The same color is used for line and fill, so the box appears as
                                // a solid block.
                                var fillColor = new DisplayColor(polygon.Info.ColorR, polygon.Info.ColorG, polygon.Info.ColorB);

                                var onvifObject = new OnvifObject(objectId)
                                {
                                    Appearance = new VideoOS.Platform.Metadata.Appearance()
                                    {
                                        Shape = new VideoOS.Platform.Metadata.Shape()
                                        {
                                            BoundingBox = new VideoOS.Platform.Metadata.Rectangle()
                                            {
                                                Bottom = ConvertTopBotton(bottom, general.Height),
                                                Left = ConvertToLeftRight(left, general.Width),
                                                Top = ConvertTopBotton(top, general.Height),
                                                Right = ConvertToLeftRight(right, general.Width),
                                                LineColor = fillColor,
                                                FillColor = fillColor
                                            }
                                        }
                                    }
                                };
                                onvifObjectList.Add(onvifObject);
                                objectId++;
                                break;
                            }
                    }
                }
                // The list is empty when no element passed the filters.
                return onvifObjectList;
            }
            catch (Exception ex)
            {
                PrtServer.WriteErr("MIPStreams.CreateOnvifObject: exception: {0}",new object[]{ex.Message});
                return null;
            }
        }

        /// <summary>
        /// Maps a pixel x to -1 at the left edge, 0 at the center and 1 at the right edge; for
        /// width 640, point 0 gives -1, 320 gives 0 and 640 gives 1. A width of 0 divides by zero
        /// in double arithmetic and yields infinity or NaN rather than throwing.
        /// </summary>
        private static float ConvertToLeftRight(ushort point, ushort width)
        {
            return (float)((point - (width / 2.0)) / (width / 2.0));
        }

        /// <summary>
        /// Flips the vertical axis so that larger pixel rows give smaller values; for height 480,
        /// point 0 gives 1, 240 gives 0 and 480 gives -1.
        /// </summary>
        private static float ConvertTopBotton(ushort point, ushort hieght)
        {
            return (float)(((hieght / 2.0) - point) / (hieght / 2.0));
        }

        //the left edge of the text label, horizontal plane cartesian center coordinates
        private static float ConvertToCenterX(ushort x, ushort width, float textWidth)
        {
            // Shifts the left edge right by half the text width, then applies the same mapping as
            // ConvertToLeftRight; for x 100, width 640 and textWidth 40 this gives (120 - 320) /
            // 320 = -0.625.
            return (float)(((x + (textWidth / 2.0)) - (width / 2.0)) / (width / 2.0));
        }
        #endregion

    }
}
