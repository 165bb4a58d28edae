/*
 * Packages a managementUID, cameraUID, camera function module and object ID under the
 * MC_ClearActuell3DObjMap command ID; the constructor sets the values once and getter-only
 * properties expose them.
 */
using System;
using System.Xml.Serialization;

namespace GARVAREN.VM.Messaging.Commands
{
	[Serializable]
	public class MC_ClearActuell3DObjMap : XmlCommand
	{
		private uint managementUID;

		private uint cameraUID;

		private uint objectID;

		private int  cameraFunctionModule;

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
		public uint ObjectID
		{
			get	{	return this.objectID;	}
		}

        [SoapIgnore]	
        public int CameraFunctionModule
        {
            get { return this.cameraFunctionModule; }
        }


		/// <summary>
		/// Arguments come in a different order from the fields: cameraFunctionModule is third and
		/// objectID fourth. Swapped integer literals still compile, so check the call sites after
		/// editing.
		/// </summary>
		public MC_ClearActuell3DObjMap(uint managementUID, uint cameraUID, int cameraFunctionModule, uint objectID) 
			: base(XmlCommandID.MC_ClearActuell3DObjMap)
		{
			this.managementUID = managementUID;
			this.cameraUID = cameraUID;
			this.objectID = objectID;
			this.cameraFunctionModule = cameraFunctionModule;
		}

	}

}
