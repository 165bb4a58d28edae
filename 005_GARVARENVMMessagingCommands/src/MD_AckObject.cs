/*
 * Refers to one object on a camera under XmlCommandID.MD_AckObject, using a camera UID, an object
 * ID and a camera function module. All three are fixed at construction.
 */
using System;
using System.Xml.Serialization;
using GARVAREN.VM.CommonEnums;

namespace GARVAREN.VM.Messaging.Commands
{
  [Serializable()]
  public class MD_AckObject : XmlCommand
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
    /// The parameter order is cameraUID, cameraFunctionModule, objectID, which differs from the
    /// field order. Callers must pass the module before the object ID.
    /// </summary>
    public MD_AckObject(uint cameraUID, int cameraFunctionModule, uint objectID)
      : base(XmlCommandID.MD_AckObject)
    {
      this.cameraUID = cameraUID;
      this.objectID = objectID;
      this.cameraFunctionModule = cameraFunctionModule;
    }
  }
}
