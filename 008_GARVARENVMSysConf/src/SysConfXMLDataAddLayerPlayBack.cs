/*
 * Holds camera configuration data as plain property holders: event actions and event profiles,
 * pan-tilt and digital-zoom presets, 3D calibration geometry, user buttons, and ONVIF device and
 * media-profile settings. Each class implements ICloneable the same way. MemberwiseClone copies
 * the scalar and string members, then the nested objects and lists that the class creates in its
 * constructor are replaced with fresh copies, so editing a clone leaves its source untouched.
 * Constructors create those nested objects up front so that Clone can dereference them without
 * null checks. The XmlInclude attributes name the member types for XmlSerializer, which builds
 * each object through its public parameterless constructor.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

/// <summary>
/// Sits outside the namespace and holds a single string; the field is public static and neither
/// const nor readonly, so any code in the assembly can reassign it at run time.
/// </summary>
internal static class AssemblyDate
{
    public static string assemblyDate = "24.Feb.2020";
}

namespace GARVAREN.VM.SysConf
{

    /// <summary>
    /// One configured action: a type selector plus four int slots and four string slots. Clone is
    /// shallow, which is enough because strings are immutable and the int slots are copied by
    /// value.
    /// </summary>
    [XmlInclude(typeof(EventActionTypes))]
    public class EventAction : ICloneable
    {
        #region private members

        private EventActionTypes eventActionType = 0; //setup action
        /// <summary>
        /// No initializer is given for the slots, so an unset int slot clones and serializes as 0
        /// and an unset string slot as null.
        /// </summary>
        private int eventActionInt1; //point value eventActionInt1
        private int eventActionInt2;
        private int eventActionInt3;
        private int eventActionInt4;
        private string eventActionString1; //fileName or similar
        private string eventActionString2;
        private string eventActionString3;
        private string eventActionString4; //e.g. argument list of CMD.exe

        #endregion private members

        #region public members

        public EventActionTypes EventActionType
        {
            get { return eventActionType; }
            set { eventActionType = value; }
        }

        public int EventActionInt1
        {
            get { return eventActionInt1; }
            set { eventActionInt1 = value; }
        }

        public int EventActionInt2
        {
            get { return eventActionInt2; }
            set { eventActionInt2 = value; }
        }

        public int EventActionInt3
        {
            get { return eventActionInt3; }
            set { eventActionInt3 = value; }
        }

        public int EventActionInt4
        {
            get { return eventActionInt4; }
            set { eventActionInt4 = value; }
        }

        public string EventActionString1
        {
            get { return eventActionString1; }
            set { eventActionString1 = value; }
        }

        public string EventActionString2
        {
            get { return eventActionString2; }
            set { eventActionString2 = value; }
        }

        public string EventActionString3
        {
            get { return eventActionString3; }
            set { eventActionString3 = value; }
        }

        public string EventActionString4
        {
            get { return eventActionString4; }
            set { eventActionString4 = value; }
        }

        #endregion public members

        #region public methods

        /// <summary>
        /// Returns a field-by-field copy; changing any property on the copy does not touch the
        /// source action.
        /// </summary>
        public object Clone()
        {
            return this.MemberwiseClone();
        }

        #endregion public methods
    }

    /// <summary>
    /// Holds a profile's on/off switch, priority and timer settings, plus twelve separate
    /// EventAction lists, one per event category named by its property.
    /// </summary>
    [XmlInclude(typeof(EventProfilePrior))]
    [XmlInclude(typeof(EventAction))]
    public class CameraEventProfile : ICloneable
    {

        #region members

        public bool EventProfileActive { get; set; }
        public EventProfilePrior EventProfilePriority { get; set; }
        public bool EventAutomaticTimer { get; set; }
        /// <summary>
        /// Plain int with no range check here, so zero or negative seconds are stored and cloned
        /// unchanged.
        /// </summary>
        public int EventTimeSeconds { get; set; }
        public bool EventTimerControlled { get; set; }
        public uint EventWeeklyScheduleUID { get; set; }
        /// <summary>
        /// The constructor creates every list, but each setter accepts null, and Clone does not
        /// guard against a null list.
        /// </summary>
        public List<EventAction> EventCameraDetectionList { get; set; }
        public List<EventAction> EventCameraVideoFailList { get; set; }
        public List<EventAction> EventCameraVideoOkList { get; set; }
        public List<EventAction> EventCameraVideoAlarmList { get; set; }
        public List<EventAction> EventCameraTechnicalList { get; set; }
        public List<EventAction> EventCameraFireSmokeList { get; set; }
        public List<EventAction> EventCameraPreFireSmokeList { get; set; }
        public List<EventAction> EventCameraActivityList { get; set; }
        public List<EventAction> EventCameraQuitList { get; set; }
        public List<EventAction> EventCameraLprBlackList { get; set; }
        public List<EventAction> EventCameraLprWhiteList { get; set; }
        public List<EventAction> EventCameraLprNotListed { get; set; }

        #endregion members

        #region constructor

        /// <summary>
        /// Creating all twelve lists here lets Clone and callers iterate them straight away, and
        /// gives XmlSerializer a parameterless constructor to call during deserialization.
        /// </summary>
        public CameraEventProfile()
        {
            this.EventCameraDetectionList = new List<EventAction>();
            this.EventCameraVideoFailList = new List<EventAction>();
            this.EventCameraVideoOkList = new List<EventAction>();
            this.EventCameraVideoAlarmList = new List<EventAction>();
            this.EventCameraTechnicalList = new List<EventAction>();
            this.EventCameraFireSmokeList = new List<EventAction>();
            this.EventCameraPreFireSmokeList = new List<EventAction>();
            this.EventCameraActivityList = new List<EventAction>();
            this.EventCameraQuitList = new List<EventAction>();
            this.EventCameraLprBlackList = new List<EventAction>();
            this.EventCameraLprWhiteList = new List<EventAction>();
            this.EventCameraLprNotListed = new List<EventAction>();
        }

        #endregion constructor

        #region public methods

        /// <summary>
        /// MemberwiseClone copies the switches, timer values and priority, but it would leave both
        /// objects sharing every list. Each list is therefore replaced with a new list of cloned
        /// actions, so adding, removing or editing an action on the clone leaves the source intact.
        /// A list property added to the class must also be created in the constructor and copied
        /// here, or the clone and its source would share it.
        /// </summary>
        public object Clone()
        {
            CameraEventProfile toClone = (CameraEventProfile)this.MemberwiseClone();
            toClone.EventCameraDetectionList = new List<EventAction>();
            // The foreach throws if the source list was set to null, and item.Clone() throws on a
            // null element.
            foreach (var item in this.EventCameraDetectionList)
                toClone.EventCameraDetectionList.Add((EventAction)item.Clone());

            toClone.EventCameraVideoFailList = new List<EventAction>();
            foreach (var item in this.EventCameraVideoFailList)
                toClone.EventCameraVideoFailList.Add((EventAction)item.Clone());

            toClone.EventCameraVideoOkList = new List<EventAction>();
            foreach (var item in this.EventCameraVideoOkList)
                toClone.EventCameraVideoOkList.Add((EventAction)item.Clone());

            // Technical is copied before VideoAlarm, unlike the declaration order; this is
            // harmless because each block only reads and writes its own list.
            toClone.EventCameraTechnicalList = new List<EventAction>();
            foreach (var item in this.EventCameraTechnicalList)
                toClone.EventCameraTechnicalList.Add((EventAction)item.Clone());

            toClone.EventCameraVideoAlarmList = new List<EventAction>();
            foreach (var item in this.EventCameraVideoAlarmList)
                toClone.EventCameraVideoAlarmList.Add((EventAction)item.Clone());

            toClone.EventCameraFireSmokeList = new List<EventAction>();
            foreach (var item in this.EventCameraFireSmokeList)
                toClone.EventCameraFireSmokeList.Add((EventAction)item.Clone());

            toClone.EventCameraPreFireSmokeList = new List<EventAction>();
            foreach (var item in this.EventCameraPreFireSmokeList)
                toClone.EventCameraPreFireSmokeList.Add((EventAction)item.Clone());

            toClone.EventCameraActivityList = new List<EventAction>();
            foreach (var item in this.EventCameraActivityList)
                toClone.EventCameraActivityList.Add((EventAction)item.Clone());

            toClone.EventCameraQuitList = new List<EventAction>();
            foreach (var item in this.EventCameraQuitList)
                toClone.EventCameraQuitList.Add((EventAction)item.Clone());

            toClone.EventCameraLprBlackList = new List<EventAction>();
            foreach (var item in this.EventCameraLprBlackList)
                toClone.EventCameraLprBlackList.Add((EventAction)item.Clone());

            toClone.EventCameraLprWhiteList = new List<EventAction>();
            foreach (var item in this.EventCameraLprWhiteList)
                toClone.EventCameraLprWhiteList.Add((EventAction)item.Clone());

            toClone.EventCameraLprNotListed = new List<EventAction>();
            foreach (var item in this.EventCameraLprNotListed)
                toClone.EventCameraLprNotListed.Add((EventAction)item.Clone());

            return toClone;
        }

        #endregion public methods
    }

    /// <summary>
    /// One pan-tilt preset: number, active flag, name, token, pan, tilt, magnification, zoom, focus
    /// and a priority. Clone is a shallow field copy; the string members are immutable, so the copy
    /// can be changed independently.
    /// </summary>
    public class PTPreSetPosition : ICloneable
    {

        #region properties

        public uint PTPreSetNumber { get; set; }
        public bool PTPreSetActive { get; set; }
        public string PTPreSetPositionName { get; set; }
        public string PTPreSetToken { get; set; }
        public bool PTPreRelativPos { get; set; }
        public float PTPreSetPan { get; set; }
        public float PTPreSetTilt { get; set; }
        public float PTPreSetMag { get; set; }
        /// <summary>
        /// Zoom and focus are ints while pan, tilt and magnification are floats, so fractional zoom
        /// or focus values cannot be stored.
        /// </summary>
        public int PTPreSetZoom { get; set; }
        public int PTPreSetFocus { get; set; }
        public PanTiltPreSetPrior PTPreSetPrior { get; set; }

        #endregion properties

        #region public methods

        public object Clone()
        {
            return this.MemberwiseClone();
        }

        #endregion public methods
    }

    /// <summary>
    /// A digital-zoom preset describing a rectangle by position, width and height. All four are
    /// unsigned, so negative offsets cannot be stored, and a new preset is inactive with a
    /// zero-sized rectangle.
    /// </summary>
    public class DZPreSetPosition : ICloneable
    {

        #region private members

        private uint dZPreSetNumber;
        private bool dZPreSetActive = false;
        private string dZPreSetPositionName;
        private uint dZPosX = 0;
        private uint dZPosY = 0;
        private uint dZWidth = 0;
        private uint dZHeigth = 0;

        #endregion private members

        #region public members

        public uint DZPreSetNumber
        {
            get { return dZPreSetNumber; }
            set { dZPreSetNumber = value; }
        }

        public bool DZPreSetActive
        {
            get { return dZPreSetActive; }
            set { dZPreSetActive = value; }
        }

        public string DZPreSetPositionName
        {
            get { return dZPreSetPositionName; }
            set { dZPreSetPositionName = value; }
        }

        public uint DZPosX
        {
            get { return dZPosX; }
            set { dZPosX = value; }
        }

        public uint DZPosY
        {
            get { return dZPosY; }
            set { dZPosY = value; }
        }

        public uint DZWidth
        {
            get { return dZWidth; }
            set { dZWidth = value; }
        }

        public uint DZHeigth
        {
            get { return dZHeigth; }
            set { dZHeigth = value; }
        }

        #endregion public members

        #region public methods

        public object Clone()
        {
            return this.MemberwiseClone();
        }

        #endregion public methods
    }

    /// <summary>
    /// Despite the name, it stores only two float coordinates, X and Y, both starting at 0.0; a
    /// serialized point carries no third value.
    /// </summary>
    public class Point3D : ICloneable
    {
        #region private members

        private float xCoord = 0.0F;
        private float yCoord = 0.0F;

        #endregion private members

        #region public members

        public float XCoord
        {
            get { return xCoord; }
            set { xCoord = value; }
        }

        public float YCoord
        {
            get { return yCoord; }
            set { yCoord = value; }
        }

        #endregion public members

        #region public methods

        public object Clone()
        {
            return this.MemberwiseClone();
        }

        #endregion public methods
    }

    /// <summary>
    /// Unlike Point3D, the coordinates are unsigned integers, so only non-negative whole values
    /// fit, for example a point at (640, 360).
    /// </summary>
    public class Point2D : ICloneable
    {
        #region private members

        private uint xCoord = 0;
        private uint yCoord = 0;

        #endregion private members

        #region public members

        public uint XCoord
        {
            get { return xCoord; }
            set { xCoord = value; }
        }

        public uint YCoord
        {
            get { return yCoord; }
            set { yCoord = value; }
        }

        #endregion public members

        #region public methods

        public object Clone()
        {
            return this.MemberwiseClone();
        }

        #endregion public methods
    }

    /// <summary>
    /// Tracking settings for a pan-tilt camera: a mode, two prediction values, a tilt limit and two
    /// zoom percentages.
    /// </summary>
    [XmlInclude(typeof(PanTiltTrackingMode))]
    public class CameraPanTiltDomTrack : ICloneable
    {

        #region private members

        private PanTiltTrackingMode cameraDomTrackMode;
        /// <summary>
        /// The prediction and tilt values start at 0.0F because no initializer is given.
        /// </summary>
        private float cameraDomTrackPredictFirst;
        private float cameraDomTrackPredictNext;
        private float cameraDomTrackMaxTilt;
        /// <summary>
        /// Defaults are 20 for home and 25 for temp. Both are plain ints with no range check, so
        /// values outside 0 to 100 are kept as given.
        /// </summary>
        private int cameraDomTrackZoomPercHome = 20;
        private int cameraDomTrackZoomPercTemp = 25;

        #endregion private members

        #region public members

        public PanTiltTrackingMode CameraDomTrackMode
        {
            get { return cameraDomTrackMode; }
            set { cameraDomTrackMode = value; }
        }

        public float CameraDomTrackPredictFirst
        {
            get { return cameraDomTrackPredictFirst; }
            set { cameraDomTrackPredictFirst = value; }
        }

        public float CameraDomTrackPredictNext
        {
            get { return cameraDomTrackPredictNext; }
            set { cameraDomTrackPredictNext = value; }
        }

        public float CameraDomTrackMaxTilt
        {
            get { return cameraDomTrackMaxTilt; }
            set { cameraDomTrackMaxTilt = value; }
        }

        public int CameraDomTrackZoomPercHome
        {
            get { return cameraDomTrackZoomPercHome; }
            set { cameraDomTrackZoomPercHome = value; }
        }

        public int CameraDomTrackZoomPercTemp
        {
            get { return cameraDomTrackZoomPercTemp; }
            set { cameraDomTrackZoomPercTemp = value; }
        }

        #endregion public members

        #region public methods

        public object Clone()
        {
            //shallow copy is sufficient for this class
            return this.MemberwiseClone();
        }

        #endregion public methods
    }

    /// <summary>
    /// Stores camera and reference-point geometry for 3D calibration. Many values come in pairs, a
    /// plain field and a Corrected twin. This class only stores both and computes neither.
    /// </summary>
    [XmlInclude(typeof(Point3D))]
    [XmlInclude(typeof(Point2D))]
    [XmlInclude(typeof(CameraType3D))]
    public class Camera3DCalibration : ICloneable
    {
        /// <summary>
        /// CameraType3D is copied as is by MemberwiseClone in Clone.
        /// </summary>
        public CameraType3D CameraType3D { get; set; }
        public GPSCoordinate GPSCoordinateCam { get; set; }
        public float XPosCam { get; set; }
        public float YPosCam { get; set; }
        public GPSCoordinate GPSCoordinateRef { get; set; }
        public float XPosRef { get; set; }
        public float YPosRef { get; set; }
        public float MountingHeight { get; set; }
        public float RefHeight { get; set; }
        public float DetectionLayerHeight { get; set; }
        public float FocalLength { get; set; }
        public int EditMode { get; set; }
        public string ChipSize { get; set; }
        public float ChipWide { get; set; }
        public float ChipHeight { get; set; }
        public string ChipAspectRatio { get; set; }
        public float OpeningAngleVertical { get; set; }
        public float OpeningAngleHorz { get; set; }
        public float RotationAngle { get; set; }
        public float CameraHeading { get; set; }
        public float GradiationAngle { get; set; }
        public float MinVisibleDistance { get; set; }
        public float MaxDetectionDistance { get; set; }
        public float VisibleHeight { get; set; }
        public float MaxVisibleDistance { get; set; }
        public float DistanceRefPointOptical { get; set; }
        public int RefPointVideoVertical { get; set; }
        public int RefPointVideoHorz { get; set; }
        public int RefPointVideoVerticalCorrected { get; set; }
        public int RefPointVideoHorzCorrected { get; set; }
        public float RotationAngleCorrected { get; set; }
        public float GradiationAngleCorrected { get; set; }
        public float MinVisibleDistanceCorrected { get; set; }
        public float MaxDetectionDistanceCorrected { get; set; }
        public float VisibleHeightCorrected { get; set; }
        public float MaxVisibleDistanceCorrected { get; set; }
        public float DistanceRefPointOpticalCorrected { get; set; }
        /// <summary>
        /// Both Point3D lists and the Point2D line are created by the constructor and rebuilt
        /// element by element in Clone.
        /// </summary>
        public List<Point3D> PersplinePolyPoints { get; set; }
        public List<Point3D> AreaResponcePolyPoints { get; set; }
        public List<Point2D> Video3DPerspLine { get; set; }
        public PTPreSetPosition PT3DRefPosition { get; set; }
        public PTCorrectionValues PTCorrectionValues { get; set; }

        /// <summary>
        /// Sets ChipSize to an empty string but leaves ChipAspectRatio null. EditMode starts at 3
        /// instead of 0. Every nested object and list is created here, which Clone relies on.
        /// </summary>
        public Camera3DCalibration()
        {
            ChipSize = "";
            EditMode = 3;
            GPSCoordinateCam = new GPSCoordinate();
            GPSCoordinateRef = new GPSCoordinate();
            PersplinePolyPoints = new List<Point3D>();
            AreaResponcePolyPoints = new List<Point3D>();
            Video3DPerspLine = new List<Point2D>();
            PT3DRefPosition = new PTPreSetPosition();
            PTCorrectionValues = new PTCorrectionValues();
        }

        #region public methods

        /// <summary>
        /// After the memberwise copy, which covers every float, int, string and CameraType3D, the
        /// clone gets its own copies of both GPS coordinates, all three point lists, the reference
        /// preset and the correction values. Any of these set to null through its setter makes
        /// Clone throw.
        /// </summary>
        public object Clone()
        {
            Camera3DCalibration toClone = (Camera3DCalibration)this.MemberwiseClone();

            toClone.GPSCoordinateCam = (GPSCoordinate)GPSCoordinateCam.Clone();
            toClone.GPSCoordinateRef = (GPSCoordinate)GPSCoordinateRef.Clone();
            toClone.PersplinePolyPoints = new List<Point3D>();
            // A three-point source list yields three newly cloned Point3D objects, so moving a
            // point on the clone leaves the source's point where it was.
            foreach (var item in PersplinePolyPoints)
                toClone.PersplinePolyPoints.Add((Point3D)item.Clone());
            toClone.AreaResponcePolyPoints = new List<Point3D>();
            foreach (var item in AreaResponcePolyPoints)
                toClone.AreaResponcePolyPoints.Add((Point3D)item.Clone());
            toClone.Video3DPerspLine = new List<Point2D>();
            foreach (var item in this.Video3DPerspLine)
                toClone.Video3DPerspLine.Add((Point2D)item.Clone());
            // The nested preset's own Clone is shallow, which is enough because it holds numbers,
            // flags and strings.
            toClone.PT3DRefPosition = (PTPreSetPosition)this.PT3DRefPosition.Clone();
            toClone.PTCorrectionValues = (PTCorrectionValues)this.PTCorrectionValues.Clone();

            return toClone;
        }

        #endregion public methods
    }

    /// <summary>
    /// Four independent float corrections, named by pan angle and all 0.0F by default. Nothing here
    /// interpolates between them.
    /// </summary>
    public class PTCorrectionValues : ICloneable
    {
        #region private members

        private float pTCorrectionGradPan0 = 0.0F;
        private float pTCorrectionGradPan90 = 0.0F;
        private float pTCorrectionGradPan180 = 0.0F;
        private float pTCorrectionGradPan270 = 0.0F;

        #endregion private members

        #region public members

        public float PTCorrectionGradPan0
        {
            get { return pTCorrectionGradPan0; }
            set { pTCorrectionGradPan0 = value; }
        }

        public float PTCorrectionGradPan90
        {
            get { return pTCorrectionGradPan90; }
            set { pTCorrectionGradPan90 = value; }
        }

        public float PTCorrectionGradPan180
        {
            get { return pTCorrectionGradPan180; }
            set { pTCorrectionGradPan180 = value; }
        }

        public float PTCorrectionGradPan270
        {
            get { return pTCorrectionGradPan270; }
            set { pTCorrectionGradPan270 = value; }
        }

        #endregion public members

        #region public methods

        public object Clone()
        {
            return this.MemberwiseClone();
        }

        #endregion public methods
    }

    /// <summary>
    /// Longitude, latitude and altitude all default to 0. An unset coordinate therefore reads as
    /// the point (0, 0, 0) rather than being marked as missing.
    /// </summary>
    public class GPSCoordinate : ICloneable
    {
        #region private members

        private double longitude = 0;
        private double latitude = 0;
        private double altitude = 0;

        #endregion private members

        #region public members

        public double Longitude
        {
            get { return longitude; }
            set { longitude = value; }
        }

        public double Latitude
        {
            get { return latitude; }
            set { latitude = value; }
        }

        public double Altitude
        {
            get { return altitude; }
            set { altitude = value; }
        }

        #endregion public members

        #region public methods

        public object Clone()
        {
            return this.MemberwiseClone();
        }

        #endregion public methods
    }

    /// <summary>
    /// Describes a user button by its id, graphic type, size, position and two display flags. There
    /// is no constructor, so every property starts at its type's default.
    /// </summary>
    [XmlInclude(typeof(UserButtonSymbol))]
    [XmlInclude(typeof(SymbolSize))]
    public class CameraUserButton : ICloneable
    {
        public uint CameraUserButtonUID { get; set; }
        public UserButtonSymbol CameraUserButtonGraphicType { get; set; }
        public SymbolSize CameraUserButtonSize { get; set; }
        public uint CameraUserButtonPosX { get; set; }
        public uint CameraUserButtonPosY { get; set; }
        public bool CameraUserButtonStatic { get; set; }
        public bool CameraUserButtonDispName { get; set; }

        #region public methods

        /// <summary>
        /// Shallow copy of every property.
        /// </summary>
        public object Clone()
        {
            return this.MemberwiseClone();
        }

        #endregion public methods
    }

    //Add for V 8.3
    public class CameraParameter : ICloneable
    {

        #region properties

        /// <summary>
        /// CameraParameterValue is a single string alongside a separate list of doubles; this class
        /// does not link the two.
        /// </summary>
        public uint CameraParameterID { get; set; }
        public string CameraParameterValue { get; set; }
        public List<Double> CameraParameterValueList { get; set; }

        #endregion properties

        /// <summary>
        /// Creates the list so that Clone can iterate it even when no values were ever added.
        /// </summary>
        public CameraParameter()
        {
            this.CameraParameterValueList = new List<double>();
        }

        /// <summary>
        /// Builds a new list and adds each double to it. The cast to double is a no-op, and doubles
        /// are copied by value, so the clone's list can be changed without touching the source.
        /// </summary>
        public object Clone()
        {
            CameraParameter toClone = (CameraParameter)this.MemberwiseClone();
            toClone.CameraParameterValueList = new List<double>();
            foreach (var item in this.CameraParameterValueList)
                toClone.CameraParameterValueList.Add((double)item);
            return toClone;
        }
    }

    //Add for V 8.3
    public class Cam360PreSetPosition : ICloneable
    {

        #region properties

        public uint Cam360PreSetNumber { get; set; }
        public bool Cam360PreSetActive { get; set; }
        public string Cam360PreSetPositionName { get; set; }
        public float Cam360PreSetPan { get; set; }
        public float Cam360PreSetTilt { get; set; }
        public float Cam360PreSetFieldOfView { get; set; }

        #endregion properties

        #region constructors

        /// <summary>
        /// XmlSerializer needs this parameterless constructor. It leaves Cam360PreSetActive false
        /// and the name null, whereas the other constructor marks the preset active.
        /// </summary>
        public Cam360PreSetPosition()
        {
        }

        /// <summary>
        /// For example, passing 1, "Gate", 10f, -5f and 60f yields preset 1, active, panned to 10,
        /// tilted to -5, with a field of view of 60.
        /// </summary>
        public Cam360PreSetPosition(uint cam360PreSetNumber, string cam360PreSetPositionName,
                    float cam360PreSetPan, float cam360PreSetTilt, float cam360PreSetFieldOfView)
        {
            Cam360PreSetNumber = cam360PreSetNumber;
            Cam360PreSetActive = true;
            Cam360PreSetPositionName = cam360PreSetPositionName;
            Cam360PreSetPan = cam360PreSetPan;
            Cam360PreSetTilt = cam360PreSetTilt;
            Cam360PreSetFieldOfView = cam360PreSetFieldOfView;
        }

        #endregion constructors

        #region public methods

        public object Clone()
        {
            return this.MemberwiseClone();
        }

        #endregion public methods
    }

    /// <summary>
    /// Holds six service path strings, all null until set. MemberwiseClone gives an independent
    /// copy because reassigning a string on the clone leaves the source's reference unchanged.
    /// </summary>
    public class OnvifServicePaths : ICloneable
    {

        #region public members

        public string DeviceMgmtServicePath { get; set; }
        public string DeviceIOServicePath { get; set; }
        public string PTZServicePath { get; set; }
        public string MediaServicePath { get; set; }
        public string EventServicePath { get; set; }
        public string Media2ServicePath { get; set; }

        public object Clone()
        {
            return this.MemberwiseClone();
        }

        #endregion public members
    }

    /// <summary>
    /// Major and minor numbers, both 0 by default. The SupportedVersionList in Onvif holds a list
    /// of these.
    /// </summary>
    public class OnvifVersion : ICloneable
    {

        #region private members

        private int major = 0;
        private int minor = 0;

        #endregion private members

        #region public members

        public int Major
        {
            get { return major; }
            set { major = value; }
        }

        public int Minor
        {
            get { return minor; }
            set { minor = value; }
        }

        public object Clone()
        {
            return this.MemberwiseClone();
        }

        #endregion public members
    }

    /// <summary>
    /// Stores counts of input connectors and relay outputs next to a list of relay output tokens.
    /// Nothing here keeps RelayOutputs equal to the number of tokens in the list.
    /// </summary>
    public class OnvifDeviceIO : ICloneable
    {
        public int InputConnectors { get; set; }
        public int RelayOutputs { get; set; }
        public List<string> RelayOutputTokenList { get; set; }

        public OnvifDeviceIO()
        {
            this.RelayOutputTokenList = new List<string>();
        }

        /// <summary>
        /// The memberwise copy shares the token list, so it is replaced with a new list holding the
        /// same string references. The strings are immutable, so adding or removing tokens on the
        /// clone does not affect the source.
        /// </summary>
        public object Clone()
        {
            OnvifDeviceIO toClone = (OnvifDeviceIO)this.MemberwiseClone();
            //deep copy RelayOutputTokenList
            toClone.RelayOutputTokenList = new List<string>();
            foreach (var item in this.RelayOutputTokenList)
                toClone.RelayOutputTokenList.Add((string)item);
            return toClone;
        }
    }

    /// <summary>
    /// PTZ capability data: a flag that starts false, a media profile token that starts null, and a
    /// preset limit that starts at 0.
    /// </summary>
    public class OnvifPtz : ICloneable
    {
        #region private members

        private bool pTZType = false;
        private string mediaProfilTokenPTZ;
        private int maximumNumberOfPresets = 0;

        #endregion private members

        #region public members

        public bool PTZType
        {
            get { return pTZType; }
            set { pTZType = value; }
        }

        public string MediaProfilTokenPTZ
        {
            get { return mediaProfilTokenPTZ; }
            set { mediaProfilTokenPTZ = value; }
        }

        public int MaximumNumberOfPresets
        {
            get { return maximumNumberOfPresets; }
            set { maximumNumberOfPresets = value; }
        }

        public object Clone()
        {
            return this.MemberwiseClone();
        }

        #endregion public members
    }

    /// <summary>
    /// Gathers a device's ONVIF login name and password, service paths, supported versions, IO and
    /// PTZ data, and a list of streaming protocols into one object.
    /// </summary>
    [XmlInclude(typeof(OnvifServicePaths))]
    [XmlInclude(typeof(OnvifVersion))]
    [XmlInclude(typeof(OnvifDeviceIO))]
    [XmlInclude(typeof(OnvifPtz))]
    public class Onvif : ICloneable
    {
        #region private members

        private string onvifUserName;
        private string onvifPassword;
        private OnvifServicePaths servicePaths;
        private List<OnvifVersion> supportedVersionList;
        private OnvifDeviceIO onvifDeviceIO;
        private OnvifPtz onvifPtz;
        private List<MJPEGStreamingProtocols> streamingProtocolList;

        #endregion private members

        #region public members

        public string OnvifUserName
        {
            get { return onvifUserName; }
            set { onvifUserName = value; }
        }

        public string OnvifPassword
        {
            get { return onvifPassword; }
            set { onvifPassword = value; }
        }

        public OnvifServicePaths ServicePaths
        {
            get { return servicePaths; }
            set { servicePaths = value; }
        }

        public List<OnvifVersion> SupportedVersionList
        {
            get { return supportedVersionList; }
            set { supportedVersionList = value; }
        }

        public OnvifDeviceIO OnvifDeviceIO
        {
            get { return onvifDeviceIO; }
            set { onvifDeviceIO = value; }
        }

        public OnvifPtz OnvifPtz
        {
            get { return onvifPtz; }
            set { onvifPtz = value; }
        }

        public List<MJPEGStreamingProtocols> StreamingProtocolList
        {
            get { return streamingProtocolList; }
            set { streamingProtocolList = value; }
        }

        /// <summary>
        /// Credentials stay null. Every nested object and list is created here, so Clone and the
        /// property getters never find them null unless a setter cleared them.
        /// </summary>
        public Onvif()
        {
            this.servicePaths = new OnvifServicePaths();
            this.supportedVersionList = new List<OnvifVersion>();
            this.onvifDeviceIO = new OnvifDeviceIO();
            this.onvifPtz = new OnvifPtz();
            this.streamingProtocolList = new List<MJPEGStreamingProtocols>();
        }

        /// <summary>
        /// The username and password strings are shared, which is harmless because strings are
        /// immutable. Each nested object is replaced by its own clone and each list by a new list.
        /// A member set to null through its property makes this method throw.
        /// </summary>
        public object Clone()
        {
            Onvif toClone = (Onvif)this.MemberwiseClone();

            //deep copy ServicePaths
            toClone.servicePaths = (OnvifServicePaths)this.servicePaths.Clone();

            //deep copy SupportedVersionList
            toClone.supportedVersionList = new List<OnvifVersion>();
            // Each OnvifVersion is cloned, so changing a version on the clone leaves the source's
            // entry unchanged.
            foreach (var item in this.supportedVersionList)
                toClone.supportedVersionList.Add((OnvifVersion)item.Clone());

            //deep copy OnvifDeviceIO
            toClone.onvifDeviceIO = (OnvifDeviceIO)this.onvifDeviceIO.Clone();

            //deep copy OnvifPtz
            toClone.onvifPtz = (OnvifPtz)this.onvifPtz.Clone();

            //deep copy StreamingProtocolList
            toClone.streamingProtocolList = new List<MJPEGStreamingProtocols> ();
            // A new list is built, so adding or removing protocols on the clone does not change
            // the source's list; each element is added as it is.
            foreach (var item in this.streamingProtocolList)
                toClone.streamingProtocolList.Add((MJPEGStreamingProtocols)item);

            return toClone;
        }

        #endregion public members
    }

    /// <summary>
    /// Width and height in ints, both 0 by default. No check rejects zero or negative sizes.
    /// </summary>
    public class OnvifVideoResolution : ICloneable
    {

        #region private members

        private int width = 0;
        private int height = 0;

        #endregion private members

        #region public members

        public int Width
        {
            get { return width; }
            set { width = value; }
        }

        public int Height
        {
            get { return height; }
            set { height = value; }
        }

        public object Clone()
        {
            return this.MemberwiseClone();
        }

        #endregion public members
    }

    /// <summary>
    /// Frame rate limit, encoding interval and bitrate limit, all 0 by default and stored without
    /// range checks.
    /// </summary>
    public class OnvifVideoRateControl : ICloneable
    {

        #region private members

        private int frameRateLimit = 0;
        private int encodingInterval = 0;
        private int bitrateLimit = 0;

        #endregion private members

        #region public members

        public int FrameRateLimit
        {
            get { return frameRateLimit; }
            set { frameRateLimit = value; }
        }

        public int EncodingInterval
        {
            get { return encodingInterval; }
            set { encodingInterval = value; }
        }

        public int BitrateLimit
        {
            get { return bitrateLimit; }
            set { bitrateLimit = value; }
        }

        public object Clone()
        {
            return this.MemberwiseClone();
        }

        #endregion public members
    }

    /// <summary>
    /// GovLength starts at 0. H264Profile is copied as is by the shallow Clone.
    /// </summary>
    public class OnvifH264Configuration : ICloneable
    {

        #region private members

        private int govLength = 0;
        private H264Profile h264Profile;

        #endregion private members

        #region public members

        public int GovLength
        {
            get { return govLength; }
            set { govLength = value; }
        }

        public H264Profile H264Profile
        {
            get { return h264Profile; }
            set { h264Profile = value; }
        }

        public object Clone()
        {
            return this.MemberwiseClone();
        }

        #endregion public members
    }

    /// <summary>
    /// One media profile: tokens and a name, video encoding with resolution, quality, rate control
    /// and H.264 settings, audio settings, and the snapshot and RTSP stream URIs.
    /// </summary>
    [XmlInclude(typeof(OnvifVideoEncoding))]
    [XmlInclude(typeof(OnvifVideoResolution))]
    [XmlInclude(typeof(OnvifVideoRateControl))]
    [XmlInclude(typeof(OnvifH264Configuration))]
    [XmlInclude(typeof(OnvifAudioEncoding))]
    public class OnvifMediaProfile : ICloneable
    {
        #region private members

        private string mediaProfilToken;
        private string mediaProfilName;
        /// <summary>
        /// Encoding and audioEncoding are created neither by the constructor nor by Clone;
        /// MemberwiseClone copies them as they are.
        /// </summary>
        private OnvifVideoEncoding encoding;
        private OnvifVideoResolution resolution;
        private string configurationToken;
        private float quality = 0.0F;
        private OnvifVideoRateControl rateControl;
        private OnvifH264Configuration h264Configuration;
        /// <summary>
        /// Audio starts disabled, with zero bitrate and zero sample rate, until a caller sets them.
        /// </summary>
        private bool audioEnabled = false;
        private string audioConfigurationToken;
        private OnvifAudioEncoding audioEncoding;
        private int audioBitrate = 0;
        private int audioSampleRate = 0;
        private string mediaSnapshotUri;
        private string mediaRtspStreamUri;

        #endregion private members

        #region public members

        public string MediaProfilToken
        {
            get { return mediaProfilToken; }
            set { mediaProfilToken = value; }
        }

        public string MediaProfilName
        {
            get { return mediaProfilName; }
            set { mediaProfilName = value; }
        }

        public string ConfigurationToken
        {
            get { return configurationToken; }
            set { configurationToken = value; }
        }

        public float Quality
        {
            get { return quality; }
            set { quality = value; }
        }

        public OnvifVideoEncoding Encoding
        {
            get { return encoding; }
            set { encoding = value; }
        }

        public OnvifVideoResolution Resolution
        {
            get { return resolution; }
            set { resolution = value; }
        }

        public OnvifVideoRateControl RateControl
        {
            get { return rateControl; }
            set { rateControl = value; }
        }

        public OnvifH264Configuration H264Configuration
        {
            get { return h264Configuration; }
            set { h264Configuration = value; }
        }

        public string AudioConfigurationToken
        {
            get { return audioConfigurationToken; }
            set { audioConfigurationToken = value; }
        }

        public OnvifAudioEncoding AudioEncoding
        {
            get { return audioEncoding; }
            set { audioEncoding = value; }
        }

        public int AudioBitrate
        {
            get { return audioBitrate; }
            set { audioBitrate = value; }
        }

        public int AudioSampleRate
        {
            get { return audioSampleRate; }
            set { audioSampleRate = value; }
        }

        public bool AudioEnabled
        {
            get { return audioEnabled; }
            set { audioEnabled = value; }
        }

        public string MediaSnapshotUri
        {
            get { return mediaSnapshotUri; }
            set { mediaSnapshotUri = value; }
        }

        public string MediaRtspStreamUri
        {
            get { return mediaRtspStreamUri; }
            set { mediaRtspStreamUri = value; }
        }

        /// <summary>
        /// Creates only the three nested objects that Clone deep-copies. Tokens, names and URIs
        /// start null.
        /// </summary>
        public OnvifMediaProfile()
        {
            this.resolution = new OnvifVideoResolution();
            this.rateControl = new OnvifVideoRateControl();
            this.h264Configuration = new OnvifH264Configuration();
        }

        /// <summary>
        /// Apart from resolution, rate control and H.264 settings, which are replaced by their own
        /// clones, every member keeps its memberwise-copied value. A null in any of those three
        /// makes this method throw.
        /// </summary>
        public object Clone()
        {
            OnvifMediaProfile toClone = (OnvifMediaProfile)this.MemberwiseClone();

            //deep copy Resolution
            toClone.resolution = (OnvifVideoResolution)this.resolution.Clone();

            //deep copy rateControl
            toClone.rateControl = (OnvifVideoRateControl)this.rateControl.Clone();

            //deep copy h264Configuration
            toClone.h264Configuration = (OnvifH264Configuration)this.h264Configuration.Clone();

            return toClone;
        }

        #endregion public members
    }
}
