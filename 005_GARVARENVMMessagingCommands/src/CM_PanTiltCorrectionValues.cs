using System;
using System.Xml.Serialization;
using System.ComponentModel;

namespace GARVAREN.VM.Messaging.Commands
{
	/// <summary>
	/// Message name: <c>CM_PanTiltCorrectionValues</c>
	/// <para>
	/// Message code: <c>1175</c>
	/// </para>
    /// <para>
    /// Message kind: Command Message
    /// </para>
	/// <para>
	/// Description:
	/// <br></br>
	/// PanTilt correction values
	/// </para>
	/// <para>
	/// Expected response messages: none
	/// </para>
	/// </summary>
	[Serializable]
	public class CM_PanTiltCorrectionValues : XmlCommand
	{
		/// <summary>
		/// The four correction values are taken at pan 0, 90, 180 and 270 degrees, one each in
		/// quarter turns, in degrees.
		/// </summary>
		private uint managementUID;
		private uint cameraUID;
		/// <summary>
		/// A float keeps fractional degrees, for example 0.25 for a quarter of a degree of
		/// correction at pan position 0.
		/// </summary>
		private float ptCorrectionGradPan0;
		private float ptCorrectionGradPan90;
		private float ptCorrectionGradPan180;
		private float ptCorrectionGradPan270;

		/// <value>
		/// Element name: ManagementUID
		/// <para>
		/// Description: State this client is managed by
		/// </para>
		/// </value>
		[SoapIgnore]
		public uint ManagementUID
		{
			get { return this.managementUID; }
		}
		
		/// <value>
		/// Element name: CameraUID
		/// <para>
		/// Description: DeviceServerUID of the camera
		/// </para>
		/// </value>
		[SoapIgnore]
		public uint CameraUID
		{
			get { return this.cameraUID; }
		}
		
		/// <value>
		/// Element name: PTCorrectionGradPan0
		/// <para>
		/// Description: 
		/// <br></br>
		/// PanTilt correction values in degree relative to pan position 0°
		/// </para>
		/// </value>
		[SoapIgnore]
		public float PTCorrectionGradPan0
		{
			get { return this.ptCorrectionGradPan0; }
		}
		
		/// <value>
		/// Element name: PTCorrectionGradPan90
		/// <para>
		/// Description: 
		/// <br></br>
		/// PanTilt correction values in degree relative to pan position 90°
		/// </para>
		/// </value>
		[SoapIgnore]
		public float PTCorrectionGradPan90
		{
			get { return this.ptCorrectionGradPan90; }
		}
		
		/// <value>
		/// Element name: PTCorrectionGradPan180
		/// <para>
		/// Description: 
		/// <br></br>
		/// PanTilt correction values in degree relative to pan position 180°
		/// </para>
		/// </value>
		[SoapIgnore]
		public float PTCorrectionGradPan180
		{
			get { return this.ptCorrectionGradPan180; }
		}
		
		/// <value>
		/// Element name: PTCorrectionGradPan270
		/// <para>
		/// Description: 
		/// <br></br>
		/// PanTilt correction values in degree relative to pan position 270°
		/// </para>
		/// </value>
		[SoapIgnore]
		public float PTCorrectionGradPan270
		{
			get { return this.ptCorrectionGradPan270; }
		}

        /// <summary>
        /// Message name: CM_PanTiltCorrectionValues
        /// <para>
        /// Message code: 1175
        /// </para>
        /// <para>
        /// Message kind: Command Message
        /// </para>
        /// <para>
        /// Description:
        /// <br></br>
        /// PanTilt correction values
        /// </para>
        /// <para>
        /// Expected response messages: none
        /// </para>
        /// </summary>
        /// <param name="managementUID">'State this client is managed by'</param>
        /// <param name="cameraUID">'DeviceServerUID of the camera'</param>
        /// <param name="ptCorrectionGradPan0">'PanTilt correction values in degree relative to pan position 0°'</param>
        /// <param name="ptCorrectionGradPan90">'PanTilt correction values in degree relative to pan position 90°'</param>
        /// <param name="ptCorrectionGradPan180">'PanTilt correction values in degree relative to pan position 180°'</param>
        /// <param name="ptCorrectionGradPan270">'PanTilt correction values in degree relative to pan position 270°'</param>
		public CM_PanTiltCorrectionValues(uint managementUID, uint cameraUID, float ptCorrectionGradPan0, float ptCorrectionGradPan90, float ptCorrectionGradPan180, float ptCorrectionGradPan270) : base(XmlCommandID.CM_PanTiltCorrectionValues)
		{
            // The values are stored in argument order; passing the 90 and 270 values the wrong way
            // round compiles without error, since all four are floats.
            this.managementUID = managementUID;
            this.cameraUID = cameraUID;
            this.ptCorrectionGradPan0 = ptCorrectionGradPan0;
            this.ptCorrectionGradPan90 = ptCorrectionGradPan90;
            this.ptCorrectionGradPan180 = ptCorrectionGradPan180;
            this.ptCorrectionGradPan270 = ptCorrectionGradPan270;
        }

    }

}
