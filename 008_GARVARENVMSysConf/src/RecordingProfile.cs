/*
 * Describes a recording profile for cameras: identity and type, size and time limits, retention
 * values, and several recording modes (permanent, activity, live alarm, live manual, history,
 * single picture). Most modes pair an on flag with a full-frame-rate flag and a float rate. The
 * profile also owns one PermArchiveRecordingProfile for archive recording. The constructor turns
 * audio recording on, sets two retention values and creates the archive profile. Clone copies
 * every scalar and gives the copy its own archive profile.
 */
using System;

namespace GARVAREN.VM.SysConf
{
  /// <summary>
  /// Aufnahmeprofile für Kameras.
  /// </summary>
  [System.Xml.Serialization.XmlInclude(typeof(RecordingStopMode))]
  public class RecordingProfile : ICloneable
  {
    #region private
    private uint recordingProfileUID;
    private bool recordingProfileActive;
    private string recordingProfileName;
    private RecProfileType recordingProfileType;
    private uint recordingMaxSize;
    /// <summary>
    /// recordingTimeLimited and recordingTimeLimit are separate fields that this class never reads
    /// together, so a limit can stay stored while the flag is false. The history and single-picture
    /// limits below follow the same pattern.
    /// </summary>
    private bool recordingTimeLimited;
    private bool audioRecording;
    private int recordingTimeLimit;
    private RecordingProfileMode recordingProfileMode;
    private int minRecordingAge;
    private int minRecordingFreeDays;
    private bool permRecording;
    /// <summary>
    /// Permanent, activity, live alarm and live manual recording each keep a full-frame-rate flag
    /// next to a float rate. The rate is stored even while the flag is set, and no range is
    /// enforced on it.
    /// </summary>
    private bool permRecFullFrameRate;
    private float permRecFrameRate;
    private bool permRecIFrameOnly;
    private bool activityRecording;
    private bool activityRecFullFrameRate;
    private float activityRecFrameRate;
    private bool activityRecIFrameOnly;
    private bool recordingTimerControlled;
    /// <summary>
    /// A plain uint, not a reference, so MemberwiseClone copies it directly, like the other UID and
    /// number fields.
    /// </summary>
    private uint recordingWeekPlan;
    private RecordingStopMode recordingStopMode;
    private int recordingAlarmRecordTime;
    private bool recordingLiveAlarm;
    private bool recordingLiveAlarmFullFrameRate;
    private float recordingLiveAlarmFrameRate;
    private bool recordingLiveManuell;
    private bool recordingLiveManuellFullFrameRate;
    private float recordingLiveManuellFrameRate;
    private bool historyRecording;
    private uint historyRecordingMaxSize;
    private bool historyRecordingTimeLimited;
    private int historyRecordingsTimeLimit;
    private bool historyRecordingRam;
    /// <summary>
    /// Pre- and post-alarm picture counts are ints with no lower bound here, so a negative count is
    /// stored as given.
    /// </summary>
    private int historyPreAlarmPictures;
    private int historyPostAlarmPictures;
    private float historyPictureTime;
    private bool singlePictureAlarmRecording;
    private uint singlePictureRecordingMaxSize;
    private bool singlePictureRecordingTimeLimited;
    private int singlePictureRecordingTimeLimit;
    private int recordingDurationBeforeEvent;
    private int recordingDurationAfterEvent;
    /// <summary>
    /// Of all the fields, this is the only one holding a mutable object; Clone therefore clones it
    /// separately instead of sharing it.
    /// </summary>
    private PermArchiveRecordingProfile permanentArchiveRecording;
    #endregion

    #region Properties
    public uint RecordingProfileUID
    {
      get { return this.recordingProfileUID; }
      set { this.recordingProfileUID = value; }
    }

    public bool RecordingProfileActive
    {
      get { return this.recordingProfileActive; }
      set { this.recordingProfileActive = value; }
    }

    public string RecordingProfileName
    {
      get { return this.recordingProfileName; }
      set { this.recordingProfileName = value; }
    }

