using System;

namespace LS.Models.Intune
{
    /// <summary>A device that Microsoft Intune manages (tblIntuneDevices, one row an asset); storage sizes in bytes.</summary>
    public class IntuneDevice
    {
        public string OsName { get; set; }
        public string OsVersion { get; set; }
        public string CodeName { get; set; }
        public string Imei { get; set; }
        public string Meid { get; set; }
        public long? FreeStorageSpaceInBytes { get; set; }
        public long? TotalStorageSpaceInBytes { get; set; }
        public string SubscriberCarrier { get; set; }
        public string AndroidSecurityPatchLevel { get; set; }
        public DateTime? EnrolledDateTime { get; set; }
        public DateTime? LastSyncDateTime { get; set; }
    }
}
