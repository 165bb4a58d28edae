/*
 * Carries a device-server error as an error number, two integer data values and an extra string,
 * all set once in the constructor and then only read. The base class receives the
 * DM_DeviceServerSystemError identifier.
 */
using System;
using System.Xml.Serialization;

namespace GARVAREN.VM.Messaging.Commands
{
    [Serializable]
    public class DM_DeviceServerSystemError : XmlCommand
    {
        /// <summary>
        /// There is no camera UID here, unlike DM_PluginSystemError; the addString value may be
        /// null, because it is stored as passed.
        /// </summary>
        int errorNumber;
        int data1;
        int data2;
        string addString;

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

        public DM_DeviceServerSystemError( int errorNumber, int data1, int data2, string addString )
            : base( XmlCommandID.DM_DeviceServerSystemError )
        {
            this.errorNumber = errorNumber;
            this.data1 = data1;
            this.data2 = data2;
            this.addString = addString;
        }
    }
}
