/*
 * Sends a camera UID, a site plan UID and an x/y/z float triple, along with the management UID,
 * under the MC_ReplyRelevantPTCamera command ID; all are set in the constructor and read-only
 * afterwards.
 */
using System;
using System.Xml.Serialization;

namespace GARVAREN.VM.Messaging.Commands
{
	[Serializable]
	public class MC_ReplyRelevantPTCamera : XmlCommand
	{
		private uint managementUID;

		private uint cameraUID;

		private uint sitePlanUID;

		private float xData;

		private float yData;

		private float zData;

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

        [SoapIgnore]	
		public uint SitePlanUID
		{
			get	{	return this.sitePlanUID;	}
		}

        [SoapIgnore]	
		public float XData
		{
			get	{	return this.xData;	}
		}

        [SoapIgnore]	
		public float YData
		{
			get	{	return this.yData;	}
		}

        [SoapIgnore]	
		public float ZData
		{
			get	{	return this.zData;	}
		}


		/// <summary>
		/// xData, yData and zData are adjacent floats with no checks, so a reordered argument or a
		/// NaN is stored and sent unchanged.
		/// </summary>
		public MC_ReplyRelevantPTCamera(uint managementUID, uint cameraUID, uint sitePlanUID, float xData, float yData, float zData) 
			: base(XmlCommandID.MC_ReplyRelevantPTCamera)
		{
			this.managementUID = managementUID;
			this.cameraUID = cameraUID;
			this.sitePlanUID = sitePlanUID;
			this.xData = xData;
			this.yData = yData;
			this.zData = zData;
		}
	}

}
