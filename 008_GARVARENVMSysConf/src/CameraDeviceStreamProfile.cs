using System;

namespace GARVAREN.VM.SysConf
{
  /// <summary>
  /// Beschreibt ein Netzwerkvideoprofil.
  /// </summary>
  [System.Xml.Serialization.XmlInclude(typeof(MJPEGStreamingProtocols))]
  [System.Xml.Serialization.XmlInclude(typeof(StreamMode))]
  [System.Xml.Serialization.XmlInclude(typeof(BitRateControl))]
  [System.Xml.Serialization.XmlInclude(typeof(BitRatePriority))]
  [System.Xml.Serialization.XmlInclude(typeof(AudioEncoding))]
  public class CameraDeviceStreamProfile : ICloneable
  {

    /// <summary>
    /// Initialisiert eine neu Instanz der <see cref="CameraDeviceStreamProfile"/>-Klasse.
    /// </summary>
    public CameraDeviceStreamProfile()
    {
      // The default quality of 90 matches Camera, so a profile created without a value agrees with
      // a new camera.
      VideoEncodingQuality = 90;
    }


    #region Properties
    /// <summary>
    /// Name des Netzwerkvideoprofils.
    /// </summary>
    public string CameraStreamProfileName { get; set; }
    /// <summary>
    /// Nummer des Profils (darf nicht doppelt vergeben werden.
    /// </summary>
    public uint CameraStreamProfileNumber { get; set; }
    /// <summary>
    /// Gibt an, wie viele horizontale Pixel im Datenstrom vorhanden sind
    /// </summary>
    public int CameraResolutionHorz { get; set; }
    /// <summary>
    /// Gibt an, wie viele vertikale Pixel im Datenstrom vorhanden sind
    /// </summary>
    public int CameraResolutionVert { get; set; }
    /// <summary>
    /// Gibt an ob das Kameraformat auf 16:9 erweitert wird (horizontales Schwenken).
    /// </summary>
    public bool CameraCorridorFormat { get; set; }
    /// <summary>
    /// Gibt die Anzahl der Bilder je Sekunde im Datenstrom an.
    /// </summary>
    public int CameraFrameRate { get; set; }
    /// <summary>
    /// These settings mirror the fields of the same name on Camera. Keeping the names identical
    /// lets a profile's values be carried over to a camera field by field.
    /// </summary>
    public int CameraCompressionQuality { get; set; }
    public bool CameraUseCompressionQuality { get; set; }
    public MJPEGStreamingProtocols CameraStreamingProtocol { get; set; }
    public StreamMode CameraStreamMode { get; set; }
    public int CameraGOVLenght { get; set; }
    public BitRateControl CameraBitRateControl { get; set; }
    public int CameraBitRateTarget { get; set; }
    public BitRatePriority CameraBitRatePriority { get; set; }
    public int CameraPeakBitRate { get; set; }
    public int CameraQPStep { get; set; }

    /// <summary>
    /// Gibt an ob ein Multicaststream verwendet werden soll. Nur bei MJPEG und RTSP
    /// </summary>
    public bool CameraDeviceUseMulticast { get; set; }
    /// <summary>
    /// IP-Adresse für den Multicast Stream
    /// </summary>
    public string CameraDeviceMulticastIP { get; set; }
    /// <summary>
    /// Geben den Port für den Multicast Stream an.
    /// </summary>
    public int CameraDeviceMulticastPort { get; set; }


    /// <summary>
    /// Gibt an ob Audio unterstützt wird.
    /// </summary>
    public bool CameraAudioSupported { get; set; }

    /// <summary>
    /// Gibt an, wie die Kamera encodiert wird.
    /// </summary>
    public string CameraDeviceEncodingProfile { get; set; }

    /// <summary>
    /// URL für generische Anfragen
    /// </summary>
    public string CameraGenericRequestURL { get; set; }

    public uint RecordingProfileUID { get; set; }

    public bool CameraRecProfileDisable { get; set; }

    public int VideoEncodingQuality { get; set; }

    public bool CameraFrameRateTimer { get; set; }
    public uint CameraFrameRateWeekplanUID { get; set; }
    public int CameraTimerActiveFramerate { get; set; }
    public string CameraMulticastBaseIP { get; set; }
    public string OnvifMediaProfileToken { get; set; }

    public bool CameraUseAudio { get; set; }
    public AudioEncoding CameraAudioEncoding { get; set; }
    public float CameraAudioBitrate { get; set; }
    public float CameraAudioSampleRate { get; set; }
    #endregion

    #region ICloneable Members

    /// <summary>
    /// A memberwise copy is enough because every field is a value type, an enum or a string.
    /// </summary>
    public object Clone()
    {
      return this.MemberwiseClone();
    }

    #endregion
  }

}
