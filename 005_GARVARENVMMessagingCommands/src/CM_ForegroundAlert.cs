using System;
using System.Xml.Serialization;
using System.ComponentModel;

namespace GARVAREN.VM.Messaging.Commands
{
	/// <summary>
	/// Message name: <c>CM_ForegroundAlert</c>
	/// <para>
	/// Message code: <c>1700</c>
	/// </para>
    /// <para>
    /// Message kind: Command Message
    /// </para>
	/// <para>
	/// Description:
	/// <br></br>
	/// Alert event message requested from foreground
	/// </para>
	/// <para>
	/// Expected response messages: none
	/// </para>
	/// </summary>
	[Serializable]
	public class CM_ForegroundAlert : XmlCommand
	{
		/// <summary>
		/// The field set matches CM_AquireAlert and CM_ReturnAlert; here the foreground side raises
		/// the alert.
		/// </summary>
		private uint managementUID;
		private long alertKey;
		private MessagingDateTime alertDateTime;
		private int alertDeviceType;
		private uint alertDeviceUID;
		/// <summary>
		/// Known codes: 0 means no alert and 1..7 are camera or onboard alerts. 257..261 are the
		/// server-based detection group, 513 is a sensor and 769 is PIR. 258 and 261 are marked not
		/// used.
		/// </summary>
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
		/// Element name: AlertType
		/// <para>
		/// Description: Alert type
		/// </para>
		/// </value>
		[SoapIgnore]
		public int AlertType
		{
			// In this class AlertType is declared before CameraFunctionModule, but the constructor
			// parameters keep the same order as the other alert commands.
			get { return this.alertType; }
		}
		
		/// <value>
		/// Element name: CameraFunctionModule
		/// <para>
		/// Description: CameraFunctionModule
		/// <para>
		/// 0 = no alert
		/// </para>
		/// <para>
		/// 1 = non server based alert
		/// </para>
		/// <para>
		/// 2 = InCamera Tampering Alert
		/// </para>
		/// <para>
		/// 3 = InCamera Motion Detection Alert
		/// </para>
		/// <para>
		/// 5 = Onboard Sensor External1 Alert
		/// </para>
		/// <para>
		/// 6 = Onboard Sensor External2 Alert
		/// </para>
		/// <para>
		/// 7 = Onboard Sensor External3 Alert
		/// </para>
		/// <para>
		/// 257 = Pattern Detection Alert (means: server based, released by CPS32)
		/// </para>
		/// <para>
		/// 258 = Not used, released by DeviceServer
		/// </para>
		/// <para>
		/// 259 = Tamper Detection Alert (means: server based, released by CPS32)
		/// </para>
		/// <para>
		/// 260 = Motion Detection Alert (means: server based, released by CPS32)
		/// </para>
		/// <para>
		/// 261 = Not used, Diagnostic released by DeviceServer, reserved for future use
		/// </para>
		/// <para>
		/// 513 = Sensor Alert (means: server based sensor input, released by CPS32)
		/// </para>
		/// <para>
		/// 769 = PIR Alert (means: server based PIR, released by CPS32)
		/// </para>
		/// </para>
		/// </value>
		[SoapIgnore]
		public int CameraFunctionModule
		{
			get { return this.cameraFunctionModule; }
		}

        /// <summary>
        /// Message name: CM_ForegroundAlert
        /// <para>
        /// Message code: 1700
        /// </para>
        /// <para>
        /// Message kind: Command Message
        /// </para>
        /// <para>
        /// Description:
        /// <br></br>
        /// Alert event message requested from foreground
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
        /// <param name="cameraFunctionModule">'CameraFunctionModule 0 = no alert 1 = non server based alert 2 = InCamera Tampering Alert 3 = InCamera Motion Detection Alert 5 = Onboard Sensor External1 Alert 6 = Onboard Sensor External2 Alert 7 = Onboard Sensor External3 Alert 257 = Pattern Detection Alert (means: server based, released by CPS32) 258 = Not used, released by DeviceServer 259 = Tamper Detection Alert (means: server based, released by CPS32) 260 = Motion Detection Alert (means: server based, released by CPS32) 261 = Not used, Diagnostic released by DeviceServer, reserved for future use 513 = Sensor Alert (means: server based sensor input, released by CPS32) 769 = PIR Alert (means: server based PIR, released by CPS32)'</param>
        /// <param name="alertType">'Alert type'</param>
		public CM_ForegroundAlert(uint managementUID, long alertKey, System.DateTime alertDateTime, int alertDeviceType, uint alertDeviceUID, int cameraFunctionModule, int alertType) : base(XmlCommandID.CM_ForegroundAlert)
		{
            // cameraFunctionModule is not checked against the listed codes; unknown values pass
            // through as they are.
            this.managementUID = managementUID;
            this.alertKey = alertKey;
            // The alert time is wrapped in MessagingDateTime, the same as in the other alert
            // messages.
            this.alertDateTime = new MessagingDateTime(alertDateTime);
            this.alertDeviceType = alertDeviceType;
            this.alertDeviceUID = alertDeviceUID;
            this.cameraFunctionModule = cameraFunctionModule;
            this.alertType = alertType;
        }

    }

}