    public RecProfileType RecordingProfileType
    {
      get { return this.recordingProfileType; }
      set { this.recordingProfileType = value; }
    }

    public uint RecordingMaxSize
    {
      get { return this.recordingMaxSize; }
      set { this.recordingMaxSize = value; }
    }

    public bool RecordingTimeLimited
    {
      get { return this.recordingTimeLimited; }
      set { this.recordingTimeLimited = value; }
    }

    public int RecordingTimeLimit
    {
      get { return this.recordingTimeLimit; }
      set { this.recordingTimeLimit = value; }
    }

    public RecordingProfileMode RecordingProfileMode
    {
      get { return this.recordingProfileMode; }
      set { this.recordingProfileMode = value; }
    }

    public int MinRecordingAge
    {
      get { return this.minRecordingAge; }
      set { this.minRecordingAge = value; }
    }

    public int MinRecordingFreeDays
    {
      get { return this.minRecordingFreeDays; }
      set { this.minRecordingFreeDays = value; }
    }
    /// <summary>
    /// Aufnahmeprofil ist für die permanente Videoaufnahme mit Audioaufnahme aktiv.
    /// </summary>
    public bool AudioRecording
    {
      get { return audioRecording; }
      set { audioRecording=value; }
    }

    /// <summary>
    /// Aufnahmeprofil ist für die permanente Videoaufnahme aktiv.
    /// </summary>
    public bool PermRecording
    {
      get { return permRecording; }
      set { permRecording=value; }
    }

    /// <summary>
    /// Das Profil nimmt mit der vollen Rate des Geräts auf.
    /// </summary>
    public bool PermRecFullFrameRate
    {
      get { return permRecFullFrameRate; }
      set { permRecFullFrameRate=value; }
    }

    /// <summary>
    /// Das Profil nimmt mit der angegebenen Rate auf.
    /// </summary>
    public float PermRecFrameRate
    {
      get { return permRecFrameRate; }
      set { permRecFrameRate=value; }
    }

    /// <summary>
    /// Es werden nur I-Frames mitgeschrieben.
    /// </summary>
    public bool PermRecIFrameOnly
    {
      get { return permRecIFrameOnly; }
      set { permRecIFrameOnly=value; }
    }

