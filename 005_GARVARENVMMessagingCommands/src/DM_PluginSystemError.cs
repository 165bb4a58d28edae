/*
 * Carries an error raised for one camera: its UID, an error number, two integer data values and an
 * extra string. The constructor passes DM_PluginSystemError to the base class and stores every
 * argument, and the getters read them back.
 */
using System;
using System.Xml.Serialization;

namespace GARVAREN.VM.Messaging.Commands
{
    [Serializable]
    public class DM_PluginSystemError : XmlCommand
    {    
        /// <summary>
        /// The fields match DM_DeviceServerSystemError except for this leading camera UID, so the
        /// same error number, data and string layout can be tied to one camera.
        /// </summary>
        uint cameraUID;
        int errorNumber;
        int data1;
        int data2;
        string addString;

        [SoapIgnore]
        public uint CameraUID
        {
            get { return this.cameraUID; }
        }

        [SoapIgnore]
        public int ErrorNumber
        {
            get { return this.errorNumber; }
        }

        [SoapIgnore]
        public int Data1
        {
            get { return this.data1; }
        }

        [SoapIgnore]
        public int Data2
        {
            get { return this.data2; }
        }

        [SoapIgnore]
        public string AddString
        {
            get { return this.addString; }
        }

        public DM_PluginSystemError( uint cameraUID, int errorNumber, int data1, int data2, string addString )
            : base( XmlCommandID.DM_PluginSystemError )
        {
            this.cameraUID = cameraUID;
            this.errorNumber = errorNumber;
            this.data1 = data1;
            this.data2 = data2;
            this.addString = addString;
        }
    }
}
