/*
 * Reports camera status under the MC_StatusCamera command ID: the management and camera UIDs, a
 * camera state, a video/audio state and a program action code. The constructor stores each value,
 * and the properties expose them read-only.
 */
using System;
using System.Xml.Serialization;

namespace GARVAREN.VM.Messaging.Commands
{
	[Serializable]
	public class MC_StatusCamera : XmlCommand
	{
		private uint managementUID;

		private uint cameraUID;

		private uint cameraState;

		private uint videoAudioState;

        /// <summary>
        /// programAction is an int, while the two state fields are uints, so a negative action code
        /// is accepted here but the states cannot be negative.
        /// </summary>
        private int programAction;		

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
		public uint CameraState
		{
			get	{	return this.cameraState;	}
		}

        [SoapIgnore]	
		public uint VideoAudioState
		{
			get	{	return this.videoAudioState;	}
		}

        [SoapIgnore]	
        public int ProgramAction
        {
            get { return this.programAction; }
        }


		public MC_StatusCamera(uint managementUID, uint cameraUID, uint cameraState, uint videoAudioState, int programAction) 
			: base(XmlCommandID.MC_StatusCamera)
		{
			this.managementUID = managementUID;
			this.cameraUID = cameraUID;
			this.cameraState = cameraState;
			this.videoAudioState = videoAudioState;
            this.programAction = programAction;
			
		}
	}

}
