/*
 * Carries, for one camera, five current floats (xNorm, yNorm, zNorm, hNorm, wNorm), three
 * predicted floats (xNormPredict, yNormPredict, zNormPredict), an integer domPosMode3D and a
 * leftDetArea flag. The constructor copies all eleven arguments in parameter order, and the
 * getters return them unchanged. Nothing is scaled or range-checked. Tagged
 * XmlCommandID.MD_SetDom3DPosition.
 */
using System;
using System.Xml.Serialization;
using GARVAREN.VM.CommonEnums;

namespace GARVAREN.VM.Messaging.Commands
{
	[Serializable]
	public class MD_SetDom3DPosition : XmlCommand
	{
		uint cameraUID;
		float xNorm;
		float yNorm;
		float zNorm;
		float hNorm;
		float wNorm;
		float xNormPredict;
		float yNormPredict;
		float zNormPredict;
		int domPosMode3D;
		bool leftDetArea;

		[SoapIgnore]
		public uint CameraUID 
		{
			get { return cameraUID; }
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
		
		[SoapIgnore]
		public float XNormPredict 
		{
			get { return xNormPredict; }
		}
		
		[SoapIgnore]
		public float YNormPredict 
		{
			get { return yNormPredict; }
		}
		
		[SoapIgnore]
		public float ZNormPredict 
		{
			get { return zNormPredict; }
		}
		
		[SoapIgnore]
		public int DomPosMode3D 
		{
			get { return domPosMode3D; }
		}
		
		[SoapIgnore]
		public bool LeftDetArea 
		{
			get { return leftDetArea; }
		}
		
		/// <summary>
		/// Eight float parameters follow one another, so a misordered call is invisible to the
		/// compiler. The current x, y, z, h and w come first, then the three predicted values.
		/// </summary>
		public MD_SetDom3DPosition(uint cameraUID, float xNorm, float yNorm, float zNorm, float hNorm, float wNorm,
			float xNormPredict, float yNormPredict, float zNormPredict, int domPosMode3D, bool leftDetArea)
			:base(XmlCommandID.MD_SetDom3DPosition)
		{
			this.cameraUID = cameraUID;
			this.xNorm = xNorm;
			this.yNorm = yNorm;
			this.zNorm = zNorm;
			this.hNorm = hNorm;
			this.wNorm = wNorm;
			this.xNormPredict = xNormPredict;
			this.yNormPredict = yNormPredict;
			this.zNormPredict = zNormPredict;
			this.domPosMode3D = domPosMode3D;
			this.leftDetArea = leftDetArea;
		}

	}
}
