/*
 * Carries five on/off switches that choose which kinds of analytics metadata are shown, and each
 * switch defaults to true. Clone returns a fully independent copy, because every field is a bool.
 */
using System;

namespace AnalyticsStreamingServer
{
	public class MetadataFilterParameter : ICloneable
	{
		#region members

		public const bool DefaultPreAlarmObjects = true;
		public const bool DefaultSleepingObjects = true;
		public const bool DefaultObjectTraces = true;
		public const bool DefaultDetectionZones = true;
		public const bool DefaultShowDiagnosticInfo = true;

		public bool PreAlarmObjects { get; set; }
		public bool SleepingObjects { get; set; }
		public bool ObjectTraces { get; set; }
		public bool DetectionZones { get; set; }
		public bool ShowDiagnosticInfo { get; set; }

		#endregion members

		#region constructors

		public MetadataFilterParameter()
		{
			PreAlarmObjects = DefaultPreAlarmObjects;
			SleepingObjects = DefaultSleepingObjects;
			ObjectTraces = DefaultObjectTraces;
			DetectionZones = DefaultDetectionZones;
			ShowDiagnosticInfo = DefaultShowDiagnosticInfo;
		}

		#endregion constructors

		#region methods

		public object Clone() => MemberwiseClone();

		#endregion methods
	}
}
