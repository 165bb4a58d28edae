/*
 * Defines the identifiers and fixed-layout records of the metadata stream: the element ids that
 * tag each header, value and semantic codes, display styling fields, compression kinds and a
 * packed point. MetaDataWriter casts these enums to uint or ushort when it serializes, so each
 * member's numeric value, not its name, is what ends up in the output bytes; renumbering a member
 * changes the format.
 */
using System;
using System.Runtime.InteropServices;

namespace GARVAREN.VM.MetaData
{
    /// <summary>
    /// Written as a 4-byte uint at the start of every element header by MetaDataWriter.SetHeader.
    /// </summary>
    public enum ElementID : uint
    {
        StreamHeader = 0x48534D56,
        StreamFooter = 0x46534D56,
        General = 0x4C524E47,
        Status = 0x53545453,
        Recording = 0x4F434552,

        Display = 0x50534944,
        Display_Rectangle = 0x43455244,
        Display_Circle = 0x52494344,
        Display_Ellipse = 0x4C4C4544,
        Display_Line = 0x4E494C44,
        Display_Polyline = 0x4E4C5044,
        Display_Polygon = 0x4E475044,
        Display_Bitmap = 0x504D4244,
        Display_Text = 0x54585444,
        Display_TextID = 0x44495444,

        MetaGlobal = 0x4154454D,
        MetaList = 0x4C54454D,
        MetaList_MetaObject = 0x4A424F4D
    }

    /// <summary>
    /// Matches the 8-byte element header the writer emits: a 4-byte id, then a 4-byte size that
    /// counts the header itself plus its payload.
    /// </summary>
    internal struct Header
    {
        public ElementID Id;
        public uint Size;
    }

    internal struct HeaderShort
    {
        public ushort ID;
        public ushort Size;
    }

    /// <summary>
    /// Payload of the stream header element: 4-byte total stream length, then 2-byte version, 6
    /// bytes in all.
    /// </summary>
    internal struct StreamHeader
    {
        public uint Length;
        public ushort Version;
    };

    public enum ValueType : ushort
    {
        UnsignedShort = 1,
        Float = 2,
        Bool = 3,

        /// <summary>
        /// Non-array values occupy the low bits, so the List flag at 0x8000 stays free; for example
        /// FloatArray is 0x8002.
        /// </summary>
        Matrix18x24 = 10,
        Point3D = 11,

        /// <summary>
        /// An array of a type is that type with the List bit set.
        /// </summary>
        UnsignedShortArray = List | UnsignedShort,
        FloatArray = List | Float,
        BoolArray = List | Bool,
        Matrix18x24Array = List | Matrix18x24,
        Point3DArray = List | Point3D,

        List = 0x8000
    }

    public enum SemanticID : ushort
    {
        None,
        DetectionZone,
        DetectionZoneImportant,
        AlertObj_Current,
        PreAlertObj_Current,
        AlertObj_Sleeping,
        PreAlertObj_Sleeping,
        Object_Trace,
        Text,
        Diagnose,
        Hidden,
        ZonePrivacy,
        ObscuredObject_Current,
        ObscuredFaceObj_Current,
        DetectionZoneImportant_Irreversible,
        DetectionZone_Irreversible,
        ZonePrivacy_Irreversible,
        ObscuredObject_Current_Irreversible
    }

    public enum StyleType : ushort
    {
        Default,
        Filled
    }

    public enum AlignmentType : ushort
    {
        Default,
        Right,
        LeftBottom,
        RightBottom,
        Center
    }

    public enum FontType : ushort
    {
        Default
    }

    public enum CompressionType : ushort
    {
        None,
        Bits,
        Zlib
    }

    /// <summary>
    /// Serialized by SetDisplayHeader as 10 bytes: semantic id, display id, the colour bytes in A,
    /// R, G, B order, then style.
    /// </summary>
    public struct DisplayHeader
    {
        public SemanticID SemanticID;
        public ushort DisplayID;
        public byte ColorA;
        public byte ColorR;
        public byte ColorG;
        public byte ColorB;
        public StyleType Style;
    }

    public enum MetaDataReaderError
    {
        None,
        FatalError,
        TopElementNotFound,
        StreamBroken,
        DataLengthNotEqual,
        CheckFailed
    }

    /// <summary>
    /// Pack = 1 with two ushorts gives Marshal.SizeOf a value of 4, with no padding, when the
    /// struct is marshalled to bytes.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct Point
    {
        public ushort X;
        public ushort Y;
    }
}
