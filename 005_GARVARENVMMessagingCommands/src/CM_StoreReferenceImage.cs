using System;
using System.Xml.Serialization;
using System.ComponentModel;

namespace GARVAREN.VM.Messaging.Commands
{
	/// <summary>
	/// Message name: <c>CM_StoreReferenceImage</c>
	/// <para>
	/// Message code: <c>1174</c>
	/// </para>
    /// <para>
    /// Message kind: Command Message
    /// </para>
	/// <para>
	/// Description:
	/// <br></br>
	/// Store reference image
	/// </para>
	/// <para>
	/// Expected response messages: none
	/// </para>
	/// </summary>
	[Serializable]
	public class CM_StoreReferenceImage : XmlCommand
	{
		/// <summary>
		/// The class is CM_StoreReferenceImage even though the file is named
		/// CM_CheckStore_ReferenceImage; look it up by class name, not by file name.
		/// </summary>
		private uint managementUID;
		private uint cameraUID;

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

        /// <summary>
        /// Message name: CM_StoreReferenceImage
        /// <para>
        /// Message code: 1174
        /// </para>
        /// <para>
        /// Message kind: Command Message
        /// </para>
        /// <para>
        /// Description:
        /// <br></br>
        /// Store reference image
        /// </para>
        /// <para>
        /// Expected response messages: none
        /// </para>
        /// </summary>
        /// <param name="managementUID">'State this client is managed by'</param>
        /// <param name="cameraUID">'DeviceServerUID of the camera'</param>
		public CM_StoreReferenceImage(uint managementUID, uint cameraUID) : base(XmlCommandID.CM_StoreReferenceImage)
		{
            // Both UIDs are stored unchecked, and zero is accepted like any other value.
            this.managementUID = managementUID;
            this.cameraUID = cameraUID;
        }

    }

}
