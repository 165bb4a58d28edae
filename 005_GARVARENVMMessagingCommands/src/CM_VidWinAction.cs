/*
 * Describes one action on a video window under XmlCommandID.CM_VidWinAction. It carries a
 * management UID, two type codes, the camera UID, x and y coordinates, a zoom value and two
 * addData ints. The constructor copies the nine arguments into fields in parameter order, and
 * getter-only properties expose them unchanged.
 */
using System;
using System.Xml.Serialization;
using GARVAREN.VM.CommonEnums;

namespace GARVAREN.VM.Messaging.Commands
{
  [Serializable()]
  public class CM_VidWinAction : XmlCommand
  {
    private uint managementUID;
    /// <summary>
    /// mouseTriggerType and vidWinFunctionType are plain ints here, not enums, so any value is
    /// accepted.
    /// </summary>
    private int mouseTriggerType;
    private int vidWinFunctionType;
    private uint cameraUID;
    private int xCoord;
    private int yCoord;
    private int zoom;
    private int addData1;
    private int addData2;

    [SoapIgnore]
    public uint ManagementUID
    {
      get { return managementUID; }
    }

    [SoapIgnore]
    public int MouseTriggerType
    {
      get { return mouseTriggerType; }
    }

    [SoapIgnore]
    public int VidWinFunctionType
    {
      get { return vidWinFunctionType; }
    }

    [SoapIgnore]
    public uint CameraUID
    {
      get { return cameraUID; }
    }

    [SoapIgnore]    
    public int XCoord
    {
      get { return xCoord; }
    }

    [SoapIgnore]    
    public int YCoord
    {
      get { return yCoord; }
    }

    [SoapIgnore]    
    public int Zoom
    {
      get { return zoom; }
    }

    [SoapIgnore]    
    public int AddData1
    {
      get { return addData1; }
    }

    [SoapIgnore]    
    public int AddData2
    {
      get { return addData2; }
    }

    /// <summary>
    /// cameraUID is the fourth argument, placed after the two type codes rather than next to
    /// managementUID.
    /// </summary>
    public CM_VidWinAction(uint managementUID, int mouseTriggerType, int vidWinFunctionType, uint cameraUID,
                            int xCoord, int yCoord, int zoom, int addData1, int addData2)
      : base(XmlCommandID.CM_VidWinAction)
    {
      this.managementUID = managementUID;
      this.mouseTriggerType = mouseTriggerType;
      this.vidWinFunctionType = vidWinFunctionType;
      this.cameraUID = cameraUID;
      this.xCoord = xCoord;
      this.yCoord = yCoord;
      this.zoom = zoom;
      this.addData1 = addData1;
      this.addData2 = addData2;
    }
  }
}
