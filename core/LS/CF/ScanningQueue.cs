using System;
using System.Data;
using System.Web;

namespace LS.CF
{
    /// <summary>Data of the scanning queue page (~/Scanning/ScanningQueue/default.aspx?server=): the scan servers
    /// (tsysasservers) with their service state, the one shown (?server=, else the first) and that server's scans
    /// (tsysCurrentScans, which the scanning service fills). A Windows computer scan has ScanType 1 while queued and 2
    /// while it runs, an IP-range scan 3 and 4. The agent/push and indirect scan queues are not shown (ShowMoreQueues
    /// stays false).</summary>
    public static class ScanningQueue
    {
        public static void Load(ref DataTable Ipscanp, ref int Ipscanproc, ref string Scanserver, ref DataRow Serverinfo,
            ref DataTable Servers, ref DataTable Windowsscanning, ref int Windowsscanproc, ref string license,
            ref DataTable LsAgentAndPush, ref DataTable AlternativeScans, ref bool ShowMoreQueues)
        {
            Servers = DB.ExecuteDataset(@"SELECT servername AS Servername, Computerscanned, Servicestarted, Servicelastpolled, ClearQueue
                FROM tsysasservers ORDER BY servername");
            string asked = HttpContext.Current.Request["server"];
            // The server as the list spells it; an unknown or missing name gives the first server.
            Serverinfo = Servers.Rows.Count > 0 ? Servers.Rows[0] : Servers.NewRow();
            foreach (DataRow server in Servers.Rows)
                if (string.Equals(server["Servername"].ToString(), asked, StringComparison.OrdinalIgnoreCase))
                    Serverinfo = server;
            Scanserver = Serverinfo["Servername"].ToString();

            Ipscanp = Scans(Scanserver, 3, 4);
            Ipscanproc = Ipscanp.Select("ScanType = 4").Length;
            Windowsscanning = Scans(Scanserver, 1, 2);
            Windowsscanproc = Windowsscanning.Select("ScanType = 2").Length;
            ShowMoreQueues = false;
        }

        /// <summary>The server's scans of the queued and the running type, the running ones first, then by priority
        /// and in the order they came. The columns' order is the one the page's refresh script reads (target 1,
        /// ScanType 4).</summary>
        internal static DataTable Scans(string server, int queued, int running)
        {
            return DB.ExecuteDataset(@"SELECT ScanID, target, scanserver, priority, scantype AS ScanType FROM tsysCurrentScans
                WHERE scanserver = @server AND scantype IN (@queued, @running) ORDER BY scantype DESC, priority DESC, ScanID",
                DB.NewDBParameter("@server", server), DB.NewDBParameter("@queued", queued), DB.NewDBParameter("@running", running));
        }
    }
}
