/*
 * Carries four float correction values for one camera, named for pan positions 0, 90, 180 and 270,
 * under XmlCommandID.MD_PanTiltCorrectionValues. A clientIdent travels with them. The constructor
 * stores them once, and getters return them unchanged.
 */
using System;
using System.Xml.Serialization;
using GARVAREN.VM.CommonEnums;

namespace GARVAREN.VM.Messaging.Commands
{
  [Serializable()]
  public class MD_PanTiltCorrectionValues : XmlCommand
  {
    private int clientIdent;
    private uint cameraUID;
    /// <summary>
    /// Floats are stored as given; NaN or infinite values are not rejected.
    /// </summary>
    private float ptCorrectionGradPan0;
    private float ptCorrectionGradPan90;
    private float ptCorrectionGradPan180;
    private float ptCorrectionGradPan270;

    [SoapIgnore]
    public int ClientIdent
    {
      get { return clientIdent; }
    }

    [SoapIgnore]
    public uint CameraUID
    {
      get { return cameraUID; }
    }

    [SoapIgnore]
    public float PTCorrectionGradPan0
    {
      get { return ptCorrectionGradPan0; }
    }

    [SoapIgnore]
    public float PTCorrectionGradPan90
    {
      get { return ptCorrectionGradPan90; }
    }

    [SoapIgnore]
    public float PTCorrectionGradPan180
    {
      get { return ptCorrectionGradPan180; }
    }

    [SoapIgnore]    
    public float PTCorrectionGradPan270
    {
      get { return ptCorrectionGradPan270; }
    }

    /// <summary>
    /// The four floats must be passed in the order 0, 90, 180, 270. All share one type, so a
    /// swapped pair still compiles.
    /// </summary>
    public MD_PanTiltCorrectionValues(int clientIdent, uint cameraUID, float ptCorrectionGradPan0, float ptCorrectionGradPan90,
                                        float ptCorrectionGradPan180, float ptCorrectionGradPan270) : base(XmlCommandID.MD_PanTiltCorrectionValues)
    {
      this.clientIdent = clientIdent;
      this.cameraUID = cameraUID;
      this.ptCorrectionGradPan0 = ptCorrectionGradPan0;
      this.ptCorrectionGradPan90 = ptCorrectionGradPan90;
      this.ptCorrectionGradPan180 = ptCorrectionGradPan180;
      this.ptCorrectionGradPan270 = ptCorrectionGradPan270;
    }
  }
}
