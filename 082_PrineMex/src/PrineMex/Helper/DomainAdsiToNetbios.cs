/*
 * Holds one process-wide, case-insensitive map from ADSI path strings to NetBIOS domain names,
 * guarded by a single lock. SetDomainAdsiToNetbios replaces the whole map, and GetDomainNetBios
 * returns the stored name, or null for a blank or unknown path.
 */
using System;
using System.Collections.Generic;
using PrineMex.Utilities.ELinq;

namespace PrineMex.Helper
{
    public static class DomainAdsiToNetbios
    {
        private static readonly Dictionary<string, string> _domainAdsiToNetbios = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        private static readonly object _lock = new object();
        public static string GetDomainNetBios(string adsiPath)
        {
            if (string.IsNullOrWhiteSpace(adsiPath))
            {
                return null;
            }
            lock (_lock)
            {
                return !_domainAdsiToNetbios.ContainsKey(adsiPath) ? null : _domainAdsiToNetbios[adsiPath];
            }
        }

        public static void SetDomainAdsiToNetbios(Dictionary<string, string> domainAdsiToNetbios)
        {
            lock (_lock)
            {
                // Clearing first makes each call a full replacement rather than a merge; both
                // steps hold the lock, so a lookup never sees a half-filled map.
                _domainAdsiToNetbios.Clear();
                _domainAdsiToNetbios.AddRange(domainAdsiToNetbios, true);
            }
        }
    }
}
