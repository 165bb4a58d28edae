/*
 * Packages a managementUID, cameraUID, camera function module and object ID under the
 * MC_ClearSystem3DObjMap command ID; the constructor stores each value and read-only properties
 * return it.
 */
using System;
using System.Xml.Serialization;

namespace GARVAREN.VM.Messaging.Commands
{
	[Serializable]
	public class MC_ClearSystem3DObjMap : XmlCommand
	{
		private uint managementUID;

		private uint cameraUID;

		private int  cameraFunctionModule;

		private uint objectID;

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
		public int CameraFunctionModule
		{
			get	{	return this.cameraFunctionModule;	}
		}

        [SoapIgnore]	
		public uint ObjectID
		{
			get	{	return this.objectID;	}
		}


		/// <summary>
		/// Takes cameraFunctionModule before objectID, the same order as MC_ClearActuell3DObjMap.
		/// Nothing is validated, so negative module values and zero IDs pass through unchanged.
		/// </summary>
		public MC_ClearSystem3DObjMap(uint managementUID, uint cameraUID, int cameraFunctionModule, uint objectID) 
			: base(XmlCommandID.MC_ClearSystem3DObjMap)
		{
			this.managementUID = managementUID;
			this.cameraUID = cameraUID;
			this.cameraFunctionModule = cameraFunctionModule;
			this.objectID = objectID;
		}
	}

}
