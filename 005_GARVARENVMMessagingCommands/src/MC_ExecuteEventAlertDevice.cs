/*
 * Bundles a request under the MC_ExecuteEventAlertDevice command ID: the management UID, an alert
 * device's type and UID, an action type, and four int slots plus two string slots for action
 * arguments. The constructor copies every argument into a private field, and the getter-only
 * properties hand them back unchanged.
 */
using System;
using System.Xml.Serialization;

namespace GARVAREN.VM.Messaging.Commands
{
	[Serializable]
	public class MC_ExecuteEventAlertDevice : XmlCommand
	{
		private uint managementUID;

        private int  alertDeviceType;

        private uint alertDeviceUID;

        private int  eventActionType;

        /// <summary>
        /// The four int slots and two string slots have no fixed meaning in this class. Slots the
        /// caller does not need still hold whatever was passed and travel with the message.
        /// </summary>
        private int  eventActionInt1;

        private int  eventActionInt2;

        private int  eventActionInt3;

        private int  eventActionInt4;

		/// <summary>
		/// The strings are stored by reference as given, including null or empty values; nothing
		/// here checks them.
		/// </summary>
		private string eventActionSting1;

		private string eventActionSting2;

        [SoapIgnore]	
		public uint ManagementUID
		{
			get	{	return this.managementUID;	}
		}

        [SoapIgnore]	
		public int AlertDeviceType
		{
			get	{	return this.alertDeviceType;	}
		}

        [SoapIgnore]	
		public uint AlertDeviceUID
		{
			get	{	return this.alertDeviceUID;	}
		}

        [SoapIgnore]	
		public int EventActionType
		{
			get	{	return this.eventActionType;	}
		}

        [SoapIgnore]	
		public int EventActionInt1
		{
			get	{	return this.eventActionInt1;	}
		}

        [SoapIgnore]	
		public int EventActionInt2
		{
			get	{	return this.eventActionInt2;	}
		}

        [SoapIgnore]	
		public int EventActionInt3
		{
			get	{	return this.eventActionInt3;	}
		}

        [SoapIgnore]	
		public int EventActionInt4
		{
			get	{	return this.eventActionInt4;	}
		}

        [SoapIgnore]	
        public string EventActionSting1
        {
            get { return this.eventActionSting1; }
        }

        [SoapIgnore]	
        public string EventActionSting2
        {
            get { return this.eventActionSting2; }
        }


		/// <summary>
		/// Ten positional arguments, including four adjacent ints and two adjacent strings, mean a
		/// swapped pair compiles silently. Keep call sites in exactly this order.
		/// </summary>
		public MC_ExecuteEventAlertDevice(uint managementUID, int alertDeviceType, uint alertDeviceUID, int eventActionType, int eventActionInt1, int eventActionInt2, int eventActionInt3, int eventActionInt4, string eventActionSting1, string eventActionSting2) 
			: base(XmlCommandID.MC_ExecuteEventAlertDevice)
		{
			this.managementUID = managementUID;
			this.alertDeviceType = alertDeviceType;
			this.alertDeviceUID = alertDeviceUID;
			this.eventActionType = eventActionType;
			this.eventActionInt1 = eventActionInt1;
			this.eventActionInt2 = eventActionInt2;
			this.eventActionInt3 = eventActionInt3;
			this.eventActionInt4 = eventActionInt4;
			this.eventActionSting1 = eventActionSting1;
			this.eventActionSting2 = eventActionSting2;
		}
	}

}
