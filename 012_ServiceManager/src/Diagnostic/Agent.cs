/*
 * Describes one polled device: its address, port, target and name, a list of numbered inputs, and
 * its polling and log intervals. Clone copies it together with fresh copies of each input.
 * CompareTo tells whether two agents hold identical settings, and ServiceSettings.IsEquals relies
 * on that result.
 */
#region usings

using ServiceManager;
using System;
using System.Collections.Generic;

#endregion usings

namespace Diagnostic
{
	public class Agent : ICloneable, IComparable<Agent>
	{
		#region members

		public const string DefaultAgentIP = "0.0.0.0";
		public const int DefaultAgentPort = 161;
		public const int DefaultAgentPollingInterval = 60;
		public const int DefaultAgentLogTime = 3600;

		public string AgentIP { get; set; }
		public int AgentPort { get; set; }
		public string AgentTarget { get; set; }
		public string AgentName { get; set; }
		public List<AgentInput> AgentInputList { get; set; }
		public int AgentPollingInterval { get; set; }
		public int AgentLogTime { get; set; }

		#endregion members

		#region constructors

		public Agent()
		{
            // AgentTarget and AgentName get no default and start as null.
            AgentIP = DefaultAgentIP;
			AgentPort = DefaultAgentPort;
            AgentPollingInterval = DefaultAgentPollingInterval;
			AgentLogTime = DefaultAgentLogTime;
            AgentInputList = new List<AgentInput>();
        }

        #endregion constructors

        #region methods

        public object Clone()
		{
			Agent ret = (Agent)MemberwiseClone();
			// Replaces the list that MemberwiseClone shares with one of cloned inputs, so the
			// copy's inputs can be edited on their own.
			ret.AgentInputList = new List<AgentInput>();

			foreach (AgentInput item in AgentInputList)
			{
				ret.AgentInputList.Add((AgentInput)item.Clone());
			}

			return ret;
		}

		/// <summary>
		/// Returns -1 at the first differing scalar field or input, returns 0 when everything
		/// matches, and never returns 1. Inputs are matched by position: for each input in other,
		/// the input at the same index in this list must have an equal InputNumber and
		/// InputDescription. The same inputs in a different order therefore count as different.
		/// </summary>
		public int CompareTo(Agent other)
		{
			if (AgentIP != other.AgentIP)
			{
				return -1;
			}

			if (AgentPort != other.AgentPort)
			{
				return -1;
			}

			if (AgentTarget != other.AgentTarget)
			{
				return -1;
			}

			if (AgentName != other.AgentName)
			{
				return -1;
			}

			if (AgentPollingInterval != other.AgentPollingInterval)
			{
				return -1;
			}

			if (AgentLogTime != other.AgentLogTime)
			{
				return -1;
			}

			if (AgentInputList.Count == other.AgentInputList.Count)
			{
				foreach (AgentInput input in other.AgentInputList)
				{
					if (input.InputNumber != AgentInputList[other.AgentInputList.IndexOf(input)].InputNumber)
					{
						return -1;
					}

					if (input.InputDescription != AgentInputList[other.AgentInputList.IndexOf(input)].InputDescription)
					{
						return -1;
					}
				}
			}
			else
			{
				return -1;
			}

			return 0;
		}

		#endregion methods
	}
}
