/*
 * Replies to a client with calculated data for one camera: rotangle, openVert, openHorz,
 * focalCalc, minDist, maxDist, gradient, pan, tilt and magx, all as floats. These ten values, the
 * camera UID and the client identifier are set once by the constructor and exposed read-only, with
 * no range checks.
 */
using System;
using System.Xml.Serialization;

namespace GARVAREN.VM.Messaging.Commands
{
	[Serializable]
	public class DM_ReplyRequestCalcDomData : XmlCommand
	{
		private uint cameraUID;
		private int clientIdent;
		private float rotangle;
		private float openVert;
		private float openHorz;
		private float focalCalc;
		private float minDist;
		private float maxDist;
		private float gradient;
		private float pan;
		private float tilt;
		private float magx;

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
		public float Rotangle
		{
			get { return rotangle; }
		}

		[SoapIgnore]
		public float OpenVert
		{
			get { return openVert; }
		}

		[SoapIgnore]
		public float OpenHorz
		{
			get { return openHorz; }
		}

		[SoapIgnore]
		public float FocalCalc
		{
			get { return focalCalc; }
		}

		[SoapIgnore]
		public float MinDist
		{
			get { return minDist; }
		}

		[SoapIgnore]
		public float MaxDist
		{
			get { return maxDist; }
		}

		[SoapIgnore]
		public float Gradient
		{
			get { return gradient; }
		}

		[SoapIgnore]
		public float Pan
		{
			get { return pan; }
		}

		[SoapIgnore]
		public float Tilt
		{
			get { return tilt; }
		}

		[SoapIgnore]
		public float Magx
		{
			get { return magx; }
		}

		/// <summary>
		/// Parameter order puts cameraUID before clientIdent, the reverse of most other commands
		/// here that carry both, so positional callers have to keep this order.
		/// </summary>
		public DM_ReplyRequestCalcDomData(uint cameraUID, int clientIdent, float rotangle, float openVert, float openHorz, float focalCalc, float minDist, float maxDist, float gradient, float pan, float tilt, float magx)
			: base(XmlCommandID.DM_ReplyRequestCalcDomData)
		{
			this.cameraUID = cameraUID;
			this.clientIdent = clientIdent;
			this.rotangle = rotangle;
			this.openVert = openVert;
			this.openHorz = openHorz;
			this.focalCalc = focalCalc;
			this.minDist = minDist;
			this.maxDist = maxDist;
			this.gradient = gradient;
			this.pan = pan;
			this.tilt = tilt;
			this.magx = magx;
		}
	}
}
