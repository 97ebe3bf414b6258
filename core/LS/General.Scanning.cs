using System;

namespace LS
{
    public static partial class General
    {
        /// <summary>How long a scanning service may go without polling before its scan server counts as down.</summary>
        private static readonly TimeSpan ServicePollTimeout = TimeSpan.FromMinutes(5);

        /// <summary>Whether the scan server's scanning service is down: it never polled (tsysasservers.Servicelastpolled)
        /// or not within the last five minutes. An unknown server is down.</summary>
        public static bool ServiceDown(string server)
        {
            object polled = DB.ExecuteScalar("SELECT Servicelastpolled FROM tsysasservers WHERE servername = @server",
                DB.NewDBParameter("@server", server ?? ""));
            return polled == null || polled == DBNull.Value || DateTime.Now - Convert.ToDateTime(polled) > ServicePollTimeout;
        }

        /// <summary>The amounts that the scanning master (~/Scanning/Scanning.master) holds for each report category.
        /// No first-commit file names the categories or where their amounts come from, and the master's navigation
        /// shows none, so there are none.</summary>
        public static int[] GetReportAmounts()
        {
            return new int[0];
        }
    }
}
