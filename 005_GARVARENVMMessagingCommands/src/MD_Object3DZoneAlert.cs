/*
 * Has the same payload as MD_AckObject (camera UID, object ID and camera function module) but is
 * tagged with XmlCommandID.MD_Object3DZoneAlert.
 */
using System;
using System.Xml.Serialization;
using GARVAREN.VM.CommonEnums;

namespace GARVAREN.VM.Messaging.Commands
{
  [Serializable()]
  public class MD_Object3DZoneAlert : XmlCommand
  {
    private uint cameraUID;
    private uint objectID;
    private int cameraFunctionModule;

    [SoapIgnore]
    public uint CameraUID
    {
      get { return cameraUID; }
    }

    [SoapIgnore]    
    public uint ObjectID
    {
      get { return objectID; }
    }

    [SoapIgnore]    
    public int CameraFunctionModule
    {
      get { return cameraFunctionModule; }
    }

    /// <summary>
    /// Arguments come as cameraUID, cameraFunctionModule, objectID, unlike the field order, so the
    /// module int precedes the object ID.
    /// </summary>
    public MD_Object3DZoneAlert(uint cameraUID, int cameraFunctionModule, uint objectID)
      : base(XmlCommandID.MD_Object3DZoneAlert)
    {
      this.cameraUID = cameraUID;
      this.objectID = objectID;
      this.cameraFunctionModule = cameraFunctionModule;
    }
  }
}
