using System;
using System.Xml.Serialization;
using System.ComponentModel;

namespace GARVAREN.VM.Messaging.Commands
{
	/// <summary>
	/// Message name: <c>CM_DigitalZoomAction</c>
	/// <para>
	/// Message code: <c>1530</c>
	/// </para>
    /// <para>
    /// Message kind: Command Message
    /// </para>
	/// <para>
	/// Description:
	/// <br></br>
	/// Perform digital zoom action
	/// </para>
	/// <para>
	/// Expected response messages: none
	/// </para>
	/// </summary>
	[Serializable]
	public class CM_DigitalZoomAction : XmlCommand
	{
		private uint managementUID;
		private uint cameraUID;
		/// <summary>
		/// The range rule is: 1..5 is a Digital Zoom Panel slot, 6..10 is VideoOut or the onboard
		/// display, and 0 covers every other case. Nothing here enforces it.
		/// </summary>
		private uint dzPosNumber;
		/// <summary>
		/// The name is limited to 39 characters; with its terminating zero that makes 40 bytes. The
		/// constructor does not trim the name or check its length.
		/// </summary>
		private string dzPosName;
		private bool dzClearPos;
		/// <summary>
		/// The rectangle runs from left=DZPosX, top=DZPosY and measures DZWidth by DZHeight. For
		/// example 100,50,320,240 covers x 100..419.
		/// </summary>
		private uint dzPosX;
		private uint dzPosY;
		private uint dzWidth;
		private uint dzHeight;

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
		/// Element name: DZPosNumber
		/// <para>
		/// Description: 
		/// <br></br>
		/// Position number: 1..5 in Digital Zoom Panel, 6..10 in VideoOut and onboard display of cameras with display DigitalZoom, 0 for all other cases
		/// </para>
		/// </value>
		[SoapIgnore]
		public uint DZPosNumber
		{
			get { return this.dzPosNumber; }
		}
		
		/// <value>
		/// Element name: DZPosName
		/// <para>
		/// Description: Position name: ASCII string of variable length with terminating zero, limits: min=0, max=39
		/// </para>
		/// </value>
		[SoapIgnore]
		public string DZPosName
		{
			get { return this.dzPosName; }
		}
		
		/// <value>
		/// Element name: DZClearPos
		/// <para>
		/// Description: Clear position
		/// </para>
		/// </value>
		[SoapIgnore]
		public bool DZClearPos
		{
			get { return this.dzClearPos; }
		}
		
		/// <value>
		/// Element name: DZPosX
		/// <para>
		/// Description: Left
		/// </para>
		/// </value>
		[SoapIgnore]
		public uint DZPosX
		{
			get { return this.dzPosX; }
		}
		
		/// <value>
		/// Element name: DZPosY
		/// <para>
		/// Description: Top
		/// </para>
		/// </value>
		[SoapIgnore]
		public uint DZPosY
		{
			get { return this.dzPosY; }
		}
		
		/// <value>
		/// Element name: DZWidth
		/// <para>
		/// Description: Width
		/// </para>
		/// </value>
		[SoapIgnore]
		public uint DZWidth
		{
			get { return this.dzWidth; }
		}
		
		/// <value>
		/// Element name: DZHeight
		/// <para>
		/// Description: Height
		/// </para>
		/// </value>
		[SoapIgnore]
		public uint DZHeight
		{
			get { return this.dzHeight; }
		}

        /// <summary>
        /// Message name: CM_DigitalZoomAction
        /// <para>
        /// Message code: 1530
        /// </para>
        /// <para>
        /// Message kind: Command Message
        /// </para>
        /// <para>
        /// Description:
        /// <br></br>
        /// Perform digital zoom action
        /// </para>
        /// <para>
        /// Expected response messages: none
        /// </para>
        /// </summary>
        /// <param name="managementUID">'State this client is managed by'</param>
        /// <param name="cameraUID">'DeviceServerUID of the camera'</param>
        /// <param name="dzPosNumber">'Position number: 1..5 in Digital Zoom Panel, 6..10 in VideoOut and onboard display of cameras with display DigitalZoom, 0 for all other cases'</param>
        /// <param name="dzPosName">'Position name: ASCII string of variable length with terminating zero, limits: min=0, max=39'</param>
        /// <param name="dzClearPos">'Clear position'</param>
        /// <param name="dzPosX">'Left'</param>
        /// <param name="dzPosY">'Top'</param>
        /// <param name="dzWidth">'Width'</param>
        /// <param name="dzHeight">'Height'</param>
		public CM_DigitalZoomAction(uint managementUID, uint cameraUID, uint dzPosNumber, string dzPosName, bool dzClearPos, uint dzPosX, uint dzPosY, uint dzWidth, uint dzHeight) : base(XmlCommandID.CM_DigitalZoomAction)
		{
            // DZClearPos and the rectangle are stored independently; no check ties them together.
            this.managementUID = managementUID;
            this.cameraUID = cameraUID;
            this.dzPosNumber = dzPosNumber;
            this.dzPosName = dzPosName;
            this.dzClearPos = dzClearPos;
            this.dzPosX = dzPosX;
            this.dzPosY = dzPosY;
            this.dzWidth = dzWidth;
            this.dzHeight = dzHeight;
        }

    }

}
