/*
 * Describes one object for the MC_DisplayActuell3DObjMap command: identifying UIDs, the object's
 * ID and classification, two x/y/z float triples marked T0 and Tn, and the floats hNorm and wNorm.
 * The constructor sets everything once, and getter-only properties read it back. Nothing in the
 * class changes a field after construction.
 */
using System;
using System.Xml.Serialization;

namespace GARVAREN.VM.Messaging.Commands
{
	[Serializable]
	public class MC_DisplayActuell3DObjMap : XmlCommand
	{
		private uint managementUID;

		private uint cameraUID;

		private int  cameraFunctionModule;

		private uint objectID;

		private int  objectClassification;

		/// <summary>
		/// The T0 triple and the Tn triple are separate fields; nothing here relates one to the
		/// other or interpolates between them.
		/// </summary>
		private float xNormT0;

		private float yNormT0;

		private float zNormT0;	

		private float xNormTn;

		private float yNormTn;

		private float zNormTn;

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
		public float XNormT0
		{
			get	{	return this.xNormT0;	}
		}

        [SoapIgnore]	
		public float YNormT0
		{
			get	{	return this.yNormT0;	}
		}

        [SoapIgnore]	
		public float ZNormT0
		{
			get	{	return this.zNormT0;	}
		}

        [SoapIgnore]	
        public float XNormTn
        {
            get { return this.xNormTn; }
        }

        [SoapIgnore]	
        public float YNormTn
        {
            get { return this.yNormTn; }
        }

        [SoapIgnore]	
        public float ZNormTn
        {
            get { return this.zNormTn; }
        }

        [SoapIgnore]
        public float HNorm
        {
            get { return this.hNorm; }
        }

        [SoapIgnore]
        public float WNorm
        {
            get { return this.wNorm; }
        }


		/// <summary>
		/// Parameter order differs from field order: cameraFunctionModule is third and objectID
		/// fourth, followed by the T0 triple, the Tn triple, hNorm and wNorm. With eight float
		/// parameters in a row, a shifted argument compiles without complaint.
		/// </summary>
		public MC_DisplayActuell3DObjMap(uint managementUID, 
										 uint cameraUID, 
										 int cameraFunctionModule, 
										 uint objectID, 
							             int objectClassification, 
										 float xNormT0,
										 float yNormT0,
										 float zNormT0,
										 float xNormTn,
										 float yNormTn,
										 float zNormTn,
										 float hNorm,
										 float wNorm) 
			: base(XmlCommandID.MC_DisplayActuell3DObjMap)
		{
			this.managementUID = managementUID;
			this.cameraUID = cameraUID;
			// The order of these assignments has no effect, since each field is written once from
			// its own parameter.
			this.objectID = objectID;
			this.objectClassification = objectClassification;
			this.cameraFunctionModule = cameraFunctionModule;
			this.xNormT0 = xNormT0;
			this.yNormT0 = yNormT0;
			this.zNormT0 = zNormT0;
			this.xNormTn = xNormTn;
			this.yNormTn = yNormTn;
			this.zNormTn = zNormTn;
			this.hNorm = hNorm;
			this.wNorm = wNorm;
		}
	}

}
