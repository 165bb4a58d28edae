/*
 * Packages one operator action as an XmlCommand tagged CM_LogOperatorAction, along with the
 * management UID. The action is an int code plus four generic int slots and one string. The
 * constructor stores each argument in order, and the getters return them.
 */
using System;
using System.Xml.Serialization;

namespace GARVAREN.VM.Messaging.Commands
{
	/// <summary>
	/// Beschreibung für CM_LogOperatorAction.
	/// </summary>
	[Serializable()]
	public class CM_LogOperatorAction : XmlCommand
	{
		private uint managementUID = 0;
		private int logOperatorAction = 0;
		/// <summary>
		/// The four addData slots carry no fixed meaning in this class. The constructor copies them
		/// by position, so swapped arguments at a call site go unnoticed.
		/// </summary>
		private int addData1 = 0; 
		private int addData2 = 0; 
		private int addData3 = 0; 
		private int addData4 = 0; 
		/// <summary>
		/// This value is empty only until the constructor runs, and a null addString is kept as
		/// null.
		/// </summary>
		private string addString = "";

		[SoapIgnore]
		public uint ManagementUID
		{
			get
			{
				return this.managementUID;
			}
		}

		[SoapIgnore]
		public int LogOperatorAction
		{
			get
			{
				return this.logOperatorAction;
			}
		}

		[SoapIgnore]
		public int AddData1
		{
			get
			{
				return this.addData1;
			}
		}

		[SoapIgnore]
		public int AddData2
		{
			get
			{
				return this.addData2;
			}
		}

		[SoapIgnore]
		public int AddData3
		{
			get
			{
				return this.addData3;
			}
		}

		[SoapIgnore]
		public int AddData4
		{
			get
			{
				return this.addData4;
			}
		}

		[SoapIgnore]
		public string AddString
		{
			get
			{
				return this.addString;
			}
		}

		public CM_LogOperatorAction(uint managementUID, int logOperatorAction, int addData1, int addData2, int addData3, int addData4, string addString) : 
			base(XmlCommandID.CM_LogOperatorAction)
		{
			this.managementUID = managementUID;
			this.logOperatorAction = logOperatorAction;
			this.addData1 = addData1;
			this.addData2 = addData2;
			this.addData3 = addData3;
			this.addData4 = addData4;
			this.addString = addString;
		}
	}
}
