/*
 * Carries a managementUID and a cameraUID under the MC_Clear3DObject command ID; both are fixed at
 * construction, since the properties have no setters.
 */
using System;
using System.Xml.Serialization;

namespace GARVAREN.VM.Messaging.Commands
{
	[Serializable]
	public class MC_Clear3DObject : XmlCommand
	{
		private uint managementUID;

		private uint cameraUID;

        [SoapIgnore]	
		public uint ManagementUID
		{
			get	{	return this.managementUID;	}
		}

        [SoapIgnore]	
		public uint CameraUID
		{
			get	{	return this.cameraUID;	}
		}


		public MC_Clear3DObject(uint managementUID, uint cameraUID)
			: base(XmlCommandID.MC_Clear3DObject)
		{
			this.managementUID = managementUID;
			this.cameraUID = cameraUID;
		}

	}

}
