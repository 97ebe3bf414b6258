using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web;
using Newtonsoft.Json;

namespace LS.CF
{
    /// <summary>~/Scanning/ScanningQueue/ScanningQueueActions.aspx?server=, which the scanning queue page polls: the
    /// server's queues and service state as JSON, each value a table of rows (the page reads json.X[row][column]);
    /// and the request to clear the server's queue, which its scanning service carries out.</summary>
    public static class ScanningQueueActions
    {
        public static void Load(object sender, EventArgs e)
        {
            DataTable ipscanp = null, servers = null, windowsscanning = null;
            DataTable lsAgentAndPush = new DataTable(), alternativeScans = new DataTable();
            DataRow serverinfo = null;
            int ipscanproc = 0, windowsscanproc = 0;
            string scanserver = null, license = null;
            bool showMoreQueues = false;
            ScanningQueue.Load(ref ipscanp, ref ipscanproc, ref scanserver, ref serverinfo, ref servers, ref windowsscanning,
                ref windowsscanproc, ref license, ref lsAgentAndPush, ref alternativeScans, ref showMoreQueues);

            string dateTimeFormat = User.Current().DateTimeFormat;
            var json = new Dictionary<string, object>
            {
                ["ipscanproccount"] = Cell(ipscanproc),
                ["Ipscanquecount"] = Cell(ipscanp.Rows.Count - ipscanproc),
                ["ActiveWorkgscanproccount"] = Cell(windowsscanproc),
                ["ActiveWorkgscanquecount"] = Cell(windowsscanning.Rows.Count - windowsscanproc),
                ["Ipscanp"] = Rows(ipscanp),
                ["Windowsscanning"] = Rows(windowsscanning),
                ["LsAgentAndPush"] = Rows(lsAgentAndPush),
                ["AlternativeScans"] = Rows(alternativeScans),
                ["serverstat"] = Cell(General.ServiceDown(scanserver) ? "0" : "1"),
                ["totalscanned"] = Cell(serverinfo["Computerscanned"]),
                ["servicestarted"] = Cell(Date(serverinfo["Servicestarted"], dateTimeFormat)),
                ["servicestopped"] = Cell(Date(serverinfo["Servicelastpolled"], dateTimeFormat)),
                ["ClearQueue"] = Utils.FixDbNull<bool>(serverinfo["ClearQueue"]) ? "1" : "0",
            };
            // Sent as text: the page's script parses it itself ($.parseJSON).
            HttpContext.Current.Response.Write(JsonConvert.SerializeObject(json));
        }

        /// <summary>Asks the scanning service of the server to clear its queue (tsysasservers.ClearQueue); the service
        /// clears it and resets the flag. The page sends type 6 (every queue) and no subnets.</summary>
        public static void ClearQueue(string server, int type, string subnets)
        {
            DB.ExecuteSQL("UPDATE tsysasservers SET ClearQueue = 1 WHERE servername = @server", DB.NewDBParameter("@server", server ?? ""));
        }

        private static string[][] Cell(object value)
        {
            return new[] { new[] { Convert.ToString(value) } };
        }

        private static string[][] Rows(DataTable table)
        {
            return table.Rows.Cast<DataRow>().Select(r => r.ItemArray.Select(v => Convert.ToString(v)).ToArray()).ToArray();
        }

        private static string Date(object value, string format)
        {
            return value == null || value == DBNull.Value ? "" : Convert.ToDateTime(value).ToString(format);
        }
    }
}
