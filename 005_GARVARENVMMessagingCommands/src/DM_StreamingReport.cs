/*
 * Carries an array of StreamingReport entries as a DM_StreamingReport command. The array is kept
 * and returned by reference, with no copy and no null check.
 */
using System;
using System.Xml.Serialization;

namespace GARVAREN.VM.Messaging.Commands
{
	[Serializable]
	public class DM_StreamingReport : XmlCommand
	{
		private StreamingReport[] streamingReport;
		[SoapIgnore]
		public StreamingReport[] StreamingReport { get { return streamingReport; } }

		public DM_StreamingReport(StreamingReport[] streamingReport)
			: base(XmlCommandID.DM_StreamingReport)
		{
			this.streamingReport = streamingReport;
		}
	}
}
