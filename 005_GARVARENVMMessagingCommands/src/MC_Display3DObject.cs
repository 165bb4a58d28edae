/*
 * Carries one display request under the MC_Display3DObject command ID: identifying UIDs, three int
 * codes and five float values. The constructor stores all of them in private fields, and
 * getter-only properties read them back. The properties are marked SoapIgnore, so SOAP-encoded XML
 * serialization skips them; because the class is Serializable, formatter serialization works on
 * the private fields.
 */
using System;
using System.Xml.Serialization;

namespace GARVAREN.VM.Messaging.Commands
{
	[Serializable]
	public class MC_Display3DObject : XmlCommand
	{
		private uint managementUID;

		private uint cameraUID;

		private int  mode3DObject;

		private int  cameraFunctionModule;

		private int  objectClassification;

		/// <summary>
		/// The five float fields, xNorm through wNorm, are stored with no range check, so NaN or
		/// infinities pass through unchanged.
		/// </summary>
		private float xNorm;

		private float yNorm;

		private float zNorm;

		private float hNorm;

		private float wNorm;		
		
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
		public int Mode3DObject
		{
			get	{	return this.mode3DObject;	}
		}

        [SoapIgnore]	
		public int CameraFunctionModule
		{
			get	{	return this.cameraFunctionModule;	}
		}

        [SoapIgnore]	
		public int ObjectClassification
		{
			get	{	return this.objectClassification;	}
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
		public float HNorm
		{
			get	{	return this.hNorm;	}
		}

        [SoapIgnore]	
		public float WNorm
		{
			get	{	return this.wNorm;	}
		}

		/// <summary>
		/// Five float parameters in a row make the argument order easy to get wrong. For example,
		/// swapping yNorm and zNorm compiles and silently stores each value in the other's field.
		/// </summary>
		public MC_Display3DObject(uint managementUID, uint cameraUID, int mode3DObject, int  cameraFunctionModule, int  objectClassification, float xNorm, float yNorm, float zNorm, float hNorm, float wNorm) 
			: base(XmlCommandID.MC_Display3DObject)
		{
			this.managementUID = managementUID;
			this.cameraUID = cameraUID;
			this.mode3DObject = mode3DObject;
			this.cameraFunctionModule = cameraFunctionModule;
			this.objectClassification = objectClassification;
			this.xNorm = xNorm;
			this.yNorm = yNorm;
			this.zNorm = zNorm;
			this.hNorm = hNorm;
			this.wNorm = wNorm;
		}
	}

}
