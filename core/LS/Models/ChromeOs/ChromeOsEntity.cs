/*
 * Holds one device's values as plain settable properties with no logic. The dates and
 * WillAutoRenew are nullable, so an unset value stays null instead of becoming a default date or
 * false.
 */
using System;

namespace LS.Models.ChromeOs
{
    /// <summary>The Chrome OS device that an asset is (tblChromeOs, one row an asset).</summary>
    public class ChromeOsEntity
    {
        public string SerialNumber { get; set; }
        public string Model { get; set; }
        public string OsVersion { get; set; }
        public string PlatformVersion { get; set; }
        public string FirmwareVersion { get; set; }
        public string BootMode { get; set; }
        public string Status { get; set; }
        public string OrgUnitPath { get; set; }
        public string AnnotatedUser { get; set; }
        public string MacAddress { get; set; }
        public DateTime? LastSync { get; set; }
        public DateTime? LastEnrollmentTime { get; set; }
        public string Meid { get; set; }
        public string Notes { get; set; }
        public string DeviceId { get; set; }
        public string OrderNumber { get; set; }
        public DateTime? SupportEndDate { get; set; }
        /// <summary>
        /// It has three states: true, false, or null when never set.
        /// </summary>
        public bool? WillAutoRenew { get; set; }
    }
}
