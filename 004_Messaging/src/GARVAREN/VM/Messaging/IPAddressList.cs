/*
 * Keeps a lock-guarded list of IP addresses, each either permanent or expiring a set number of
 * seconds after it was last added, and answers membership through the IIPAddressFilter interface.
 * Entries measure age with Stopwatch ticks, so expiry follows elapsed time rather than changes to
 * the wall clock. Add, Remove and ToString first prune expired entries under the same lock, while
 * Contains removes only the matching entry if it has expired. An address appears at most once,
 * because Add refreshes an existing entry instead of appending a second one.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Net;
using System.Text;

namespace GARVAREN.VM.Messaging
{
    // IP Address list entry
    internal class IPAddressListEntry
    {
        /// <summary>
        /// A separate instance made by reparsing the given address's text; all lookups compare
        /// against it through IPAddress.Equals.
        /// </summary>
        private readonly IPAddress _ip;
        private Int64 _timestamp;
        /// <summary>
        /// Negative means the entry never expires; zero or more is the lifetime in seconds, counted
        /// from _timestamp.
        /// </summary>
        private Int32 _expireInSeconds;

        public IPAddressListEntry(IPAddress ip, Int32 expireInSeconds)
        {
            IPAddress.TryParse(ip.ToString(), out _ip); // IPv4/6 as IPv6 address format - string for safety
            _timestamp = 0;
            _expireInSeconds = -1; // must be

            Update(expireInSeconds);
        }

        public void Update(Int32 expireInSeconds)
        {
            _timestamp = Stopwatch.GetTimestamp();
            // Any negative input is stored as -1, so every caller's "no expiry" value behaves the
            // same. Each call also restarts the clock, so re-adding an address extends its
            // lifetime or makes it permanent.
            _expireInSeconds = (expireInSeconds > -1 ? expireInSeconds : -1);
        }

        public Boolean IsExpired()
        {
            if (_expireInSeconds < 0) { return false; }
            // Elapsed ticks divided by Frequency give whole seconds, truncated. With a 10-second
            // lifetime, an entry aged 9.9 s reads 9 and is still live; it expires once 10 full
            // seconds pass. A zero lifetime is expired at once.
            return ((((Stopwatch.GetTimestamp() - _timestamp) / Stopwatch.Frequency) >= _expireInSeconds));
        }

        public Boolean Equals(IPAddress comparand)
        {
            return _ip.Equals(comparand);
        }

        public override string ToString()
        {
            if (_expireInSeconds < 0) { return _ip.ToString(); } // Static

            // Remaining whole seconds. A 30-second entry aged 12.7 s gives 30 - 12 = 18. Zero or
            // less is printed as how long ago the entry lapsed.
            Int64 secs = _expireInSeconds - ((Stopwatch.GetTimestamp() - _timestamp) / Stopwatch.Frequency);
            if (secs <= 0) { return String.Format("{0}, Expired ({1} sec. ago)", _ip.ToString(), (secs * -1)); }

            DateTime utcExpire = DateTime.UtcNow.AddSeconds(secs);
            return String.Format("{0}, Expire on: {1:0000}/{2:00}/{3:00} {4:00}:{5:00}:{6:00} UTC (in: {7} sec.)", _ip.ToString(), utcExpire.Year, utcExpire.Month, utcExpire.Day, utcExpire.Hour, utcExpire.Minute, utcExpire.Second, secs);
        }
    }

    // Representation of IP address list
    public class IPAddressList : IIPAddressFilter
    {
        private object _interfaceLock = new object();
        private List<IPAddressListEntry> _data = new List<IPAddressListEntry>(64);

        public override string ToString()
        {
            lock (_interfaceLock)
            {
                // Pruning first means the text lists only live entries, each on its own
                // CRLF-terminated line.
                RemoveExpiredItems();

                StringBuilder ret = new StringBuilder();
                Int32 cnt = _data.Count;
                for (Int32 i = 0; i < cnt; i++)
                {
                    ret.AppendFormat("{0}\r\n", _data[i].ToString());
                }
                return ret.ToString();
            }
        }

        public void Add(IPAddress item)
        {
            Add(item, -1);
        }

        public void Add(IPAddress item, Int32 expireInSeconds)
        {
            // A null address is ignored rather than stored.
            if (item == null) { return; }

            lock (_interfaceLock)
            {
                RemoveExpiredItems();

                Int32 cnt = _data.Count;
                for (Int32 i = 0; i < cnt; i++)
                {
                    // On a match, the existing entry's timestamp and lifetime are refreshed
                    // instead of adding a duplicate.
                    if (_data[i].Equals(item))
                    {
                        _data[i].Update(expireInSeconds);
                        return;
                    }
                }
                _data.Add(new IPAddressListEntry(item, expireInSeconds));
            }
        }

        public void Remove(IPAddress item)
        {
            lock (_interfaceLock)
            {
                RemoveExpiredItems();

                Int32 cnt = _data.Count;
                if (item != null && cnt > 0)
                {
                    // Add keeps addresses unique, so stopping at the first match removes the
                    // address completely.
                    for (Int32 i = 0; i < cnt; i++)
                    {
                        if (_data[i].Equals(item))
                        {
                            _data.RemoveAt(i);
                            return;
                        }
                    }
                }
            }
        }

        public void Clear()
        {
            // Removes permanent and expiring entries alike, without pruning first.
            lock (_interfaceLock) { _data.Clear(); }
        }

        public Boolean Contains(IPAddress item)
        {
            if (item == null) { return false; }

            lock (_interfaceLock) 
            {
                Int32 cnt = _data.Count;

                for (Int32 i = 0; i < cnt; i++)
                {
                    if (_data[i].Equals(item))
                    {
                        // Contains does not prune the whole list. An expired match is removed here
                        // and reported as absent, so callers never see a lapsed address as
                        // present.
                        if (_data[i].IsExpired())
                        {
                            _data.RemoveAt(i);
                            return false;
                        }
                        return true;
                    }
                }
            } 
            return false;
        }

        /// <summary>
        /// The caller must already hold _interfaceLock. After RemoveAt, the following entries shift
        /// down one place, so both the index and the count are stepped back to revisit the same
        /// slot.
        /// </summary>
        private void RemoveExpiredItems()
        {
            Int32 cnt = _data.Count;
            for (Int32 i = 0; i < cnt; i++)
            {
                if (_data[i].IsExpired())
                {
                    _data.RemoveAt(i);
                    cnt--;
                    i--;
                }
            }
        }
    }

    // Representation for IP address list
    public interface IIPAddressFilter
    {
        /// <summary>
        /// Check if IP address is contained in the list.
        /// </summary>
        /// <param name="item">The IP to chek.</param>
        /// <returns>True if list does contin IP address, otherwise false.</returns>
        Boolean Contains(IPAddress item);
    }
}
