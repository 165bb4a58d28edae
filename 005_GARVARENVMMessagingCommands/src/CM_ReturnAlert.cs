using System;
using System.Xml.Serialization;
using System.ComponentModel;

namespace GARVAREN.VM.Messaging.Commands
{
	/// <summary>
	/// Message name: <c>CM_ReturnAlert</c>
	/// <para>
	/// Message code: <c>1373</c>
	/// </para>
    /// <para>
    /// Message kind: Command Message
    /// </para>
	/// <para>
	/// Description:
	/// <br></br>
	/// Return Alert on an analytic camera server
	/// </para>
	/// <para>
	/// Expected response messages: none
	/// </para>
	/// </summary>
	[Serializable]
	public class CM_ReturnAlert : XmlCommand
	{
		private uint managementUID;
		private long alertKey;
		/// <summary>
		/// The stored form is MessagingDateTime, and the getter returns its DateTime.
		/// </summary>
		private MessagingDateTime alertDateTime;
		private int alertDeviceType;
		private uint alertDeviceUID;
		private int cameraFunctionModule;
		private int alertType;

		/// <value>
		/// Element name: ManagementUID
		/// <para>
		/// Description: State this client is managed by
		/// </para>
		/// </value>
		[SoapIgnore]
		public uint ManagementUID
		{
			get { return this.managementUID; }
		}
		
		/// <value>
		/// Element name: AlertKey
		/// <para>
		/// Description: Alert key
		/// </para>
		/// </value>
		[SoapIgnore]
		public long AlertKey
		{
			get { return this.alertKey; }
		}
		
		/// <value>
		/// Element name: AlertDateTime
		/// <para>
		/// Description: [MessagingDateTime](MessagingDateTime.html)
		/// </para>
		/// </value>
		[SoapIgnore]
		public DateTime AlertDateTime
		{
			// The value is read through the wrapper created in the constructor.
			get { return this.alertDateTime.DateTime; }
		}
		
		/// <value>
		/// Element name: AlertDeviceType
		/// <para>
		/// Description: Alert key
		/// </para>
		/// </value>
		[SoapIgnore]
		public int AlertDeviceType
		{
			get { return this.alertDeviceType; }
		}
		
		/// <value>
		/// Element name: AlertDeviceUID
		/// <para>
		/// Description: Alert key
		/// </para>
		/// </value>
		[SoapIgnore]
		public uint AlertDeviceUID
		{
			get { return this.alertDeviceUID; }
		}
		
		/// <value>
		/// Element name: CameraFunctionModule
		/// <para>
		/// Description: Camera function module
		/// </para>
		/// </value>
		[SoapIgnore]
		public int CameraFunctionModule
		{
			get { return this.cameraFunctionModule; }
		}
		
		/// <value>
		/// Element name: AlertType
		/// <para>
		/// Description: Alert type
		/// </para>
		/// </value>
		[SoapIgnore]
		public int AlertType
		{
			get { return this.alertType; }
		}

        /// <summary>
        /// Message name: CM_ReturnAlert
        /// <para>
        /// Message code: 1373
        /// </para>
        /// <para>
        /// Message kind: Command Message
        /// </para>
        /// <para>
        /// Description:
        /// <br></br>
        /// Return Alert on an analytic camera server
        /// </para>
        /// <para>
        /// Expected response messages: none
        /// </para>
        /// </summary>
        /// <param name="managementUID">'State this client is managed by'</param>
        /// <param name="alertKey">'Alert key'</param>
        /// <param name="alertDateTime">'[MessagingDateTime](MessagingDateTime.html)'</param>
        /// <param name="alertDeviceType">'Alert key'</param>
        /// <param name="alertDeviceUID">'Alert key'</param>
        /// <param name="cameraFunctionModule">'Camera function module'</param>
        /// <param name="alertType">'Alert type'</param>
		public CM_ReturnAlert(uint managementUID, long alertKey, System.DateTime alertDateTime, int alertDeviceType, uint alertDeviceUID, int cameraFunctionModule, int alertType) : base(XmlCommandID.CM_ReturnAlert)
		{
            // This constructor has the same signature as CM_AquireAlert, so a swapped class
            // compiles unnoticed; check the command ID.
            this.managementUID = managementUID;
            this.alertKey = alertKey;
            // The wrapping matches CM_AquireAlert so both messages carry the time in the same
            // form.
            this.alertDateTime = new MessagingDateTime(alertDateTime);
            this.alertDeviceType = alertDeviceType;
            this.alertDeviceUID = alertDeviceUID;
            this.cameraFunctionModule = cameraFunctionModule;
            this.alertType = alertType;
        }

    }

}
