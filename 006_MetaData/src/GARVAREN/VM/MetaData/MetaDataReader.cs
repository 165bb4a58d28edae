/*
 * Parses a binary metadata buffer made of length-prefixed elements, decodes chosen top-level
 * elements into typed objects, and can build a filtered copy of the buffer. Assigning Data copies
 * the bytes into a memory stream, checks the stream header, and records where each top-level
 * element starts, keyed by its ID. The getters then seek to those offsets and decode one element
 * kind, and they fail when the bytes read differ from the size the element declares. Element
 * payloads hold nested records: display shapes, entities with a 6-byte header, and objects that
 * group entities. TryGetFilteredData joins the display getter with the filter passed to
 * SetFilterParameter and passes the kept shapes, plus the raw General and Status bytes, to
 * MetaDataWriter.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Text;

namespace GARVAREN.VM.MetaData
{
    /// <summary>
    /// Holds one parsed buffer at a time: assigning Data replaces the previous buffer, and Dispose
    /// releases it. Every getter needs Data to be set first, and each getter moves the shared
    /// stream position.
    /// </summary>
    public class MetaDataReader : IDisposable
    {
        /// <summary>
        /// Fixed version of this reader, returned unchanged by ReaderVersion. It is not compared
        /// with the version read from the stream.
        /// </summary>
        private const int readerVersion = 0x06;
        /// <summary>
        /// Size of an element header: a 32-bit element ID followed by a 32-bit total size. The size
        /// counts these 8 bytes, so the payload length is Size - 8.
        /// </summary>
        private const int headerSize = 8;
        /// <summary>
        /// Size of a short header: a 16-bit ID and a 16-bit size, as read by ReadShortHeader.
        /// </summary>
        private const int shortHeaderSize = 4;
        /// <summary>
        /// Size of an entity prefix: the 4-byte short header plus the 16-bit value type. An
        /// entity's declared size includes these 6 bytes.
        /// </summary>
        private const int metaEntitySize = 6;
        /// <summary>
        /// 4 + 8 + 8 + 2 = 22 bytes. Shorter input is rejected before any parsing starts.
        /// </summary>
        private const int minStreamLength = shortHeaderSize + headerSize + headerSize + 2;

        /// <summary>
        /// Wraps dataStream, so every read advances dataStream.Position. The code moves between
        /// elements with dataStream.Seek and then reads through this reader.
        /// </summary>
        private BinaryReader binaryReader = null;
        /// <summary>
        /// In-memory copy of the assigned bytes. Its internal buffer is also read directly by
        /// ReadString16.
        /// </summary>
        private MemoryStream dataStream = null;

        /// <summary>
        /// Version number taken from the stream header. CleanUp resets it to 0.
        /// </summary>
        private int metaDataVersion = 0;
        /// <summary>
        /// Maps each top-level element ID to the stream offsets of its headers, in the order they
        /// appear. An ID that occurs more than once gets several offsets, and GetTopElement reads
        /// all of them.
        /// </summary>
        private Dictionary<ElementID, List<long>> globalElements = null;

        /// <summary>
        /// Filter options read by CheckFilteringOfDisplayElement. They must be set with
        /// SetFilterParameter before TryGetFilteredData meets any display shape.
        /// </summary>
        private FilterParameter filterInstruction;

        #region Destructor

        /// <summary>
        /// Release reader
        /// </summary>
        public void Dispose()
        {
            // CleanUp checks each field for null, so calling Dispose more than once does no harm.
            Dispose(true);
        }
        #endregion

        /// <summary>
        /// Set Filter instruction
        /// </summary>
        /// <param name="filterInput">FilterParameter</param>
        public void SetFilterParameter(FilterParameter filterInput)
        {
            // Stored only for later use. Nothing is filtered until TryGetFilteredData runs.
            this.filterInstruction = filterInput;
        }

        #region Properties

        /// <summary>
        /// Meta data reader version
        /// </summary>
        public int ReaderVersion
        {
            // Returns the constant 0x06, whatever data has been loaded.
            get { return readerVersion; }
        }

        /// <summary>
        /// Meta data version
        /// </summary>
        public int MetaDataVersion
        {
            // Stays 0 until Data has been assigned successfully, and goes back to 0 after a failed
            // assignment or Dispose.
            get { return metaDataVersion; }
        }

        /// <summary>
        /// Meta data
        /// </summary>
        public byte[] Data
        {
            // Setting Data parses the whole outer structure straight away, so errors in framing
            // show up here and not in the later getters. Element payloads are not decoded until a
            // getter asks for them.
            set
            {
                try
                {
                    // Drops the previous buffer first. If this assignment then fails, the reader
                    // holds no data, and the getters throw InvalidOperationException.
                    CleanUp();

                    if (value == null) { throw new ArgumentNullException("value"); }
                    // With the 22-byte minimum, for example, a 20-byte array fails here with
                    // DataLengthNotEqual before any stream is created.
                    if (value.Length < minStreamLength) { throw BuildException(MetaDataReaderError.DataLengthNotEqual, "Data length cannot be smaller than {0} Bytes", minStreamLength); }

                    // Create new data stream
                    dataStream = new MemoryStream(value.Length);

                    // Write stream
                    dataStream.Write(value, 0, value.Length);
                    // Rewinds to offset 0 after writing, so the stream header is read from the
                    // start.
                    dataStream.Seek(0, SeekOrigin.Begin);
                    // The BinaryReader shares dataStream, so later Seek calls on dataStream decide
                    // what the reader sees next.
                    binaryReader = new BinaryReader((Stream)dataStream);

                    // Read stream header
                    Header hdr;
                    StreamHeader strHdr;
                    // Reads 14 bytes: the 8-byte element header, a 32-bit total length and a
                    // 16-bit version. The scan of global elements starts right after them.
                    ReadStreamHeader(out hdr, out strHdr);
                    if (hdr.Id != ElementID.StreamHeader) { throw BuildException(MetaDataReaderError.StreamBroken, "Stream header not found"); }
                    // The declared total must match the byte count exactly. A 100-byte array that
                    // declares 96 bytes fails here, and so does one that declares 104.
                    if (strHdr.Length != dataStream.Length) { throw BuildException(MetaDataReaderError.DataLengthNotEqual, "Data length ({0} Bytes) is not equal to data length ({1} Bytes) declared in the stream header ", dataStream.Length, strHdr.Length); }
                    metaDataVersion = strHdr.Version;

                    // Read global meta data elements
                    globalElements = new Dictionary<ElementID, List<long>>();
                    // Walks the top-level elements one after another until fewer than 8 bytes
                    // remain. Trailing bytes shorter than a header are never read.
                    while (dataStream.Position + headerSize <= dataStream.Length)
                    {
                        // Records where the header starts, not where the payload starts.
                        // GetTopElement and GetMetaDataElement seek here and read the header
                        // again.
                        long position = dataStream.Position;
                        // ReadHeader throws for a declared size below 8. This keeps the skip that
                        // follows from moving backwards.
                        ReadHeader(out hdr);
                        // Several elements may share one ID. Each new offset is added to the list
                        // for that ID, in stream order.
                        if (globalElements.ContainsKey(hdr.Id))
                        {
                            // Add element element position to exist element list
                            globalElements[hdr.Id].Add(position);
                        }
                        else
                        {
                            // Create new element element with element position
                            List<long> d = new List<long>();
                            // First occurrence of this ID, so a new offset list is created.
                            d.Add(position);
                            globalElements.Add(hdr.Id, d);
                        }
                        // Check element length
                        if (dataStream.Position + hdr.Size - headerSize > dataStream.Length) { throw BuildException(MetaDataReaderError.StreamBroken, "Damaged global element {0} found at stream position {1}", hdr.Id.ToString(), dataStream.Position - headerSize); }
                        // Skip element
                        dataStream.Seek(hdr.Size - headerSize, SeekOrigin.Current);
                    }

                    // Check stream footer
                    if (hdr.Id != ElementID.StreamFooter) { throw BuildException(MetaDataReaderError.StreamBroken, "Stream footer not found"); }
                }
                catch (Exception ex)
                {
                    // Resets all state, so a half-parsed buffer is never left behind.
                    CleanUp();
                    // Errors already typed by this reader pass through unchanged. Any other
                    // exception, such as a read past the end, is wrapped as FatalError with the
                    // original kept as the inner exception.
                    if (ex is MetaDataReaderException) { throw; }
                    throw new MetaDataReaderException(MetaDataReaderError.FatalError, "Parse meta data failed", ex);
                }
            }
        }

        /// <summary>
        /// Get Filtered data
        /// </summary>
        /// <param name="filteredData">Filtered Metadata </param>
        /// <returns>if success return true</returns>
        public bool TryGetFilteredData(out byte[] filteredData)
        {
            // Result of the writer. It stays false on every early return.
            bool returnVal = false;
            List<uint> unknownEntities;
            // Groups the kept display shapes by function module, which is the form
            // MetaDataWriter.WriteStream takes.
            Dictionary<uint, List<DisplayElement>> displayElementDict = new Dictionary<uint, List<DisplayElement>>();
            filteredData = null;

            // Null means the buffer has no Display element. Corrupt display data throws instead of
            // returning null.
            List<DisplayElement> displayElementList = this.TryGetDisplayElements(out unknownEntities);

            if (displayElementList == null)
            {
                return false;
            }

            // Either returns the kept shapes and clears displayElementList (when something was
            // filtered out), or returns an empty list and leaves displayElementList as it was.
            List<DisplayElement> filteredElements = GetFilteredDisplayElements(displayElementList);

            // Both lists can only be non-empty if the contract above is broken, so that case is
            // refused.
            if (displayElementList.Count > 0 && filteredElements.Count > 0)
            {
                return false;
            }

            // Uses whichever list holds the shapes to keep. If every shape was filtered out, both
            // lists are empty and the dictionary stays empty, but the stream is still written.
            foreach (var displayElement in displayElementList.Count > 0 ? displayElementList : filteredElements)
            {
                // Example: shapes from function modules 1, 1 and 2 give two keys. Key 1 holds two
                // shapes and key 2 holds one.
                if (displayElementDict.ContainsKey(displayElement.FunctionModule))
                {
                    displayElementDict[displayElement.FunctionModule].Add(displayElement);
                }
                else
                {
                    var item = new List<DisplayElement>();
                    item.Add(displayElement);
                    displayElementDict.Add(displayElement.FunctionModule, item);
                }
            }

            // Raw bytes of the first General element, header included. A missing General element
            // makes the whole operation return false.
            byte[] generalMetaData = GetMetaDataElement(ElementID.General);
            if (generalMetaData == null)
            {
                return false;
            }

            // Status must exist as well. Like General, it is copied byte for byte and is not
            // decoded.
            byte[] statusMetaData = GetMetaDataElement(ElementID.Status);
            if (statusMetaData == null)
            {
                return false;
            }
            var metaDataWriter = new MetaDataWriter();

            // filteredData is whatever the writer produces. On every earlier exit it stays null.
            returnVal = metaDataWriter.WriteStream(displayElementDict, generalMetaData, statusMetaData, out filteredData);

            return returnVal;
        }
        #endregion

        #region Macro Methods

        /// <summary>
        /// Try get general element
        /// </summary>
        /// <returns>General element</returns>
        public General TryGetGeneral()
        {
            // Try variant: returns null when no General element exists, but still throws when the
            // element is present and corrupt.
            List<uint> unknownEntities;
            General result = GetTopElement(ElementID.General, true, out unknownEntities) as General;
            return result;
        }

        /// <summary>
        /// Get general element
        /// </summary>
        /// <returns>General element</returns>
        public General GetGeneral()
        {
            // Throws TopElementNotFound when no General element exists.
            List<uint> unknownEntities;
            General result = GetTopElement(ElementID.General, false, out unknownEntities) as General;
            return result;
        }

        /// <summary>
        /// Try get status element
        /// </summary>
        /// <returns>Status element</returns>
        public Status TryGetStatus()
        {
            // Returns null only when no Status element exists. Corrupt content still throws.
            List<uint> unknownEntities;
            Status result = GetTopElement(ElementID.Status, true, out unknownEntities) as Status;
            return result;
        }

        /// <summary>
        /// Get status element
        /// </summary>
        /// <returns>Status element</returns>
        public Status GetStatus()
        {
            // Throws TopElementNotFound when no Status element exists.
            List<uint> unknownEntities;
            Status result = GetTopElement(ElementID.Status, false, out unknownEntities) as Status;
            return result;
        }

        /// <summary>
        /// Try get recording element
        /// </summary>
        /// <returns>Recording element</returns>
        public Recording TryGetRecording()
        {
            // Returns null only when no Recording element exists.
            List<uint> unknownEntities;
            Recording result = GetTopElement(ElementID.Recording, true, out unknownEntities) as Recording;
            return result;
        }

        /// <summary>
        /// Get recording element
        /// </summary>
        /// <returns>Recording element</returns>
        public Recording GetRecording()
        {
            // Throws TopElementNotFound when no Recording element exists.
            List<uint> unknownEntities;
            Recording result = GetTopElement(ElementID.Recording, false, out unknownEntities) as Recording;
            return result;
        }

        /// <summary>
        /// Try get display elements
        /// </summary>
        /// <returns>List of display elements</returns>
        public List<DisplayElement> TryGetDisplayElements(out List<uint> unknownEntities)
        {
            // Shapes from every Display element are joined in stream order. unknownEntities
            // collects the IDs of skipped child records, and it stays null if there are none.
            List<DisplayElement> result = GetTopElement(ElementID.Display, true, out unknownEntities) as List<DisplayElement>;
            return result;
        }

        /// <summary>
        /// Get display elements
        /// </summary>
        /// <returns>List of display elements</returns>
        public List<DisplayElement> GetDisplayElements(out List<uint> unknownEntities)
        {
            // Same join as TryGetDisplayElements, but a missing Display element throws
            // TopElementNotFound.
            List<DisplayElement> result = GetTopElement(ElementID.Display, false, out unknownEntities) as List<DisplayElement>;
            return result;
        }

        /// <summary>
        /// Try get global meta entities
        /// </summary>
        /// <returns>List of global meta entities</returns>
        public List<MetaEntity> TryGetGlobalMetaEntities(out List<uint> unknownEntities)
        {
            // Entities from every MetaGlobal element are joined in stream order. The IDs of
            // entities with unknown value types go to unknownEntities.
            List<MetaEntity> result = GetTopElement(ElementID.MetaGlobal, true, out unknownEntities) as List<MetaEntity>;
            return result;
        }

        /// <summary>
        /// Get global meta entities
        /// </summary>
        /// <returns>List of global meta entities</returns>
        public List<MetaEntity> GetGlobalMetaEntities(out List<uint> unknownEntities)
        {
            // Throws TopElementNotFound when no MetaGlobal element exists.
            List<MetaEntity> result = GetTopElement(ElementID.MetaGlobal, false, out unknownEntities) as List<MetaEntity>;
            return result;
        }

        /// <summary>
        /// Try get meta objects
        /// </summary>
        /// <returns>List of meta objects</returns>
        public List<MetaObject> TryGetMetaObjects(out List<uint> unknownEntities)
        {
            // Returns a flat list with one MetaObject for each entity, each tagged with the ID of
            // the object that held it.
            List<MetaObject> result = GetTopElement(ElementID.MetaList, true, out unknownEntities) as List<MetaObject>;
            return result;
        }

        /// <summary>
        /// Get meta objects
        /// </summary>
        /// <returns>List of meta objects</returns>
        public List<MetaObject> GetMetaObjects(out List<uint> unknownEntities)
        {
            // Throws TopElementNotFound when no MetaList element exists.
            List<MetaObject> result = GetTopElement(ElementID.MetaList, false, out unknownEntities) as List<MetaObject>;
            return result;
        }
        #endregion

        #region Private Methods
        /// <summary>
        /// Release reader resources
        /// </summary>
        /// <param name="disposing">Called from Dispose</param>
        private void Dispose(bool disposing)
        {
            // disposing is true only when called from Dispose. The fields are cleared in both
            // cases.
            if (disposing)
            {
                CleanUp();
            }
            dataStream = null;
            globalElements = null;
            binaryReader = null;
            metaDataVersion = 0;
        }

        /// <summary>
        /// Clean up reader resources
        /// </summary>
        private void CleanUp()
        {
            // Each release step has its own try, so a failure in one step does not stop the fields
            // below from being reset.
            try { if (dataStream != null) { dataStream.Dispose(); } } catch { }
            try { if (globalElements != null) { globalElements.Clear(); } } catch { }
            try { if (binaryReader != null) { binaryReader.Close(); } } catch { }
            dataStream = null;
            globalElements = null;
            binaryReader = null;
            // After this runs, GetTopElement throws InvalidOperationException until Data is set
            // again.
            metaDataVersion = 0;
        }

        /// <summary>
        /// Build exception
        /// </summary>
        /// <param name="err">Error code</param>
        /// <param name="format">Error message format</param>
        /// <param name="args">Format variable arguments</param>
        /// <returns>Exception</returns>
        private MetaDataReaderException BuildException(MetaDataReaderError err, string format, params object[] args)
        {
            // Fills the placeholders with string.Format. Callers pass positional values such as
            // element IDs and stream offsets.
            string message = string.Format(format, args);
            return new MetaDataReaderException(err, message);
        }

        /// <summary>
        /// Get top element by ID
        /// </summary>
        /// <param name="elementID">Top element ID</param>
        /// <param name="trayGet">
        /// true - try get element
        /// false - get element
        /// </param>
        /// <param name="unknownEntities">Optional parameter will be returned a list of unknown entities</param>
        /// <returns>Element</returns>
        private object GetTopElement(ElementID elementID, bool trayGet, out List<uint> unknownEntities)
        {
            // Data must have been assigned successfully. A failed or missing assignment leaves
            // dataStream null.
            if (dataStream == null) { throw new InvalidOperationException("No meta data"); }
            Header hdr;
            List<uint> unknowns = null;
            object result = null;
            // Stays null unless some instance reports at least one unknown child record.
            unknownEntities = null;
            try
            {
                // Check element presence
                if (!globalElements.ContainsKey(elementID))
                {
                    // Only absence counts as a soft failure here. Errors met while decoding an
                    // element that does exist still throw, even in the try variant.
                    if (trayGet) { return null; }
                    throw BuildException(MetaDataReaderError.TopElementNotFound, "{0} element not found", elementID.ToString());
                }

                // Check element corrupt
                for (int instanceIndex = 0; instanceIndex < globalElements[elementID].Count; instanceIndex++)
                {
                    long position = globalElements[elementID][instanceIndex];
                    // Moves to the element's header, so reads from earlier calls do not affect
                    // where this one starts.
                    dataStream.Seek(position, SeekOrigin.Begin);
                    // Reading the header again gives hdr.Size, which the length check below and
                    // the payload readers rely on.
                    ReadHeader(out hdr);
                    switch (elementID)
                    {
                        // General is a single object, so its fields are decoded only while result
                        // is still null, that is from the first instance.
                        case ElementID.General:
                            if (result == null)
                            {
                                // Fixed layout: 16-bit width and height, an 8-byte date (see
                                // ReadDateTime), a 64-bit double timestamp, a 32-bit camera number
                                // and a string with a 16-bit length prefix.
                                result = new General()
                                {
                                    Width = binaryReader.ReadUInt16(),
                                    Height = binaryReader.ReadUInt16(),
                                    Datetime = ReadDateTime(),
                                    Timestamp = binaryReader.ReadDouble(),
                                    CameraNumber = binaryReader.ReadUInt32(),
                                    CameraName = ReadString16(),
                                };
                            }
                            break;
                        // Status is also taken from the first instance only.
                        case ElementID.Status:
                            if (result == null)
                            {
                                // Fixed layout: 32-bit function module, 16-bit detection program,
                                // six bytes read as flags (any non-zero byte is true), then a list
                                // of 32-bit alarm values with a one-byte count.
                                result = new Status()
                                {
                                    FunctionModule = binaryReader.ReadUInt32(),
                                    DetectionProgram = binaryReader.ReadUInt16(),
                                    Day = binaryReader.ReadByte() == 0 ? false : true,
                                    Standby = binaryReader.ReadByte() == 0 ? false : true,
                                    Technic = binaryReader.ReadByte() == 0 ? false : true,
                                    Sabotage = binaryReader.ReadByte() == 0 ? false : true,
                                    Service = binaryReader.ReadByte() == 0 ? false : true,
                                    Contdisp = binaryReader.ReadByte() == 0 ? false : true,
                                    Alarms = ReadUInt32Array8()
                                };
                            };
                            break;
                        // Recording is also taken from the first instance only.
                        case ElementID.Recording:
                            if (result == null)
                            {
                                // Fixed layout: an 8-byte date, 32-bit file number, 32-bit picture
                                // number, then four bytes read as flags.
                                result = new Recording()
                                {
                                    RecDateTime = ReadDateTime(),
                                    FileNumber = binaryReader.ReadUInt32(),
                                    PictureNumber = binaryReader.ReadUInt32(),
                                    PermanentRecActive = binaryReader.ReadByte() == 0 ? false : true,
                                    ActivityRecActive = binaryReader.ReadByte() == 0 ? false : true,
                                    ManualRecActive = binaryReader.ReadByte() == 0 ? false : true,
                                    AlarmRecActive = binaryReader.ReadByte() == 0 ? false : true
                                };
                            }
                            break;
                        case ElementID.Display:
                            // Passes the payload length, hdr.Size - 8. The reader stops at that
                            // boundary, and the boundary includes the 4-byte function module.
                            var displayElements = ReadDisplayElements(hdr.Size - headerSize, out unknowns);
                            if (result == null)
                            {
                                result = displayElements;
                            }
                            else
                            {
                                var item = result as List<DisplayElement>;
                                // Later Display instances are appended after the earlier ones, so
                                // shape order follows stream order.
                                item.InsertRange(item.Count, displayElements);
                            }
                            break;
                        case ElementID.MetaGlobal:
                            // Same payload bound as Display. Entities from later instances are
                            // appended in stream order.
                            var metaEntities = ReadMetaEntities(hdr.Size - headerSize, out unknowns);
                            if (result == null)
                            {
                                result = metaEntities;
                            }
                            else
                            {
                                var item = result as List<MetaEntity>;
                                item.InsertRange(item.Count, metaEntities);
                            }
                            break;
                        case ElementID.MetaList:
                            // Same payload bound. The objects' entities from later instances are
                            // appended.
                            var metaObjects = ReadMetaObjects(hdr.Size - headerSize, out unknowns);
                            if (result == null)
                            {
                                result = metaObjects;
                            }
                            else
                            {
                                var item = result as List<MetaObject>;
                                item.InsertRange(item.Count, metaObjects);
                            }
                            break;
                        default:
                            // Only the six top-level kinds above can be decoded. This exception is
                            // wrapped as FatalError by the catch below.
                            throw new ArgumentException(string.Format("Unsupported top level element id: {0}", elementID.ToString()));
                    }
                    // Decoding must stop exactly at the end the header declares. Example: an
                    // element at offset 40 with size 30 must leave the position at 70. Reading too
                    // much or too little shows up as CheckFailed.
                    if (dataStream.Position != position + hdr.Size) { throw BuildException(MetaDataReaderError.CheckFailed, "Damaged {0} element(s) found", elementID.ToString()); }
                    // Each instance gives its own unknown list. These lists are joined into one
                    // output list, and unknowns is cleared so the same IDs are not added twice.
                    if (unknowns != null && unknowns.Count > 0)
                    {
                        if (unknownEntities == null)
                        {
                            unknownEntities = unknowns;
                        }
                        else
                        {
                            unknownEntities.InsertRange(unknownEntities.Count, unknowns);
                        }
                        unknowns = null;
                    }
                }
            }
            catch (Exception ex)
            {
                // Keeps the error codes produced by this reader. Reads past the end and invalid
                // dates become FatalError, named after the element being parsed.
                if (ex is MetaDataReaderException) { throw; }
                throw new MetaDataReaderException(MetaDataReaderError.FatalError, string.Format("Parse {0} element failed", elementID.ToString()), ex);
            }
            // Single objects, lists, or null. The public wrappers cast this to the type they
            // expect.
            return result;
        }

        /// <summary>
        /// Read element header
        /// </summary>
        /// <param name="hdr">Header</param>
        private void ReadHeader(out Header hdr)
        {
            // The 32-bit ID is cast to ElementID without a range check. IDs with no named value
            // reach the default branches of the switches.
            hdr.Id = (ElementID)binaryReader.ReadUInt32();
            hdr.Size = binaryReader.ReadUInt32();
            // A size below 8 cannot even cover the header. Rejecting it stops Size - 8 from
            // wrapping around in the skips and bounds checks that use it.
            if (hdr.Size < headerSize) { throw BuildException(MetaDataReaderError.StreamBroken, "Invalid element {0} with length {1} found. Element length must be equal or greater than {2}.", hdr.Id.ToString(), hdr.Size, headerSize); }
        }

        /// <summary>
        /// Read entity header
        /// </summary>
        /// <param name="shhdr">Short header</param>
        private void ReadShortHeader(out HeaderShort shhdr)
        {
            // The ID and size are each 16 bits. Unlike ReadHeader, no minimum size is checked
            // here; ReadEntity checks it after reading the value type.
            shhdr.ID = binaryReader.ReadUInt16();
            shhdr.Size = binaryReader.ReadUInt16();
        }

        /// <summary>
        /// Read display element header
        /// </summary>
        /// <param name="dispHdr">Display header</param>
        private void ReadDisplayHeader(out DisplayHeader dispHdr)
        {
            // Every display shape starts with this 10-byte header: semantic ID, display ID, colour
            // bytes in A, R, G, B order, and a 16-bit style.
            dispHdr.SemanticID = (SemanticID)binaryReader.ReadUInt16();
            dispHdr.DisplayID = binaryReader.ReadUInt16();
            dispHdr.ColorA = binaryReader.ReadByte();
            dispHdr.ColorR = binaryReader.ReadByte();
            dispHdr.ColorG = binaryReader.ReadByte();
            dispHdr.ColorB = binaryReader.ReadByte();
            dispHdr.Style = (StyleType)binaryReader.ReadUInt16();
        }

        /// <summary>
        /// Read stream header
        /// </summary>
        /// <param name="hdr">Element header</param>
        /// <param name="strHdr">Stream header</param>
        private void ReadStreamHeader(out Header hdr, out StreamHeader strHdr)
        {
            // The stream header uses the normal 8-byte element header, followed by its own fields.
            ReadHeader(out hdr);
            strHdr.Length = binaryReader.ReadUInt32();
            strHdr.Version = binaryReader.ReadUInt16();
        }

        /// <summary>
        /// Returns false for shapes the filter removes. Shapes are kept unless a switched-off
        /// option names their semantic ID, and Hidden shapes are removed whatever the settings.
        /// Privacy, obscured, text and current-alert IDs are always kept, as is any other ID.
        /// </summary>
        private bool CheckFilteringOfDisplayElement(SemanticID semanticID) 
        {
            // Each option in filterInstruction removes its semantic IDs only when that option is
            // false. For example, with PreAlarmObjects false, a shape marked PreAlertObj_Current
            // is removed.
            if (!filterInstruction.PreAlarmObjects && semanticID == SemanticID.PreAlertObj_Current) 
            {
                return false;
            }

            if (!filterInstruction.SleepingObjects && (semanticID == SemanticID.AlertObj_Sleeping || semanticID == SemanticID.PreAlertObj_Sleeping)) 
            {
                return false;
            }

            if (!filterInstruction.ObjectTraces && semanticID == SemanticID.Object_Trace) 
            {
                return false;
            }

            // All four detection-zone variants are removed together when DetectionZones is false.
            if (!filterInstruction.DetectionZones && (semanticID == SemanticID.DetectionZone || semanticID == SemanticID.DetectionZoneImportant || semanticID == SemanticID.DetectionZoneImportant_Irreversible || semanticID == SemanticID.DetectionZone_Irreversible)) 
            {
                return false;
            }

            if (!filterInstruction.ShowDiagnosticInfo && semanticID == SemanticID.Diagnose) 
            {
                return false;
            }

            // Hidden shapes are removed whatever the filter settings are.
            if (semanticID == SemanticID.Hidden) 
            {
                return false;
            }

            // Privacy zones and obscured objects, including their irreversible forms, are kept
            // whatever the filter settings are.
            if (semanticID == SemanticID.ZonePrivacy || semanticID == SemanticID.ObscuredObject_Current || semanticID == SemanticID.ObscuredFaceObj_Current || semanticID == SemanticID.ZonePrivacy_Irreversible || semanticID == SemanticID.ObscuredObject_Current_Irreversible) 
            {
                return true;
            }

            if (semanticID == SemanticID.Text || semanticID == SemanticID.AlertObj_Current) 
            {
                return true;
            }

            // Any semantic ID not named above is kept.
            return true;
        }

        /// <summary>
        /// Read date time
        /// </summary>
        /// <returns>DateTime value</returns>
        private DateTime ReadDateTime()
        {
            // Reads 8 bytes: 16-bit year, then one byte each for month, day, hour and minute, then
            // a 16-bit value that holds seconds and milliseconds together.
            ushort year = binaryReader.ReadUInt16();
            byte month = binaryReader.ReadByte();
            byte day = binaryReader.ReadByte();
            byte hour = binaryReader.ReadByte();
            byte minute = binaryReader.ReadByte();
            ushort mseconds = binaryReader.ReadUInt16();
            // The last field counts milliseconds within the minute. For example, 45250 gives 45
            // seconds and 250 ms.
            ushort seconds = (ushort)(mseconds / 1000);
            mseconds %= 1000;
            // The DateTime constructor throws for impossible values such as month 0, or a field of
            // 61000 that gives 61 seconds. GetTopElement then wraps the error as FatalError.
            return new DateTime((int)year, (int)month, (int)day, (int)hour, (int)minute, (int)seconds, (int)mseconds);
        }

        /// <summary>
        /// Read string
        /// </summary>
        /// <returns>String value</returns>
        private string ReadString16()
        {
            // The length prefix counts bytes, and each byte becomes one ASCII character.
            ushort length = binaryReader.ReadUInt16();
            // A zero length returns an empty string, not null.
            if (length == 0) { return ""; }
            // Decodes straight from the stream's internal buffer at the current position.
            // GetBuffer is allowed because the stream was created with a capacity and not from an
            // existing array.
            string result = Encoding.ASCII.GetString(dataStream.GetBuffer(), (int)dataStream.Position, (int)length);
            // GetString does not move the stream, so the position is advanced here by the string
            // length.
            dataStream.Seek(length, SeekOrigin.Current);
            return result;
        }

        /// <summary>
        /// Read point array
        /// </summary>
        /// <returns>Array of points</returns>
        private Point[] ReadPointArray16()
        {
            // 16-bit count, then 4 bytes per point: X and Y as 16-bit values.
            ushort count = binaryReader.ReadUInt16();
            // A count of zero gives null, not an empty array, so callers must check Points for
            // null.
            if (count == 0) { return null; }
            Point[] points = new Point[count];
            for (ushort i = 0; i < count; i++)
            {
                points[i].X = binaryReader.ReadUInt16();
                points[i].Y = binaryReader.ReadUInt16();
            }
            return points;
        }

        /// <summary>
        /// Read uint array
        /// </summary>
        /// <returns>Array of uints</returns>
        private uint[] ReadUInt32Array8()
        {
            // The count is a single byte, so at most 255 values of 4 bytes each follow.
            byte count = binaryReader.ReadByte();
            // A count of zero gives null, not an empty array.
            if (count == 0) { return null; }
            uint[] array = new uint[count];
            for (byte i = 0; i < count; i++) { array[i] = binaryReader.ReadUInt32(); }
            return array;
        }

        /// <summary>
        /// Read byte array
        /// </summary>
        /// <returns>Array of bytes</returns>
        private byte[] ReadByteArray32()
        {
            // 32-bit length prefix, followed by that many raw bytes.
            uint length = binaryReader.ReadUInt32();
            // A zero length gives null, not an empty array.
            if (length == 0) { return null; }
            // The length is compared with the bytes left in the stream. The error reports the
            // offset of the length field, which is 4 bytes back.
            if (length > dataStream.Length - dataStream.Position) { throw BuildException(MetaDataReaderError.StreamBroken, "Invalid byte array length {0} found at stream position {1}", length, dataStream.Position - 4); }
            return binaryReader.ReadBytes((int)length);
        }

        /// <summary>
        /// Get element
        /// </summary>
        /// <param name="id">Element id</param>
        /// <returns>Array of bytes</returns>
        private byte[] GetMetaDataElement(ElementID id)
        {
            // Only absence returns null. The bytes copied come from the first instance of the ID.
            if (!globalElements.ContainsKey(id)) { return null; }
            Header hdr;

            // Later instances with the same ID are not included.
            long position = globalElements[id][0];
            dataStream.Seek(position, SeekOrigin.Begin);
            // Reading the header gives its total size, which the Data setter already checked fits
            // inside the stream.
            ReadHeader(out hdr);
            // Copies the whole stream into a new array, then takes one slice of it below.
            byte[] buffer = dataStream.ToArray();

            byte[] data = new byte[hdr.Size];
            // The copy starts at the header, so the result contains the full element, header and
            // payload. Example: an element at offset 22 with size 40 gives bytes 22 to 61.
            Array.Copy(buffer, position, data, 0, data.Length);

            return data;
        }

        /// <summary>
        /// Read general entity
        /// </summary>
        /// <param name="functionModule">Function module</param>
        /// <param name="unknownEntityType">Unknown entity type (in case of entity type is unknown)</param>
        /// <returns>Meta entity</returns>
        private MetaEntity ReadEntity(uint functionModule, out uint unknownEntityType)
        {
            // Zero unless the value type is unknown. In that case it is set to the entity's ID,
            // not to the value type.
            unknownEntityType = 0;
            HeaderShort hdr;
            ReadShortHeader(out hdr);
            // These 6 bytes (short header plus value type) are counted in hdr.Size. The minimum
            // check below runs after they have been read.
            ValueType valueType = (ValueType)binaryReader.ReadUInt16();
            if (hdr.Size < metaEntitySize) { throw BuildException(MetaDataReaderError.StreamBroken, "Invalid entity {0} with length {1} found. Entity length must be equal or greater than {2}.", hdr.ID, hdr.Size, metaEntitySize); }
            // Checks that the declared payload fits inside the stream. The error reports the
            // offset where the entity started.
            if (dataStream.Position + hdr.Size - metaEntitySize > dataStream.Length) { throw BuildException(MetaDataReaderError.StreamBroken, "Damaged entity {0} found at stream position {1}", hdr.ID, dataStream.Position - metaEntitySize); }
            // Payload bytes after the 6-byte prefix. Array types below divide this by their item
            // size to get the item count.
            int itemsCount = hdr.Size - metaEntitySize;

            object values;
            switch (valueType)
            {
                // Scalar types read their fixed width whatever itemsCount says. If the declared
                // size differs, GetTopElement's end-position check catches the mismatch.
                case ValueType.UnsignedShort:
                    values = binaryReader.ReadUInt16();
                    break;
                case ValueType.UnsignedShortArray:
                    {
                        ushort[] array = null;
                        // 2 bytes per item. For example, a declared size of 14 gives 8 payload
                        // bytes and 4 values.
                        itemsCount /= 2;
                        // An empty payload gives null and not an empty array. The same holds for
                        // every array case below.
                        if (itemsCount > 0)
                        {
                            array = new ushort[itemsCount];
                            for (int i = 0; i < itemsCount; i++) { array[i] = binaryReader.ReadUInt16(); }
                        }
                        values = array;
                    }
                    break;
                case ValueType.Float:
                    values = binaryReader.ReadSingle();
                    break;
                case ValueType.FloatArray:
                    {
                        float[] array = null;
                        // 4 bytes per float.
                        itemsCount /= 4;
                        if (itemsCount > 0)
                        {
                            array = new float[itemsCount];
                            for (int i = 0; i < itemsCount; i++) { array[i] = binaryReader.ReadSingle(); }
                        }
                        values = array;
                    }
                    break;
                case ValueType.Bool:
                    // Any non-zero byte reads as true.
                    values = binaryReader.ReadByte() == 0 ? false : true;
                    break;
                case ValueType.BoolArray:
                    {
                        bool[] array = null;
                        // One byte per flag, so the count equals the payload length.
                        itemsCount /= 1;
                        if (itemsCount > 0)
                        {
                            array = new bool[itemsCount];
                            for (int i = 0; i < itemsCount; i++) { array[i] = binaryReader.ReadByte() == 0 ? false : true; }
                        }
                        values = array;
                    }
                    break;
                case ValueType.Matrix18x24:
                    {
                        Matrix18x24 matrix = new Matrix18x24();
                        // A single matrix always takes 432 bytes, which are copied into the
                        // matrix's Data buffer.
                        byte[] bytes = binaryReader.ReadBytes(432);
                        Buffer.BlockCopy(bytes, 0, matrix.Data, 0, 432);
                        values = matrix;
                    }
                    break;
                case ValueType.Matrix18x24Array:
                    {
                        Matrix18x24[] array = null;
                        // 432 bytes per matrix. For example, 864 payload bytes give 2 matrices.
                        itemsCount /= 432;
                        if (itemsCount > 0)
                        {
                            array = new Matrix18x24[itemsCount];
                            for (int i = 0; i < itemsCount; i++)
                            {
                                byte[] bytes = binaryReader.ReadBytes(432);
                                array[i] = new Matrix18x24();
                                Buffer.BlockCopy(bytes, 0, array[i].Data, 0, 432);
                            }
                        }
                        values = array;
                    }
                    break;
                case ValueType.Point3D:
                    {
                        Point3D p = new Point3D();
                        // A single point is three 32-bit floats in X, Y, Z order, 12 bytes in all.
                        p.X = binaryReader.ReadSingle();
                        p.Y = binaryReader.ReadSingle();
                        p.Z = binaryReader.ReadSingle();
                        values = p;
                    }
                    break;
                case ValueType.Point3DArray:
                    {
                        Point3D[] array = null;
                        // 12 bytes per point. For example, 36 payload bytes give 3 points.
                        itemsCount /= 12;
                        if (itemsCount > 0)
                        {
                            array = new Point3D[itemsCount];
                            for (int i = 0; i < itemsCount; i++)
                            {
                                array[i] = new Point3D();
                                array[i].X = binaryReader.ReadSingle();
                                array[i].Y = binaryReader.ReadSingle();
                                array[i].Z = binaryReader.ReadSingle();
                            }
                        }
                        values = array;
                    }
                    break;
                default:
                    // An unknown value type cannot be decoded, so its ID is reported and its
                    // payload is skipped using the declared size. This keeps the following
                    // entities aligned.
                    unknownEntityType = hdr.ID;
                    dataStream.Seek(hdr.Size - metaEntitySize, SeekOrigin.Current);
                    // null tells the caller to record unknownEntityType and not to add an entity.
                    return null;
            }
            // Every decoded entity is tagged with the function module of the element that contains
            // it.
            return new MetaEntity(functionModule, hdr.ID, valueType, values);
        }

        /// <summary>
        /// Read display elements
        /// </summary>
        /// <param name="bytesCount">Length of element data</param>
        /// <param name="unknownEntities">If specified then output will be returned a list of unknown elements</param>
        /// <returns></returns>
        private List<DisplayElement> ReadDisplayElements(long bytesCount, out List<uint> unknownEntities)
        {
            List<DisplayElement> displayElements = new List<DisplayElement>();
            // The end is computed before the function module is read, so those 4 bytes count
            // toward bytesCount.
            long endPosition = dataStream.Position + bytesCount;
            // One function module applies to every shape in this element.
            uint functionModule = binaryReader.ReadUInt32(); // Function Module
            unknownEntities = new List<uint>();
            // Reads child records until the payload end. A child that runs past the end is not
            // caught here but by GetTopElement's exact end-position check.
            while (dataStream.Position < endPosition)
            {
                // Parse element
                Header hdr;
                // Each shape has its own 8-byte header. For known kinds, its size is not used; the
                // fixed layout below decides how many bytes are read.
                ReadHeader(out hdr);
                object value;
                switch (hdr.Id)
                {
                    case ElementID.Display_Rectangle:
                        // 10-byte display header plus four 16-bit values: X, Y, width and height.
                        Rectangle rect = new Rectangle();
                        ReadDisplayHeader(out rect.Info);
                        rect.X = binaryReader.ReadUInt16();
                        rect.Y = binaryReader.ReadUInt16();
                        rect.Width = binaryReader.ReadUInt16();
                        rect.Height = binaryReader.ReadUInt16();
                        value = rect;
                        break;
                    case ElementID.Display_Circle:
                        // Display header plus centre X, centre Y and radius, each 16 bits.
                        Circle circle = new Circle();
                        ReadDisplayHeader(out circle.Info);
                        circle.Cx = binaryReader.ReadUInt16();
                        circle.Cy = binaryReader.ReadUInt16();
                        circle.R = binaryReader.ReadUInt16();
                        value = circle;
                        break;
                    case ElementID.Display_Ellipse:
                        // Display header plus centre and the two radii, each 16 bits.
                        Ellipse ellipse = new Ellipse();
                        ReadDisplayHeader(out ellipse.Info);
                        ellipse.Cx = binaryReader.ReadUInt16();
                        ellipse.Cy = binaryReader.ReadUInt16();
                        ellipse.Rx = binaryReader.ReadUInt16();
                        ellipse.Ry = binaryReader.ReadUInt16();
                        value = ellipse;
                        break;
                    case ElementID.Display_Line:
                        // Display header plus the two end points as 16-bit coordinates.
                        Line line = new Line();
                        ReadDisplayHeader(out line.Info);
                        line.X1 = binaryReader.ReadUInt16();
                        line.Y1 = binaryReader.ReadUInt16();
                        line.X2 = binaryReader.ReadUInt16();
                        line.Y2 = binaryReader.ReadUInt16();
                        value = line;
                        break;
                    case ElementID.Display_Polyline:
                        // Display header plus a point list with a 16-bit count. The list may be
                        // null when the count is 0.
                        Polyline polyLine = new Polyline();
                        ReadDisplayHeader(out polyLine.Info);
                        polyLine.Points = ReadPointArray16();
                        value = polyLine;
                        break;
                    case ElementID.Display_Polygon:
                        Polygon polygon = new Polygon();
                        ReadDisplayHeader(out polygon.Info);
                        polygon.Points = ReadPointArray16();
                        value = polygon;
                        break;
                    case ElementID.Display_Bitmap:
                        // Display header plus 16-bit width, height and compression, then a byte
                        // array with a 32-bit length prefix that may be null.
                        Bitmap bitmap = new Bitmap();
                        ReadDisplayHeader(out bitmap.Info);
                        bitmap.Width = binaryReader.ReadUInt16();
                        bitmap.Height = binaryReader.ReadUInt16();
                        bitmap.Compression = (CompressionType)binaryReader.ReadUInt16();
                        bitmap.Data = ReadByteArray32();
                        value = bitmap;
                        break;
                    case ElementID.Display_Text:
                        // The coordinates are stored in the order X1, X2, Y1, Y2, then come
                        // alignment, font and a length-prefixed ASCII string.
                        Text text = new Text();
                        ReadDisplayHeader(out text.Info);
                        text.X1 = binaryReader.ReadUInt16();
                        text.X2 = binaryReader.ReadUInt16();
                        text.Y1 = binaryReader.ReadUInt16();
                        text.Y2 = binaryReader.ReadUInt16();
                        text.Alignment = (AlignmentType)binaryReader.ReadUInt16();
                        text.Font = (FontType)binaryReader.ReadUInt16();
                        text.TextValue = ReadString16();
                        value = text;
                        break;
                    case ElementID.Display_TextID:
                        // Same layout as Text, except that a 16-bit text ID replaces the string.
                        TextID textID = new TextID();
                        ReadDisplayHeader(out textID.Info);
                        textID.X1 = binaryReader.ReadUInt16();
                        textID.X2 = binaryReader.ReadUInt16();
                        textID.Y1 = binaryReader.ReadUInt16();
                        textID.Y2 = binaryReader.ReadUInt16();
                        textID.Alignment = (AlignmentType)binaryReader.ReadUInt16();
                        textID.Font = (FontType)binaryReader.ReadUInt16();
                        textID.Id = binaryReader.ReadUInt16();
                        value = textID;
                        break;
                    default:
                        // Unknown child kinds are reported by ID and skipped using the header's
                        // size, so the following children stay aligned.
                        unknownEntities.Add((uint)hdr.Id);
                        dataStream.Seek(hdr.Size - headerSize, SeekOrigin.Current);
                        continue; // Skip element
                }
                // Each kept shape records its function module and its kind, which
                // GetFilteredDisplayElements uses to pick the cast.
                displayElements.Add(new DisplayElement(functionModule, hdr.Id, value));
            }
            return displayElements;
        }

        /// <summary>
        /// Check DisplayElement is to be filtered
        /// </summary>
        /// <param name="displayElementList">List of DisplayElement</param>
        /// <returns>return filtered List of display</returns>
        /// <remarks>input list is filtered data from bit</remarks>
        private List<DisplayElement> GetFilteredDisplayElements(List<DisplayElement> displayElementList) 
        {
            // Set once any shape fails the filter. It decides which of the two lists is cleared at
            // the end.
            bool isFiltered = false;
            var filteredList = new List<DisplayElement>();

            foreach (DisplayElement displayElement in displayElementList) {

                // The cases cover exactly the nine shape kinds that ReadDisplayElements produces.
                // Each case reads the semantic ID from the shape's display header.
                switch (displayElement.ID) {

                    case ElementID.Display_Rectangle:
                        Rectangle rect = (Rectangle)displayElement.Element;
                        var rectSemanticId = rect.Info.SemanticID;
                        // Shapes that pass are copied to filteredList in their original order.
                        if (this.CheckFilteringOfDisplayElement(rectSemanticId))
                        {
                            filteredList.Add(displayElement);
                        }
                        else
                        {
                            isFiltered = true;
                        }
                        break;

                    case ElementID.Display_Circle:
                        Circle circle = (Circle)displayElement.Element;
                        var circleSemanticId = circle.Info.SemanticID;
                        if (this.CheckFilteringOfDisplayElement(circleSemanticId))
                        {
                            filteredList.Add(displayElement);
                        }
                        else
                        {
                            isFiltered = true;
                        }
                        break;

                    case ElementID.Display_Ellipse:
                        Ellipse ellipse = (Ellipse)displayElement.Element;
                        var ellipseSemanticId = ellipse.Info.SemanticID;
                        if (this.CheckFilteringOfDisplayElement(ellipseSemanticId))
                        {
                            filteredList.Add(displayElement);
                        }
                        else
                        {
                            isFiltered = true;
                        }
                        break;

                    case ElementID.Display_Line:
                        Line line = (Line)displayElement.Element;
                        var lineSemanticId = line.Info.SemanticID;
                        if (this.CheckFilteringOfDisplayElement(lineSemanticId))
                        {
                            filteredList.Add(displayElement);
                        }
                        else
                        {
                            isFiltered = true;
                        }
                        break;

                    case ElementID.Display_Polyline:
                        Polyline polyLine = (Polyline)displayElement.Element;
                        var polylineSemanticId = polyLine.Info.SemanticID;
                        if (this.CheckFilteringOfDisplayElement(polylineSemanticId)) 
                        {
                            filteredList.Add(displayElement);
                        }
                        else 
                        {
                            isFiltered = true;
                        }
                        break;

                    case ElementID.Display_Polygon:
                        Polygon polygon = (Polygon)displayElement.Element;
                        var polygonSemanticId = polygon.Info.SemanticID;
                        if (this.CheckFilteringOfDisplayElement(polygonSemanticId))
                        {
                            filteredList.Add(displayElement);
                        }
                        else 
                        {
                            isFiltered = true;
                        }
                        break;

                    case ElementID.Display_Bitmap:
                        Bitmap bitmap = (Bitmap)displayElement.Element;
                        var bitmapSemanticId = bitmap.Info.SemanticID;
                        if (this.CheckFilteringOfDisplayElement(bitmapSemanticId))
                        {
                            filteredList.Add(displayElement);
                        }
                        else 
                        {
                            isFiltered = true;
                        }
                        break;

                    case ElementID.Display_Text:
                        Text text = (Text)displayElement.Element;
                        var textSemanticId = text.Info.SemanticID;

                        if (this.CheckFilteringOfDisplayElement(textSemanticId))
                        {
                            filteredList.Add(displayElement);
                        }
                        else
                        {
                            isFiltered = true;
                        }
                        break;

                    case ElementID.Display_TextID:
                        TextID textId = (TextID)displayElement.Element;
                        var textIdSemanticId = textId.Info.SemanticID;

                        if (this.CheckFilteringOfDisplayElement(textIdSemanticId))
                        {
                            filteredList.Add(displayElement);
                        }
                        else
                        {
                            isFiltered = true;
                        }
                        break;
                }
            }

            // Example: with three shapes, one of them Hidden, the input list is cleared and the
            // two kept shapes are returned. If none is removed, an empty list is returned and the
            // input stays intact. If all are removed, both lists end up empty.
            if (isFiltered)
            {
                // This clears the caller's list itself, not a copy.
                displayElementList.Clear();
            }
            else
            {
                filteredList.Clear();
            }

            return filteredList;
        }

        /// <summary>
        /// Read meta entities
        /// </summary>
        /// <param name="bytesCount">Length of element data</param>
        /// <param name="unknownEntities">If specified then output will be returned a list of unknown elements</param>
        /// <returns></returns>
        private List<MetaEntity> ReadMetaEntities(long bytesCount, out List<uint> unknownEntities)
        {
            List<MetaEntity> metaEntities = new List<MetaEntity>();
            // The end is computed before the function module is read, so those 4 bytes count
            // toward bytesCount.
            long endPosition = dataStream.Position + bytesCount;
            uint unknownEntityType;
            uint functionModule = binaryReader.ReadUInt32(); // Function Module
            unknownEntities = new List<uint>();
            // Reads entities until the payload end. Each ReadEntity call checks its own bounds
            // against the stream.
            while (dataStream.Position < endPosition)
            {
                MetaEntity entity = ReadEntity(functionModule, out unknownEntityType);
                // Unknown value types add the entity's ID to the unknown list and nothing to the
                // result, so result order follows the decoded entities only.
                if (entity == null) { unknownEntities.Add(unknownEntityType); } else { metaEntities.Add(entity); }
            }
            return metaEntities;
        }

        /// <summary>
        /// Read meta objects
        /// </summary>
        /// <param name="bytesCount">Length of element data</param>
        /// <param name="unknownEntities">If specified then output will be returned a list of unknown elements</param>
        /// <returns></returns>
        private List<MetaObject> ReadMetaObjects(long bytesCount, out List<uint> unknownEntities)
        {
            List<MetaObject> result = new List<MetaObject>();
            // As with the other payload readers, the 4-byte function module is inside bytesCount.
            long endPosition = dataStream.Position + bytesCount;
            uint unknownEntityType;
            uint functionModule = binaryReader.ReadUInt32(); // Function Module
            unknownEntities = new List<uint>();
            while (dataStream.Position < endPosition)
            {
                // Parse object root node
                Header objHdr;
                // Each object starts with an 8-byte header followed by a 16-bit object ID.
                ReadHeader(out objHdr);
                ushort objectID = binaryReader.ReadUInt16();
                // Parse object children entities
                long endObjectPosition = dataStream.Position + objHdr.Size - headerSize - 2;
                while (dataStream.Position < endObjectPosition)
                {
                    MetaEntity entity = ReadEntity(functionModule, out unknownEntityType);
                    // Each entity becomes its own MetaObject with the object ID, so an object with
                    // three entities adds three entries.
                    if (entity == null) { unknownEntities.Add(unknownEntityType); } else { result.Add(new MetaObject(objectID, entity)); }
                }
            }
            return result;
        }
        #endregion
    }
}
