namespace LS
{
    public static class NetUtil
    {
        /// <summary>Whether this machine belongs to a Windows domain (it has a DNS domain name).</summary>
        public static bool IsInDomain()
        {
            return System.Net.NetworkInformation.IPGlobalProperties.GetIPGlobalProperties().DomainName != "";
        }
    }
}
