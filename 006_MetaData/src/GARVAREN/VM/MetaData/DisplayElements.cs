using System;

namespace GARVAREN.VM.MetaData
{
    /// <summary>
    /// Base class for any metadata graphic element
    /// </summary>
    public class DisplayElement
    {
        public UInt32 FunctionModule;
        public ElementID ID;
        /// <summary>
        /// Holds one of the shape classes in this file as a plain object, so readers must cast it
        /// by type.
        /// </summary>
        public Object Element;

        /// <summary>Initializes a new instance of the <see cref="DisplayElement"/> class.</summary>
        public DisplayElement(UInt32 functionModule, ElementID id, Object element)
        {
            this.FunctionModule = functionModule;
            this.ID = id;
            this.Element = element;
        }

    }


    /// <summary>
    /// Determines general information of the current frame
    /// </summary>
    public class General
    {
        public UInt16 Width;
        public UInt16 Height;
        public DateTime Datetime;
        public double Timestamp;
        public UInt32 CameraNumber;
        public String CameraName;

    }

    /// <summary>
    /// Determines status information of the current frame
    /// </summary>
    public class Status
    {
        public UInt32 FunctionModule;
        public UInt16 DetectionProgram;
        public bool Day;
        public bool Standby;
        public bool Technic;
        public bool Sabotage;
        public bool Service;
        public bool Contdisp;
        /// <summary>
        /// Alarms can hold any number of entries; check for null before reading.
        /// </summary>
        public UInt32[] Alarms;

    }



    /// <summary>
    /// Determines the state of the recording module
    /// </summary>
    public class Recording
    {
        public DateTime RecDateTime;
        public UInt32 FileNumber;
        public UInt32 PictureNumber;
        public bool PermanentRecActive;
        public bool ActivityRecActive;
        public bool ManualRecActive;
        public bool AlarmRecActive;
    }

    /// <summary>
    /// Metadata entity
    /// </summary>
    public class MetaEntity
    {
        public UInt32 FunctionModule;
        public UInt16 MetaID;
        /// <summary>
        /// ValueType decides how Value must be cast; the two are set together and should be kept
        /// consistent.
        /// </summary>
        public ValueType ValueType;
        /// <summary>
        /// Value is boxed, so value types are copied when stored here.
        /// </summary>
        public object Value;

        public MetaEntity(UInt32 functionModule, UInt16 metaID, ValueType valueType, object value)
        {
            this.FunctionModule = functionModule;
            this.MetaID = metaID;
            this.ValueType = valueType;
            this.Value = value;
        }
    }

    /// <summary>
    /// Metadata object
    /// </summary>
    public class MetaObject
    {
        public UInt32 DisplayID;
        public MetaEntity Entity;

        public MetaObject(UInt32 displayID, MetaEntity entity)
        {
            DisplayID = displayID;
            Entity = entity;
        }
    }


    /// <summary>
    /// Renders a rectangle
    /// </summary>
    /// <remarks>For detection zones, the rectangle type is adopted</remarks>
    public class Rectangle
    {
        public DisplayHeader Info;
        /// <summary>
        /// Coordinates are unsigned 16-bit, so they cannot be negative and top out at 65535.
        /// </summary>
        public UInt16 X;
        public UInt16 Y;
        public UInt16 Width;
        public UInt16 Height;
    }

    /// <summary>
    /// Renders a circle
    /// </summary>
    /// <remarks>For detection zones, the circle type is adopted</remarks>
    public class Circle
    {
        public DisplayHeader Info;
        /// <summary>
        /// Circle, Ellipse and Line use the same unsigned 16-bit pixel coordinates as Rectangle.
        /// </summary>
        public UInt16 Cx;
        public UInt16 Cy;
        public UInt16 R;
    }

    /// <summary>
    /// Renders an ellipse
    /// </summary>
    /// <remarks>For detection zones, the ellipse type is adopted</remarks>
    public class Ellipse
    {
        public DisplayHeader Info;
        public UInt16 Cx;
        public UInt16 Cy;
        public UInt16 Rx;
        public UInt16 Ry;
    }

    /// <summary>
    /// Renders a line
    /// </summary>
    public class Line
    {
        public DisplayHeader Info;
        public UInt16 X1;
        public UInt16 Y1;
        public UInt16 X2;
        public UInt16 Y2;
    }

    /// <summary>
    /// Renders a polyline
    /// </summary>
    public class Polyline
    {
        public DisplayHeader Info;
        /// <summary>
        /// Points may be null or empty; drawing code should handle both.
        /// </summary>
        public Point[] Points;
    }

    /// <summary>
    /// Renders a polygon
    /// </summary>
    public class Polygon
    {
        public DisplayHeader Info;
        public Point[] Points;
    }

    /// <summary>
    /// Renders a bitmap
    /// </summary>
    public class Bitmap
    {
        public DisplayHeader Info;
        public UInt16 Width;
        public UInt16 Height;
        public CompressionType Compression;
        /// <summary>
        /// Data is stored as given by Compression, so its length need not equal Width times Height.
        /// </summary>
        public byte[] Data;
    }

    /// <summary>
    /// Renders a text
    /// </summary>
    public class Text
    {
        public DisplayHeader Info;
        /// <summary>
        /// The field order here is X1, X2, Y1, Y2, unlike Line, which pairs X1 with Y1.
        /// </summary>
        public UInt16 X1;
        public UInt16 X2;
        public UInt16 Y1;
        public UInt16 Y2;
        public AlignmentType Alignment;
        public FontType Font;
        public String TextValue;
    }

    /// <summary>
    /// Renders a numeric value as text
    /// </summary>
    public class TextID
    {
        public DisplayHeader Info;
        public UInt16 X1;
        public UInt16 X2;
        public UInt16 Y1;
        public UInt16 Y2;
        public AlignmentType Alignment;
        public FontType Font;
        /// <summary>
        /// Id is the numeric value rendered as text, unlike Text, which holds the string itself.
        /// </summary>
        public UInt16 Id;
    }

    /// <summary>
    /// Matrix used for the mask
    /// </summary>
    public class Matrix18x24
    {

        /// <summary>
        /// Rows of the mask
        /// </summary>
        public const int Rows = 18;

        /// <summary>
        /// Columns of the mask
        /// </summary>
        public const int Columns = 24;

        /// <summary>
        /// Entire length of the mask
        /// </summary>
        public const int Length = 432;

        /// <summary>
        /// The array is sized from Rows and Columns, so its 18 x 24 cells hold exactly Length (432)
        /// entries; changing either constant changes the mask length.
        /// </summary>
        public byte[,] Data = new byte[Rows, Columns];

    }


    /// <summary>
    /// 3D Point
    /// </summary>
    public class Point3D
    {
        /// <summary>
        /// Single precision gives about seven significant digits per axis.
        /// </summary>
        public Single X;
        public Single Y;
        public Single Z;
    }

}
