using System;

namespace LS.Models.AzureAd
{
    /// <summary>One sign-in of an Azure AD user (tblAzureAdSignIn): when (UTC), from where (IP address, city, country,
    /// device summary, operating system, mobile or not), the result (ErrorCode 0 is a success, else FailureDetails
    /// says why) and the application signed in to.</summary>
    public class AzureAdLog
    {
        public DateTime DateTimeUtc;
        public string IpAddress;
        public string CityName;
        public string CountryName;
        public string Summary;
        public string OperatingSystem;
        public bool Mobile;
        public int ErrorCode;
        public string FailureDetails;
        public string Location;
        public string AppDisplayName;

        public bool IsSuccess()
        {
            return ErrorCode == 0;
        }

        /// <summary>Whether the sign-in came from a mobile device while the settings block mobile sign-ins, or from a
        /// blocked IP address.</summary>
        public bool IsMobileOrIpBlocked(ExchangeSetting setting)
        {
            return (Mobile && setting.BlockMobile) || setting.BlockedIps.Contains(IpAddress ?? "");
        }
    }
}
