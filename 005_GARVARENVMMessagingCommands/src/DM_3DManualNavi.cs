/*
 * Carries a manual 3D navigation request for one camera from one client as five float values whose
 * names end in Norm, packed into an XmlCommand tagged with XmlCommandID.DM_3DManualNavi. All
 * values are fixed in the constructor and exposed through read-only properties.
 */
using System;
using System.Xml.Serialization;

namespace GARVAREN.VM.Messaging.Commands
{
	[Serializable]
	public class DM_3DManualNavi : XmlCommand
	{
		private uint cameraUID;
		private int clientIdent;
		private float xNorm;
		private float yNorm;
		private float zNorm;
		private float hNorm;
		private float wNorm;

		/// <summary>
		/// SoapIgnore keeps the SOAP-encoded XmlSerializer output from writing this property, so
		/// the payload lives in the private field, which [Serializable] field-based serialization
		/// does cover.
		/// </summary>
		[SoapIgnore]
		public uint CameraUID
		{
			get { return cameraUID; }
		}

		[SoapIgnore]
		public int ClientIdent
		{
			get { return clientIdent; }
		}

		[SoapIgnore]
		public float XNorm
		{
			get { return xNorm; }
		}

		[SoapIgnore]
		public float YNorm
		{
			get { return yNorm; }
		}

		[SoapIgnore]
		public float ZNorm
		{
			get { return zNorm; }
		}

		[SoapIgnore]
		public float HNorm
		{
			get { return hNorm; }
		}

		[SoapIgnore]
		public float WNorm
		{
			get { return wNorm; }
		}

		/// <summary>
		/// The base constructor receives the command ID first; the seven arguments are then stored
		/// as given, with no range check on any of the float values.
		/// </summary>
		public DM_3DManualNavi(uint cameraUID, int clientIdent, float xNorm, float yNorm, float zNorm, float hNorm, float wNorm)
			: base(XmlCommandID.DM_3DManualNavi)
		{
			this.cameraUID = cameraUID;
			this.clientIdent = clientIdent;
			this.xNorm = xNorm;
			this.yNorm = yNorm;
			this.zNorm = zNorm;
			this.hNorm = hNorm;
			this.wNorm = wNorm;
		}
	}
}
