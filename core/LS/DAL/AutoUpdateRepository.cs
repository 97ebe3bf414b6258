using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using LS.Enums;
using LS.Models.AutoUpdate;

namespace LS.DAL
{
    /// <summary>Reads and writes the auto-update settings (tsysautoupdateconfig, one row), the versions that the scan
    /// servers found (tsysautoupdateversions) and the history of the updates (tsysautoupdatehistory). The scan servers'
    /// service does the checking and installing; the console records what a user asks for.</summary>
    public static class AutoUpdateRepository
    {
        public static AutoUpdateConfig GetConfig()
        {
            DataRow row = DB.GetFirstDataRow(@"SELECT AutoUpdateType, MaintenanceDays, MaintenanceStartHour, MaintenanceEndHour, PrimaryServer,
                IsFetcherCheckingForUpdates, IsAutoUpdateTriggeredByUser, LastTimeCheckedForUpdates FROM tsysautoupdateconfig");
            var config = new AutoUpdateConfig();
            if (row == null) return config;
            config.AutoUpdateType = (AutoUpdateType)Convert.ToInt32(row["AutoUpdateType"]);
            foreach (string day in Convert.ToString(row["MaintenanceDays"]).Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
                config.MaintenanceDays.Add((DayOfWeek)int.Parse(day));
            config.MaintenanceStartHour = Convert.ToInt32(row["MaintenanceStartHour"]);
            config.MaintenanceEndHour = Convert.ToInt32(row["MaintenanceEndHour"]);
            config.PrimaryServer = Convert.ToString(row["PrimaryServer"]);
            config.IsFetcherCheckingForUpdates = row["IsFetcherCheckingForUpdates"] != DBNull.Value && Convert.ToBoolean(row["IsFetcherCheckingForUpdates"]);
            config.IsAutoUpdateTriggeredByUser = row["IsAutoUpdateTriggeredByUser"] != DBNull.Value && Convert.ToBoolean(row["IsAutoUpdateTriggeredByUser"]);
            if (row["LastTimeCheckedForUpdates"] != DBNull.Value) config.LastTimeCheckedForUpdates = Convert.ToDateTime(row["LastTimeCheckedForUpdates"]);
            return config;
        }

        public static void SaveType(AutoUpdateType type)
        {
            DB.ExecuteSQL("UPDATE tsysautoupdateconfig SET AutoUpdateType = @type", DB.NewDBParameter("@type", (int)type));
        }

        public static void SavePrimaryServer(string server)
        {
            DB.ExecuteSQL("UPDATE tsysautoupdateconfig SET PrimaryServer = @server", DB.NewDBParameter("@server", server ?? ""));
        }

        public static void SaveMaintenancePeriod(IEnumerable<DayOfWeek> days, int startHour, int endHour)
        {
            DB.ExecuteSQL("UPDATE tsysautoupdateconfig SET MaintenanceDays = @days, MaintenanceStartHour = @start, MaintenanceEndHour = @end",
                DB.NewDBParameter("@days", string.Join(",", days.Select(d => ((int)d).ToString()))),
                DB.NewDBParameter("@start", startHour), DB.NewDBParameter("@end", endHour));
        }

        /// <summary>Asks the primary scan server to check for updates; it clears the flag when the check is done.</summary>
        public static void RequestCheckForUpdates()
        {
            DB.ExecuteSQL("UPDATE tsysautoupdateconfig SET IsFetcherCheckingForUpdates = 1");
        }

        /// <summary>Asks the scan servers to install the update now; they clear the flag when it is done.</summary>
        public static void RequestInstall()
        {
            DB.ExecuteSQL("UPDATE tsysautoupdateconfig SET IsAutoUpdateTriggeredByUser = 1");
        }

        /// <summary>The scan servers by name.</summary>
        public static List<string> GetServers()
        {
            var servers = new List<string>();
            foreach (DataRow row in DB.ExecuteDataset("SELECT servername FROM tsysasservers ORDER BY servername").Rows)
                servers.Add(Convert.ToString(row["servername"]));
            return servers;
        }

        /// <summary>The versions found to install, newest release first.</summary>
        public static List<AutoUpdateVersion> GetFoundUpdates()
        {
            var updates = new List<AutoUpdateVersion>();
            foreach (DataRow row in DB.ExecuteDataset("SELECT Version, ReleaseDate, Description FROM tsysautoupdateversions ORDER BY ReleaseDate DESC").Rows)
                updates.Add(new AutoUpdateVersion
                {
                    Version = Convert.ToString(row["Version"]),
                    ReleaseDate = row["ReleaseDate"] == DBNull.Value ? (DateTime?)null : Convert.ToDateTime(row["ReleaseDate"]),
                    Description = Convert.ToString(row["Description"]),
                });
            return updates;
        }

        /// <summary>No install can be started while none was found, or while a check or an install runs.</summary>
        public static bool DisableTriggerAutoUpdateButton(AutoUpdateConfig config)
        {
            return config.IsFetcherCheckingForUpdates || config.IsAutoUpdateTriggeredByUser ||
                Convert.ToInt32(DB.ExecuteScalar("SELECT COUNT(*) FROM tsysautoupdateversions")) == 0;
        }

        /// <summary>The update steps newest first, without those whose status is hidden.</summary>
        public static List<AutoUpdateHistoryEntry> GetHistory(List<string> hiddenStatuses)
        {
            var entries = new List<AutoUpdateHistoryEntry>();
            foreach (DataRow row in DB.ExecuteDataset("SELECT Version, Servername, Description, Status, HistoryDate FROM tsysautoupdatehistory ORDER BY HistoryDate DESC, HistoryId DESC").Rows)
            {
                string status = Convert.ToString(row["Status"]);
                if (hiddenStatuses.Contains(status)) continue;
                entries.Add(new AutoUpdateHistoryEntry
                {
                    Version = Convert.ToString(row["Version"]),
                    Server = Convert.ToString(row["Servername"]),
                    Description = Convert.ToString(row["Description"]),
                    Status = status,
                    Date = Convert.ToDateTime(row["HistoryDate"]),
                });
            }
            return entries;
        }
    }
}
