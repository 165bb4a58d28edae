/*
 * Holds one object entry for the MC_DisplaySystem3DObjMap command: UIDs, the function module, the
 * object ID and classification, a mode code, an x/y/z float triple, two flags and a further camera
 * UID. Unlike the Actuell variant, it has a single position and adds alert data. All values are
 * fixed at construction and exposed read-only.
 */
using System;
using System.Xml.Serialization;

namespace GARVAREN.VM.Messaging.Commands
{
	[Serializable]
	public class MC_DisplaySystem3DObjMap : XmlCommand
	{
		private uint managementUID;

		private uint cameraUID;

		private int  cameraFunctionModule;

		private uint objectID;

		private int  objectClassification;

		private int  mode3DObject;

		private float xNorm;

		private float yNorm;

		private float zNorm;

		/// <summary>
		/// alert, leftDetArea and alertCameraUID are stored independently. Nothing here ties
		/// alertCameraUID to alert being true, so a receiver gets whatever UID the sender passed,
		/// even when alert is false.
		/// </summary>
		private bool alert;

		private bool leftDetArea;

		private uint alertCameraUID;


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

        [SoapIgnore]	
		public int ObjectClassification
		{
			get	{	return this.objectClassification;	}
		}

        [SoapIgnore]	
		public int Mode3DObject
		{
			get	{	return this.mode3DObject;	}
		}

        [SoapIgnore]	
		public float XNorm
		{
			get	{	return this.xNorm;	}
		}

        [SoapIgnore]	
		public float YNorm
		{
			get	{	return this.yNorm;	}
		}

        [SoapIgnore]	
		public float ZNorm
		{
			get	{	return this.zNorm;	}
		}

        [SoapIgnore]	
		public bool Alert
		{
			get	{	return this.alert;	}
		}

        [SoapIgnore]	
		public bool LeftDetArea
		{
			get	{	return this.leftDetArea;	}
		}

        [SoapIgnore]	
		public uint AlertCameraUID
		{
			get	{	return this.alertCameraUID;	}
		}


		/// <summary>
		/// Twelve positional parameters include runs of the same type (three floats, two bools). A
		/// swapped pair, such as alert and leftDetArea, compiles and is stored without any check.
		/// </summary>
		public MC_DisplaySystem3DObjMap(uint managementUID, 
								 uint cameraUID, 
								 int cameraFunctionModule, 
								 uint objectID, 
								 int objectClassification, 
								 int mode3DObject,
								 float xNorm,
								 float yNorm,
								 float zNorm,
								 bool alert,
								 bool leftDetArea,
								 uint alertCameraUID) 
			: base(XmlCommandID.MC_DisplaySystem3DObjMap)
		{
			this.managementUID = managementUID;
			this.cameraUID = cameraUID;
			this.cameraFunctionModule = cameraFunctionModule;
			this.objectID = objectID;
			this.objectClassification = objectClassification;
			this.mode3DObject = mode3DObject;
			this.xNorm = xNorm;
			this.yNorm = yNorm;
			this.zNorm = zNorm;
			this.alert = alert;
			this.leftDetArea = leftDetArea;
			this.alertCameraUID = alertCameraUID;
		}
	}

}
