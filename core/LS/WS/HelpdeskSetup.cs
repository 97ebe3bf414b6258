namespace LS.WS
{
    public static class HelpdeskSetup
    {
        /// <summary>The web server's host name, which the helpdesk settings suggest for links to the website.</summary>
        public static string GetHostName()
        {
            return System.Net.Dns.GetHostName();
        }
    }
}
