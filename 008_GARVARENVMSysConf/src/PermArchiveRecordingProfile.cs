/*
 * Stores the settings for permanent archive recording around events: an on/off flag, a path with
 * its kind and network user name and password, a size limit, durations before and after the event,
 * and two fill levels. The constructor supplies defaults for everything except the enabled flag
 * and the path. Clone relies on MemberwiseClone alone, which duplicates the bool, number and
 * string fields; strings cannot be changed in place, so sharing them does no harm.
 */
using System;

namespace GARVAREN.VM.SysConf
{
  /// <summary>
  /// Beschreibt ein Aufnahmeprofil für die permanente
  /// Archivaufzeichnung von Ereignissen.
  /// </summary>
  [System.Xml.Serialization.XmlInclude(typeof(PathType))]
  public class PermArchiveRecordingProfile : ICloneable
  {
    #region private
    private bool recordingEnabled;
    private PathType recordingPathType;
    private string recordingPath;
    private string netPathUserName;
    private string netPathPassword;
    private uint recordingMaxSize;
    private int recordingDurationBeforeEvent;
    private int recordingDurationAfterEvent;
    private float recordingWarningLevel;
    private float recordingAlarmLevel;
    #endregion
    #region Properties
    public bool RecordingEnabled
    {
      get { return this.recordingEnabled; }
      set { this.recordingEnabled = value; }
    }
    public PathType RecordingPathType
    {
      get { return this.recordingPathType; }
      set { this.recordingPathType = value; }
    }
    public string RecordingPath
    {
      get { return this.recordingPath; }
      set { this.recordingPath = value; }
    }
    public string NetPathUserName
    {
      get { return this.netPathUserName; }
      set { this.netPathUserName = value; }
    }
    public string NetPathPassword
    {
      get { return this.netPathPassword; }
      set { this.netPathPassword = value; }
    }
    public uint RecordingMaxSize
    {
      get { return this.recordingMaxSize; }
      set { this.recordingMaxSize = value; }
    }
    public int RecordingDurationBeforeEvent
    {
      get { return this.recordingDurationBeforeEvent; }
      set { this.recordingDurationBeforeEvent = value; }
    }
    public int RecordingDurationAfterEvent
    {
      get { return this.recordingDurationAfterEvent; }
      set { this.recordingDurationAfterEvent = value; }
    }
    public float RecordingWarningLevel
    {
      get { return this.recordingWarningLevel; }
      set { this.recordingWarningLevel = value; }
    }
    public float RecordingAlarmLevel
    {
      get { return this.recordingAlarmLevel; }
      set { this.recordingAlarmLevel = value; }
    }

    #endregion

    /// <summary>
    /// Initialisiert eine neue Instanz der <see cref="PermArchiveRecordingProfile"/> class.
    /// </summary>
    public PermArchiveRecordingProfile() : base()
    {
      // Both credentials start as empty strings rather than null, so readers of NetPathUserName
      // and NetPathPassword get a string even when no network path is set. recordingPath gets no
      // default and stays null.
      recordingPathType = PathType.Default;
      netPathUserName = String.Empty;
      netPathPassword = String.Empty;

      // Numeric defaults: size limit 2048, 10 before and 10 after the event, warning level 80 and
      // alarm level 90. Nothing in the class checks that the warning level stays below the alarm
      // level, or that the durations are non-negative.
      recordingMaxSize = 2048;
      recordingDurationBeforeEvent = 10;
      recordingDurationAfterEvent = 10;
      recordingWarningLevel = 80;
      recordingAlarmLevel = 90;
    }

    #region ICloneable Members

    /// <summary>
    /// One level of copying is enough here because no field refers to a mutable object shown in
    /// this class.
    /// </summary>
    public object Clone()
    {
      return this.MemberwiseClone();
    }

    #endregion
  }
}