    public bool ActivityRecording
    {
      get { return activityRecording; }
      set { activityRecording=value; }
    }
    public bool ActivityRecFullFrameRate
    {
      get { return activityRecFullFrameRate; }
      set { activityRecFullFrameRate=value; }
    }
    public float ActivityRecFrameRate
    {
      get { return activityRecFrameRate; }
      set { activityRecFrameRate=value; }
    }
    public bool ActivityRecIFrameOnly
    {
      get { return activityRecIFrameOnly; }
      set { activityRecIFrameOnly=value; }
    }
    public bool RecordingTimerControlled
    {
      get { return recordingTimerControlled; }
      set { recordingTimerControlled=value; }
    }
    public uint RecordingWeekPlan
    {
      get { return recordingWeekPlan; }
      set { recordingWeekPlan=value; }
    }
    public RecordingStopMode RecordingStopMode
    {
      get { return recordingStopMode; }
      set { recordingStopMode=value; }
    }
    public int RecordingAlarmRecordTime
    {
      get { return recordingAlarmRecordTime; }
      set { recordingAlarmRecordTime=value; }
    }
    public bool RecordingLiveAlarm
    {
      get { return recordingLiveAlarm; }
      set { recordingLiveAlarm=value; }
    }
    public bool RecordingLiveAlarmFullFrameRate
    {
      get { return recordingLiveAlarmFullFrameRate; }
      set { recordingLiveAlarmFullFrameRate=value; }
    }
    public float RecordingLiveAlarmFrameRate
    {
      get { return recordingLiveAlarmFrameRate; }
      set { recordingLiveAlarmFrameRate=value; }
    }
    public bool RecordingLiveManuell
    {
      get { return recordingLiveManuell; }
      set { recordingLiveManuell=value; }
    }
    public bool RecordingLiveManuellFullFrameRate
    {
      get { return recordingLiveManuellFullFrameRate; }
      set { recordingLiveManuellFullFrameRate=value; }
    }
    public float RecordingLiveManuellFrameRate
    {
      get { return recordingLiveManuellFrameRate; }
      set { recordingLiveManuellFrameRate=value; }
    }
    public bool HistoryRecording
    {
      get { return historyRecording; }
      set { historyRecording=value; }
    }
    public uint HistoryRecordingMaxSize
    {
      get { return historyRecordingMaxSize; }
      set { historyRecordingMaxSize=value; }
    }
    public bool HistoryRecordingTimeLimited
    {
      get { return historyRecordingTimeLimited; }
      set { historyRecordingTimeLimited=value; }
    }
    public int HistoryRecordingsTimeLimit
    {
      get { return historyRecordingsTimeLimit; }
      set { historyRecordingsTimeLimit=value; }
    }
    public bool HistoryRecordingRam
    {
      get { return historyRecordingRam; }
      set { historyRecordingRam=value; }
    }
    public int HistoryPreAlarmPictures
    {
      get { return historyPreAlarmPictures; }
      set { historyPreAlarmPictures=value; }
    }
    public int HistoryPostAlarmPictures
    {
      get { return historyPostAlarmPictures; }
      set { historyPostAlarmPictures=value; }
    }
    public float HistoryPictureTime
    {
      get { return historyPictureTime; }
      set { historyPictureTime=value; }
    }
    public bool SinglePictureAlarmRecording
    {
      get { return singlePictureAlarmRecording; }
      set { singlePictureAlarmRecording=value; }
    }
    public uint SinglePictureRecordingMaxSize
    {
      get { return singlePictureRecordingMaxSize; }
      set { singlePictureRecordingMaxSize=value; }
    }
    public bool SinglePictureRecordingTimeLimited
    {
      get { return singlePictureRecordingTimeLimited; }
      set { singlePictureRecordingTimeLimited=value; }
    }
    public int SinglePictureRecordingTimeLimit
    {
      get { return singlePictureRecordingTimeLimit; }
      set { singlePictureRecordingTimeLimit=value; }
    }
    public int RecordingDurationBeforeEvent
    {
      get { return recordingDurationBeforeEvent; }
      set { recordingDurationBeforeEvent=value; }
    }
    public int RecordingDurationAfterEvent
    {
      get { return recordingDurationAfterEvent; }
      set { recordingDurationAfterEvent=value; }
    }
    /// <summary>
    /// Assigning null here makes Clone throw NullReferenceException, because Clone calls Clone on
    /// this object without a check.
    /// </summary>
    public PermArchiveRecordingProfile PermanentArchiveRecording
    {
      get { return permanentArchiveRecording; }
      set { permanentArchiveRecording=value; }
    } 
    #endregion

    /// <summary>
    /// Initialisiert eine neue Instanz der <see cref="RecordingProfile"/> class.
    /// </summary>
    public RecordingProfile()
      : base()
    {
      // Audio recording starts on, while every other bool field keeps the default false.
      this.audioRecording = true;
      // Created here so a new profile always has an archive profile carrying that class's own
      // defaults: size 2048, 10 before and 10 after the event, and levels 80 and 90.
      this.permanentArchiveRecording = new PermArchiveRecordingProfile();
      // The two retention values default to 7 and 3; how they are applied is decided outside this
      // class.
      minRecordingAge = 7;
      minRecordingFreeDays = 3;
    }


    #region ICloneable Members

    public object Clone()
    {
      // MemberwiseClone copies all scalar fields and the name string. Without the next line, the
      // copy and the original would share one PermArchiveRecordingProfile, so a change to its path
      // or limits through one would show in the other.
      RecordingProfile clone = (RecordingProfile)this.MemberwiseClone();
      // PermArchiveRecordingProfile.Clone is itself a MemberwiseClone, so the archive settings are
      // copied one level deep.
      clone.permanentArchiveRecording = (PermArchiveRecordingProfile)this.permanentArchiveRecording.Clone();
      return clone;
    }

    #endregion
  }
}
