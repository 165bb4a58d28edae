/*
 * Bundles one ONVIF request for a camera under XmlCommandID.MD_Onvif_Command. It records the
 * requester (clientIdent), the camera and control, the service and command codes, and the device
 * address, credentials, service paths and HTTPS flag, plus a byte payload. The constructor assigns
 * all twelve arguments once, and getter-only properties return them. Nothing is validated or
 * converted, unlike the commands that route strings through Compression.
 */
using System;
using System.Xml.Serialization;
using GARVAREN.VM.CommonEnums;

namespace GARVAREN.VM.Messaging.Commands
{
  [Serializable()]
  public class MD_Onvif_Command : XmlCommand
  {
    private int clientIdent;
    private uint cameraUID;
    private int controllID;
    private int controllInstance;
    /// <summary>
    /// Service and command are stored as raw ints, with no mapping to an enum here.
    /// </summary>
    private int onvifService;
    private int onvifCommand;
    private string onvifCameraIP;
    private string onvifUserName;
    private string onvifPassword;
    private ServicePaths servicePaths;
    /// <summary>
    /// The array reference is stored as passed, not copied, so later changes to that array by the
    /// caller show through OnvifObject.
    /// </summary>
    private byte[] onvifObject;
    private bool useHTTPS;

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
    public int ControllID
    {
      get { return controllID; }
    }

    [SoapIgnore]    
    public int ControllInstance
    {
      get { return controllInstance; }
    }

    [SoapIgnore]    
    public int OnvifService
    {
      get { return onvifService; }
    }

    [SoapIgnore]    
    public int OnvifCommand
    {
      get { return onvifCommand; }
    }

    [SoapIgnore]    
    public string OnvifCameraIP
    {
      get { return onvifCameraIP; }
    }

    [SoapIgnore]    
    public string OnvifUserName
    {
      get { return onvifUserName; }
    }

    [SoapIgnore]
    public string OnvifPassword
    {
      get { return onvifPassword; }
    }

    [SoapIgnore]    
    public ServicePaths ServicePaths
    {
      get { return servicePaths; }
    }

    /// <summary>
    /// Returns the same array instance held in the field, so a reader can change the command's
    /// payload through it.
    /// </summary>
    [SoapIgnore]    
    public byte[] OnvifObject
    {
      get { return onvifObject; }
    }

    [SoapIgnore]    
    public bool UseHTTPS
    {
      get { return useHTTPS; }
    }

    public MD_Onvif_Command(int clientIdent, uint cameraUID, int controllID, int controllInstance,
                            int onvifService, int onvifCommand, string onvifCameraIP,
                            string onvifUserName, string onvifPassword, ServicePaths servicePaths,
                            byte[] onvifObject, bool useHTTPS)
      : base(XmlCommandID.MD_Onvif_Command)
    {
      this.clientIdent = clientIdent;
      this.cameraUID = cameraUID;
      this.controllID = controllID;
      this.controllInstance = controllInstance;
      this.onvifService = onvifService;
      this.onvifCommand = onvifCommand;
      this.onvifCameraIP = onvifCameraIP;
      this.onvifUserName = onvifUserName;
      this.onvifPassword = onvifPassword;
      this.servicePaths = servicePaths;
      this.onvifObject = onvifObject;
      this.useHTTPS = useHTTPS;
    }
  }
}
