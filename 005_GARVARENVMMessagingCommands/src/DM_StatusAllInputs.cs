/*
 * Carries an InputStatusEntry array as a DM_StatusAllInputs command. The array is stored and
 * returned by reference, and a null array stays null.
 */
using System;
using System.Xml.Serialization;

namespace GARVAREN.VM.Messaging.Commands
{
	[Serializable]
	public class DM_StatusAllInputs : XmlCommand
	{
		private InputStatusEntry[] inputStatusList;
		[SoapIgnore]
		public InputStatusEntry[] InputStatusList { get { return inputStatusList; } }

		public DM_StatusAllInputs(InputStatusEntry[] inputStatusList)
			: base(XmlCommandID.DM_StatusAllInputs)
		{
			this.inputStatusList = inputStatusList;
		}
	}
}
