/*
 * Bundles an alert's key, device type, device UID and alert type with a CameraRecord2 into a
 * serializable message. The message is tagged XmlCommandID.MC_AlertRecordFinished. The constructor
 * copies its six arguments into private fields without checks, and get-only properties return
 * them, so the values cannot change after construction.
 */
using System;
using System.Xml.Serialization;			// for SoapIgnore
using GARVAREN.VM.CommonEnums;
using GARVAREN.VM.Messaging;

namespace GARVAREN.VM.Messaging.Commands
{
	[Serializable]
	public class MC_AlertRecordFinished : XmlCommand
	{
		uint				managementUID;
		long				alertKey;
		int					alertDeviceType;
		uint				alertDeviceUID;
		int					alertType;
		CameraRecord2		cameraRecord2;


		#region Properties
		/// <summary>
		/// [SoapIgnore] makes SOAP-encoded XML serialization skip this property. Runtime
		/// [Serializable] serialization works on fields, so there the private fields, not these
		/// properties, carry the data.
		/// </summary>
		[SoapIgnore]
		public uint ManagementUID					{ get { return managementUID; } }
		[SoapIgnore]
		public long AlertKey						{ get { return alertKey; } }
		[SoapIgnore]
		public int AlertDeviceType					{ get { return alertDeviceType; } }
		[SoapIgnore]
		public uint AlertDeviceUID					{ get { return alertDeviceUID; } }
		[SoapIgnore]
		public int AlertType						{ get { return alertType; } }
		[SoapIgnore]
		public CameraRecord2 CameraRecord2			{ get { return cameraRecord2; } }
		#endregion
		
		/// <summary>
		/// No argument is checked: a null cameraRecord2 is stored as is and comes back from the
		/// CameraRecord2 property.
		/// </summary>
		public MC_AlertRecordFinished( uint managementUID, long alertKey, int alertDeviceType, uint alertDeviceUID, int alertType, CameraRecord2 cameraRecord2 ) :
			base( XmlCommandID.MC_AlertRecordFinished )
		{
			this.managementUID				= managementUID;
			this.alertKey					= alertKey;
			this.alertDeviceType			= alertDeviceType;
			this.alertDeviceUID				= alertDeviceUID;
			this.alertType					= alertType;
			this.cameraRecord2				= cameraRecord2;
		}
	}
}
