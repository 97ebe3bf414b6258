using System;
using System.Data;
using System.Web;

namespace LS.CF
{
    /// <summary>Data of the server log page (~/configuration/ServerLog/Default.aspx): the scan servers (tsysasservers),
    /// the one whose log is shown (?server=, else the first) and that server's log rows (tsysserverlog), newest first.</summary>
    public static class ServerLog
    {
        public static void Load(ref DataTable Servers, ref string Scanserver, ref DataTable Result)
        {
            Servers = DB.ExecuteDataset("SELECT servername AS Servername FROM tsysasservers ORDER BY servername");
            string asked = HttpContext.Current.Request["server"];
            // The server as the list spells it; an unknown or missing name gives the first server.
            Scanserver = Servers.Rows.Count > 0 ? Servers.Rows[0]["Servername"].ToString() : "";
            foreach (DataRow server in Servers.Rows)
                if (string.Equals(server["Servername"].ToString(), asked, StringComparison.OrdinalIgnoreCase))
                    Scanserver = server["Servername"].ToString();
            Result = DB.ExecuteDataset("SELECT Logtime AS [Date], Module, Message FROM tsysserverlog WHERE Servername = @server ORDER BY Logtime DESC, LogID DESC",
                DB.NewDBParameter("@server", Scanserver));
        }
    }
}
