/*
 * Holds the target list as a settings object: a public field for XML, and an XmlIgnore'd
 * targetList alias that carries the display attributes. IsEquals reports whether another instance
 * has the same targets in the same order. Clone makes a copy with independently cloned targets.
 */
#region usings

using ServiceManager;
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

#endregion usings

namespace Diagnostic
{
    public class VMTargets : GlobalizedSettings, ICloneable
    {
        public List<Target> TargetList = new List<Target>();

        [XmlIgnore]
        [GlobalizedProperty("SettingsDiagnosticCategory", "SettingsDescriptionDiagnosticTargetList", "SettingsNameDiagnosticTargetList")]
        public List<Target> targetList
        {
            get => TargetList;
            set => TargetList = value;
        }

        public bool IsEquals(VMTargets settings)
        {
            // Targets are compared position by position through Target.CompareTo. A different
            // count, or any -1 result, yields false, so the same targets in another order also
            // yield false.
            if (this.TargetList.Count == settings.TargetList.Count)
            {
                foreach (Target target in this.TargetList)
                {
                    if (target.CompareTo(settings.TargetList[this.TargetList.IndexOf(target)]) == -1)
                    {
                        return false;
                    }
                }
            }
            else
            {
                return false;
            }

            return true;
        }

        public object Clone()
        {
            VMTargets ret = (VMTargets)MemberwiseClone();
            ret.TargetList = new List<Target>();

            foreach (Target item in TargetList)
            {
                ret.TargetList.Add((Target)item.Clone());
            }

            return ret;
        }
    }
}
