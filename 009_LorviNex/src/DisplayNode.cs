/*
 * Declares packed structs that match a binary overlay format, the semantic IDs that classify
 * display elements, and the IDisplayNode contract for drawable elements. Pack = 1 with a fixed
 * Size removes padding, so each struct can be marshaled straight from bytes. The background plugin
 * reads DisplayHeader.semanticID to decide which nodes are shown.
 */
using System.Drawing;
using System.Runtime.InteropServices;

namespace LorviNex
{
    [StructLayout(LayoutKind.Sequential, Pack = 1, Size = 26)]
    public struct VMGeneral
    {
        public ushort width;
        public ushort height;
        public VMDCDateTime datetime;
        public double timestamp;
        public uint numberCamera;
        public ushort lengthNameCamera;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1, Size = 8)]
    public struct VMHeader
    {
        /// <summary>
        /// Marshaled inline as exactly four bytes; with the uint size field it fills the 8-byte
        /// header.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)] public byte[] id;
        public uint size;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1, Size = 6)]
    public struct VMStreamHeader
    {
        public uint length;
        public ushort version;
    }

    /// <summary>
    /// Shared 10-byte prefix (2+2+4+2) of every shape struct; each shape's Size is 10 plus its own
    /// ushort fields, for example VMCircle is 10+3×2=16.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1, Size = 10)]
    public struct VMDisplayHeader
    {
        public ushort semanticID;
        public ushort displayID;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)] public byte[] argb;
        public ushort style;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1, Size = 18)]
    public struct VMEllipse
    {
        public VMDisplayHeader info;
        public ushort cx;
        public ushort cy;
        public ushort rx;
        public ushort ry;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1, Size = 16)]
    public struct VMCircle
    {
        public VMDisplayHeader info;
        public ushort cx;
        public ushort cy;
        public ushort r;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1, Size = 12)]
    public struct VMPolygon
    {
        public VMDisplayHeader info;
        /// <summary>
        /// Only the header and one ushort length are fixed here; the struct's 12 bytes hold nothing
        /// further.
        /// </summary>
        public ushort length;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1, Size = 18)]
    public struct VMLine
    {
        public VMDisplayHeader info;
        public ushort x1;
        public ushort y1;
        public ushort x2;
        public ushort y2;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1, Size = 24)]
    public struct VMTextArea
    {
        public VMDisplayHeader info;
        /// <summary>
        /// The order here is x1, x2, y1, y2, unlike VMLine's x1, y1, x2, y2, and the byte layout
        /// follows declaration order.
        /// </summary>
        public ushort x1;
        public ushort x2;
        public ushort y1;
        public ushort y2;
        public ushort alignment;
        public ushort font;
        public ushort length;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1, Size = 18)]
    public struct VMRectangle
    {
        public VMDisplayHeader info;
        public ushort x;
        public ushort y;
        public ushort width;
        public ushort height;
    }

    /// <summary>
    /// Values count up from 0 in declaration order and are compared as ushort against semanticID,
    /// so inserting or reordering members changes the values of every later one;
    /// Semantic_ObjectClassification is 18.
    /// </summary>
    enum SemanticIDs : ushort
    {
        Semantic_None = 0,
        Semantic_DetectionZone,
        Semantic_DetectionZoneImportant,
        Semantic_AlertObj_Current,
        Semantic_PreAlertObj_Current,
        Semantic_AlertObj_Sleeping,
        Semantic_PreAlertObj_Sleeping,
        Semantic_Object_Trace,
        Semantic_Text,
        Semantic_Diagnose,
        Semantic_Hidden, // 10
        Semantic_ZonePrivacy,
        Semantic_ObscuredObject_Current,
        Semantic_ObscuredFaceObj_Current,
        Semantic_DetectionZoneImportant_Irreversible,
        Semantic_DetectionZone_Irreversible,
        Semantic_ZonePrivacy_Irreversible,
        Semantic_ObscuredObject_Current_Irreversible,
        Semantic_ObjectClassification
    };

    public interface IDisplayNode
    {
        /// <summary>
        /// isVisible switches on this header's semanticID.
        /// </summary>
        VMDisplayHeader DisplayHeader { get; set; }
        void draw(Graphics g, int x_width);
        void fill(Graphics g);
    }
}
