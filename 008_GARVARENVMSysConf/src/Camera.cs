/*
 * Holds the whole configuration of one camera as settable properties, plus nested objects and
 * lists, in a form XmlSerializer can read and write. The parameterless constructor sets a few
 * defaults and creates every list and all three nested objects, so a new instance starts with none
 * of them null. Clone builds a copy that owns its own lists and nested objects. Most list elements
 * are cloned one by one; the function-module and parameter lists keep their elements as they are.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace GARVAREN.VM.SysConf
{
  /// <summary>
  /// Each XmlInclude names a type to XmlSerializer in addition to Camera itself, covering the enum
  /// and nested types that appear in Camera's properties.
  /// </summary>
  [XmlInclude(typeof(StreamMode))]
  [XmlInclude(typeof(BitRateControl))]
  [XmlInclude(typeof(BitRatePriority))]
  [XmlInclude(typeof(AudioEncoding))]
  [XmlInclude(typeof(DeviceStartMode))]
  [XmlInclude(typeof(CameraFixAssignedFixMode))]
  [XmlInclude(typeof(CameraACAPModule))]
  [XmlInclude(typeof(CameraVAModule))]
  [XmlInclude(typeof(CameraVAModulePlatform))]
  [XmlInclude(typeof(CameraPanTiltProtocol))]
  [XmlInclude(typeof(CameraPanTiltDomTrack))]
  [XmlInclude(typeof(PTPreSetPosition))]
  [XmlInclude(typeof(DZPreSetPosition))]
  [XmlInclude(typeof(CameraGrabberAnalogVideoStandard))]
  [XmlInclude(typeof(CameraDeviceStreamProfile))]
  [XmlInclude(typeof(CameraEventProfile))]
  [XmlInclude(typeof(Camera3DCalibrationType))]
  [XmlInclude(typeof(Camera3DCalibration))]
  [XmlInclude(typeof(ObjectLinkType))]
  [XmlInclude(typeof(LinkedSystemType))]
  [XmlInclude(typeof(CameraParameter))]
  [XmlInclude(typeof(CameraUserButton))]
  [XmlInclude(typeof(Cam360PreSetPosition))]
  public class Camera : ICloneable
  {
    /// <summary>
    /// XmlSerializer calls this constructor before it assigns values. Any element missing from the
    /// XML therefore keeps these defaults: for example, CameraStreamProfileName stays "LAN" and
    /// VideoEncodingQuality stays 90.
    /// </summary>
    public Camera()
    {
      VideoEncodingQuality = 90;
      CameraTranscodingMJPEG = true;
      CameraStreamProfileName = "LAN";
      CameraPanTiltPollPosition = 2.0f;
      // Every list and nested object is created here because Clone walks each of them without a
      // null check. If a setter later assigns null to any of them, Clone throws
      // NullReferenceException.
      CameraFunctionModuleList = new List<CameraFunctionModule>();
      PTPreSetPositionList = new List<PTPreSetPosition>();
      DZPreSetPositionList = new List<DZPreSetPosition>();
      EventProfile = new CameraEventProfile();
      this.CameraPanTiltDomTrack = new CameraPanTiltDomTrack();
      this.Camera3DCalibration = new Camera3DCalibration();
      CameraDeviceStreamProfileList = new List<CameraDeviceStreamProfile>();
      CameraParameterList = new List<CameraParameter>();
      CameraUserButtonList = new List<CameraUserButton>();
      Cam360PreSetPositionList = new List<Cam360PreSetPosition>();
    }

    public uint CameraUID { get; set; }
    public bool CameraActive { get; set; }
    public string CameraName { get; set; }
    public uint CameraNumber { get; set; }
    public bool CameraForeignDevice { get; set; }
    public string CameraTypeString { get; set; }
    public string CameraForeignID { get; set; }
    public bool CameraForeignPTControl { get; set; }
    public bool CameraOwnLocation { get; set; }
    public string CameraLocationCity { get; set; }
    public string CameraLocationStreat { get; set; }
    public string CameraLocationHouseNumber { get; set; }
    public int CameraChannel { get; set; }
    /// <summary>
    /// CameraStreamProfileName and CameraStreamProfileNumber, like many properties below, share
    /// their names with properties of CameraDeviceStreamProfile, whose instances sit in
    /// CameraDeviceStreamProfileList. Nothing in this class keeps the two in step.
    /// </summary>
    public string CameraStreamProfileName { get; set; }
    public uint CameraStreamProfileNumber { get; set; }
    public int CameraResolutionHorz { get; set; }
    public int CameraResolutionVert { get; set; }
    public bool CameraCorridorFormat { get; set; }
    public int CameraFrameRate { get; set; }
    public int CameraCompressionQuality { get; set; }
    public bool CameraUseCompressionQuality { get; set; }
    public int VideoEncodingQuality { get; set; }
    public StreamMode CameraStreamMode { get; set; }
    /// <summary>
    /// Several settings come as a plain and an H264 variant: stream mode, multicast base IP,
    /// recording profile UID and the recording-profile disable flag. Each variant of a pair is
    /// stored independently of the other.
    /// </summary>
    public StreamMode CameraStreamModeH264 { get; set; }
    public int CameraGOVLenght { get; set; }
    public BitRateControl CameraBitRateControl { get; set; }
    public int CameraBitRateTarget { get; set; }
    public BitRatePriority CameraBitRatePriority { get; set; }
    public int CameraPeakBitRate { get; set; }
    public int CameraQPStep { get; set; }
    public bool CameraAudioSupported { get; set; }
    public bool CameraUseAudio { get; set; }
    public AudioEncoding CameraAudioEncoding { get; set; }
    public float CameraAudioBitrate { get; set; }
    public float CameraAudioSampleRate { get; set; }
    public List<CameraFunctionModule> CameraFunctionModuleList { get; set; }
    public DeviceStartMode CameraStartMode { get; set; }
    public bool CameraUseDayNightSwitch { get; set; }
    public bool CameraUseVideoColorSwitch { get; set; }
    public bool CameraAutoResetClearFault { get; set; }
    public string CameraMulticastBaseIP { get; set; }
    public string CameraMulticastBaseIPH264 { get; set; }
    public int CameraMulticastPort { get; set; }
    public bool CameraFixAssignedPanTilt { get; set; }
    /// <summary>
    /// These UID properties are plain numbers, not object references, so MemberwiseClone already
    /// copies them by value.
    /// </summary>
    public uint CameraFixAssignedPanTiltUID { get; set; }
    public float CameraFixAssignedPanTiltPredictFirst { get; set; }
    public float CameraFixAssignedPanTiltPredictNext { get; set; }
    public CameraFixAssignedFixMode CameraFixAssignedFixMode { get; set; }
    public uint CameraFixAssignedFixUID { get; set; }
    public bool CameraPanTiltFunctions { get; set; }
    public bool CameraIntegratedAnalysis { get; set; }
    public CameraACAPModule CameraIntegratedACAPModule { get; set; }
    public CameraVAModule CameraIntegratedVAModule { get; set; }
    public CameraVAModulePlatform CameraVAModulePlatform { get; set; }
    public bool CameraVideoStreamOnDemand { get; set; }
    public CameraPanTiltProtocol CameraPanTiltProtocol { get; set; }
    public string CameraPanTiltIPAddress { get; set; }
    public int CameraPanTiltBusAddress { get; set; }
    public uint CamaraPanTiltSerialDeviceUID { get; set; }
    public bool CameraPanTiltUseAbsolutePositions { get; set; }
    public bool CameraPanTiltUseManuellFocus { get; set; }
    public bool CameraPanTiltSelectionAnalyseRevision { get; set; }
    public bool CameraPanTiltHome { get; set; }
    public int CameraPanTiltHomeTime { get; set; }
    public int CameraPanTiltButtonSpeed { get; set; }
    public float CameraPanTiltManualSpeedScaling { get; set; }
    public float CameraPanTiltPollPosition { get; set; }
    public CameraPanTiltDomTrack CameraPanTiltDomTrack { get; set; }
    public List<PTPreSetPosition> PTPreSetPositionList { get; set; }
    public List<DZPreSetPosition> DZPreSetPositionList { get; set; }
    public bool CameraDZAlwaysActivated { get; set; }
    public CameraEventProfile EventProfile { get; set; }
    public uint RecordingProfileUID { get; set; }
    public bool CameraTranscodingMJPEG { get; set; }
    public uint RecordingProfileH264UID { get; set; }
    public bool CameraFrameRateTimer { get; set; }
    public uint CameraFrameRateWeekplanUID { get; set; }
    public int CameraTimerActiveFramerate { get; set; }
    public Camera3DCalibrationType Camera3DCalibrationType { get; set; }
    public Camera3DCalibration Camera3DCalibration { get; set; }
    public ObjectLinkType CameraObjectLinkType { get; set; }
    public uint CameraLinkedCameraUID { get; set; }
    public LinkedSystemType CameraLinkedSystemType { get; set; }
    public bool CameraDeviceUseMulticast { get; set; }
    public string CameraDeviceMulticastIP { get; set; }
    public int CameraDeviceMulticastPort { get; set; }
    public bool CameraRecProfileDisable { get; set; }
    public bool CameraRecProfileH264Disable { get; set; }
    public string CameraDeviceEncodingProfile { get; set; }
    public CameraGrabberAnalogVideoStandard CameraGrabberAnalogVideoStandard { get; set; }
    public List<CameraDeviceStreamProfile> CameraDeviceStreamProfileList { get; set; }
    public List<CameraParameter> CameraParameterList { get; set; }
    /// <summary>
    /// This preset list is cloned element by element in Clone, like the pan-tilt and DZ preset
    /// lists.
    /// </summary>
    public List<Cam360PreSetPosition> Cam360PreSetPositionList { get; set; }
    public bool Camera360PosAlwaysActivated { get; set; }
    public string CameraGenericRequestURL { get; set; }
    public string OnvifMediaProfileToken { get; set; }
    public List<CameraUserButton> CameraUserButtonList { get; set; }
    public bool CameraActivateOutputLiveRequest { get; set; }
    public bool CameraActivateOutputStartRec { get; set; }
    public uint CameraOutputUID { get; set; }
    public uint CameraMetadataChannel { get; set; }

    /// <summary>
    /// MemberwiseClone first copies every field. That is already enough for the number, bool and
    /// enum values and for the strings, because strings cannot be changed in place. Every list and
    /// nested object the copy would otherwise share with the original is replaced below.
    /// </summary>
    public object Clone()
    {
      Camera clone = (Camera)this.MemberwiseClone();
      clone.CameraFunctionModuleList = new List<CameraFunctionModule>();
      foreach (CameraFunctionModule module in this.CameraFunctionModuleList)
      {
        // Elements are added as they are, not cloned. If CameraFunctionModule is a reference type,
        // the original and the clone hold the same element objects, although each has its own
        // list.
        clone.CameraFunctionModuleList.Add(module);
      }
      clone.PTPreSetPositionList = new List<PTPreSetPosition>();
      foreach (PTPreSetPosition pos in this.PTPreSetPositionList)
      {
        // Each preset is cloned, so changing a preset on the clone leaves the original's preset
        // untouched, and the order of presets is kept.
        clone.PTPreSetPositionList.Add((PTPreSetPosition)pos.Clone());
      }
      clone.DZPreSetPositionList = new List<DZPreSetPosition>();
      foreach (DZPreSetPosition zpos in this.DZPreSetPositionList)
      {
        clone.DZPreSetPositionList.Add((DZPreSetPosition)zpos.Clone());
      }
      // These three nested objects are copied through their own Clone methods, so how deep each
      // copy goes depends on those methods.
      clone.EventProfile = (CameraEventProfile)this.EventProfile.Clone();
      clone.CameraPanTiltDomTrack = (CameraPanTiltDomTrack)this.CameraPanTiltDomTrack.Clone();
      clone.Camera3DCalibration = (Camera3DCalibration)this.Camera3DCalibration.Clone();
      clone.CameraDeviceStreamProfileList = new List<CameraDeviceStreamProfile>();
      foreach (CameraDeviceStreamProfile profile in this.CameraDeviceStreamProfileList)
      {
        clone.CameraDeviceStreamProfileList.Add((CameraDeviceStreamProfile)profile.Clone());
      }
      clone.CameraUserButtonList = new List<CameraUserButton>();
      foreach (CameraUserButton button in this.CameraUserButtonList)
      {
        clone.CameraUserButtonList.Add((CameraUserButton)button.Clone());
      }
      clone.CameraParameterList = new List<CameraParameter>();
      foreach (CameraParameter param in this.CameraParameterList)
      {
        // Same shallow add as for CameraFunctionModuleList: the new list is separate, but its
        // elements are not copied.
        clone.CameraParameterList.Add(param);
      }
      clone.Cam360PreSetPositionList = new List<Cam360PreSetPosition>();
      foreach (Cam360PreSetPosition pos in this.Cam360PreSetPositionList)
      {
        clone.Cam360PreSetPositionList.Add((Cam360PreSetPosition)pos.Clone());
      }
      // ICloneable types the result as object, so callers cast it back to Camera.
      return clone;
    }
  }
}
