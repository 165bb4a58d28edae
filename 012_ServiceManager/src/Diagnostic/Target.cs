/*
 * Describes one named target with its lists of OID entries and trap entries. Clone copies the
 * target together with fresh copies of every entry. CompareTo reports whether two targets match in
 * name and in every entry field, and VMTargets.IsEquals uses that result.
 */
#region usings

using ServiceManager;
using System;
using System.Collections.Generic;

#endregion usings

namespace Diagnostic
{
    public class Target : ICloneable, IComparable<Target>
    {
        #region members

        public string TargetName { get; set; }

        public List<OIDEntry> OIDEntryList { get; set; }

        public List<TrapEntry> TrapEntryList { get; set; }

        #endregion members

        #region constructors

        /// <summary>
        /// TargetName gets no value here and starts as null. Only the two lists are created, so a
        /// new target has empty, non-null lists.
        /// </summary>
        public Target()
        {
            OIDEntryList = new List<OIDEntry>();
            TrapEntryList = new List<TrapEntry>();
        }

        #endregion constructors

        #region methods

        public object Clone()
        {
            // The clone first shares both lists with the original. Each list is replaced by a new
            // list of cloned entries, so edits to the copy's entries stay separate.
            Target ret = (Target)MemberwiseClone();
            ret.OIDEntryList = new List<OIDEntry>();

            foreach (OIDEntry item in OIDEntryList)
            {
                ret.OIDEntryList.Add((OIDEntry)item.Clone());
            }

            ret.TrapEntryList = new List<TrapEntry>();

            foreach (TrapEntry item in TrapEntryList)
            {
                ret.TrapEntryList.Add((TrapEntry)item.Clone());
            }

            return ret;
        }

        /// <summary>
        /// Returns -1 on the first difference and 0 when everything matches. It never returns 1, so
        /// it expresses equality only. A null other, or a null list on either side, throws
        /// NullReferenceException.
        /// </summary>
        public int CompareTo(Target other)
        {
            if (TargetName != other.TargetName)
            {
                return -1;
            }

            // Entries are paired by position. For each entry in other, IndexOf gives its index i
            // by reference, since OIDEntry does not override Equals, and entry i of this list must
            // match it in all eleven fields. If two entries are swapped in one list, the
            // comparison returns -1 unless the swapped entries are identical.
            if (OIDEntryList.Count == other.OIDEntryList.Count)
            {
                foreach (OIDEntry oidEntry in other.OIDEntryList)
                {
                    if (oidEntry.OID != OIDEntryList[other.OIDEntryList.IndexOf(oidEntry)].OID)
                    {
                        return -1;
                    }

                    if (oidEntry.Index != OIDEntryList[other.OIDEntryList.IndexOf(oidEntry)].Index)
                    {
                        return -1;
                    }

                    if (oidEntry.MIBFile != OIDEntryList[other.OIDEntryList.IndexOf(oidEntry)].MIBFile)
                    {
                        return -1;
                    }

                    if (oidEntry.Name != OIDEntryList[other.OIDEntryList.IndexOf(oidEntry)].Name)
                    {
                        return -1;
                    }

                    if (oidEntry.InputOffset != OIDEntryList[other.OIDEntryList.IndexOf(oidEntry)].InputOffset)
                    {
                        return -1;
                    }

                    if (oidEntry.Operation1 != OIDEntryList[other.OIDEntryList.IndexOf(oidEntry)].Operation1)
                    {
                        return -1;
                    }

                    if (oidEntry.Operation1Value != OIDEntryList[other.OIDEntryList.IndexOf(oidEntry)].Operation1Value)
                    {
                        return -1;
                    }

                    // UseOperation2 does not gate the checks after it: Logic, Operation2 and
                    // Operation2Value must match even when the flag is false.
                    if (oidEntry.UseOperation2 != OIDEntryList[other.OIDEntryList.IndexOf(oidEntry)].UseOperation2)
                    {
                        return -1;
                    }

                    if (oidEntry.Logic != OIDEntryList[other.OIDEntryList.IndexOf(oidEntry)].Logic)
                    {
                        return -1;
                    }

                    if (oidEntry.Operation2 != OIDEntryList[other.OIDEntryList.IndexOf(oidEntry)].Operation2)
                    {
                        return -1;
                    }

                    if (oidEntry.Operation2Value != OIDEntryList[other.OIDEntryList.IndexOf(oidEntry)].Operation2Value)
                    {
                        return -1;
                    }
                }
            }
            else
            {
                return -1;
            }

            // Trap entries follow the same positional rule and compare TrapOID, Name, Index,
            // Specific, InputOffset and MIBFile. A count mismatch returns -1 before any entry is
            // examined.
            if (TrapEntryList.Count == other.TrapEntryList.Count)
            {
                foreach (TrapEntry trapEntry in other.TrapEntryList)
                {
                    if (trapEntry.TrapOID != TrapEntryList[other.TrapEntryList.IndexOf(trapEntry)].TrapOID)
                    {
                        return -1;
                    }

                    if (trapEntry.Name != TrapEntryList[other.TrapEntryList.IndexOf(trapEntry)].Name)
                    {
                        return -1;
                    }

                    if (trapEntry.Index != TrapEntryList[other.TrapEntryList.IndexOf(trapEntry)].Index)
                    {
                        return -1;
                    }

                    if (trapEntry.Specific != TrapEntryList[other.TrapEntryList.IndexOf(trapEntry)].Specific)
                    {
                        return -1;
                    }

                    if (trapEntry.InputOffset != TrapEntryList[other.TrapEntryList.IndexOf(trapEntry)].InputOffset)
                    {
                        return -1;
                    }

                    if (trapEntry.MIBFile != TrapEntryList[other.TrapEntryList.IndexOf(trapEntry)].MIBFile)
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
