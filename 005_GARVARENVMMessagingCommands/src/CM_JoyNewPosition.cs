/*
 * Packages one joystick reading for a camera as a command object. Passing
 * XmlCommandID.CM_JoyNewPosition to the XmlCommand base constructor fixes its type. The
 * constructor sets all six values once, and getter-only properties read them back, so an instance
 * cannot change after it is built.
 */
using System;
using System.Xml.Serialization;
using GARVAREN.VM.CommonEnums;

namespace GARVAREN.VM.Messaging.Commands
{
  [Serializable()]
  public class CM_JoyNewPosition : XmlCommand
  {
    private uint managementUID;
    private uint cameraUID;
    private int xAxis;
    private int yAxis;
    private int zAxis;
    private int fAxis;

    /// <summary>
    /// SoapIgnore tells XmlSerializer in SOAP-encoded mode to skip this property. The value remains
    /// in the private field, which runtime serialization under [Serializable] includes.
    /// </summary>
    [SoapIgnore]
    public uint ManagementUID
    {
      get { return managementUID; }
    }

    [SoapIgnore]
    public uint CameraUID
    {
      get { return cameraUID; }
    }

    [SoapIgnore]    
    public int XAxis
    {
      get { return xAxis; }
    }

    [SoapIgnore]    
    public int YAxis
    {
      get { return yAxis; }
    }

    [SoapIgnore]    
    public int ZAxis
    {
      get { return zAxis; }
    }

    [SoapIgnore]    
    public int FAxis
    {
      get { return fAxis; }
    }

    /// <summary>
    /// Each axis value is stored as given, with no clamping or range check.
    /// </summary>
    public CM_JoyNewPosition(uint managementUID, uint cameraUID, int xAxis, int yAxis, int zAxis, int fAxis)
      : base(XmlCommandID.CM_JoyNewPosition)
    {
      this.managementUID = managementUID;
      this.cameraUID = cameraUID;
      this.xAxis = xAxis;
      this.yAxis = yAxis;
      this.zAxis = zAxis;
      this.fAxis = fAxis;
    }
  }
}
