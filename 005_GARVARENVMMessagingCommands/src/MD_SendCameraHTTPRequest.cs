/*
 * Pairs a camera UID with a raw HTTP string under XmlCommandID.MD_SendCameraHTTPRequest. The
 * string is stored verbatim, null included, and returned unchanged.
 */
using System;
using System.Xml.Serialization;
using GARVAREN.VM.CommonEnums;

namespace GARVAREN.VM.Messaging.Commands
{
  [Serializable()]
  public class MD_SendCameraHTTPRequest : XmlCommand
  {
    private uint cameraUID;
    private string httpString;

    [SoapIgnore]
    public uint CameraUID
    {
      get { return cameraUID; }
    }

    [SoapIgnore]
    public string HttpString
    {
      get { return httpString; }
    }

    /// <summary>
    /// No parsing or encoding is applied to httpString.
    /// </summary>
    public MD_SendCameraHTTPRequest(uint cameraUID, string httpString) : base(XmlCommandID.MD_SendCameraHTTPRequest)
    {
      this.cameraUID = cameraUID;
      this.httpString = httpString;
    }
  }
}
