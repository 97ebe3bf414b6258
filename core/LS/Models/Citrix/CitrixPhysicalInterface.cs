/*
 * Holds one host interface as plain settable properties with no logic. Addresses and Speed are
 * text, while Mtu is an int that is 0 when unset.
 */
using System;

namespace LS.Models.Citrix
{
    /// <summary>A physical network interface of a XenServer host (tblCitrixPhysicalInterface).</summary>
    public class CitrixPhysicalInterface
    {
        public string DeviceName { get; set; }
        public string Mac { get; set; }
        public string Ip { get; set; }
        public string Netmask { get; set; }
        public string Gateway { get; set; }
        public string Dns { get; set; }
        public string Vendor { get; set; }
        public string Speed { get; set; }
        public int Mtu { get; set; }
        public bool CurrentlyAttached { get; set; }
        public bool DisallowUnplug { get; set; }
        /// <summary>
        /// It is nullable, so it is null when not set rather than DateTime.MinValue.
        /// </summary>
        public DateTime? LastUpdated { get; set; }
    }
}
