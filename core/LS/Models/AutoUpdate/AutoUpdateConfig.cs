using System;
using System.Collections.Generic;
using System.Linq;
using LS.Enums;

namespace LS.Models.AutoUpdate
{
    /// <summary>The auto-update settings and their state (tsysautoupdateconfig, one row): whether updates are installed
    /// automatically, in which maintenance period, which scan server fetches them first, and whether a check or an
    /// install that a user asked for is still waiting for the scan servers.</summary>
    public class AutoUpdateConfig
    {
        public AutoUpdateType AutoUpdateType;
        /// <summary>The days of the maintenance period.</summary>
        public List<DayOfWeek> MaintenanceDays = new List<DayOfWeek>();
        /// <summary>The hours (0 to 23) at which the maintenance period starts and ends.</summary>
        public int MaintenanceStartHour;
        public int MaintenanceEndHour;
        /// <summary>The scan server that downloads the installer and is updated first; empty when none is chosen.</summary>
        public string PrimaryServer;
        public bool IsFetcherCheckingForUpdates;
        public bool IsAutoUpdateTriggeredByUser;
        public DateTime? LastTimeCheckedForUpdates;

        /// <summary>No check is started while an install that a user asked for is running.</summary>
        public bool DisableTriggerCheckUpdatesButton => IsAutoUpdateTriggeredByUser;

        /// <summary>The period as the settings page writes it ("will take place on Monday, Sunday from 01:00 to
        /// 05:00"), the days in the order of the week that starts on Monday.</summary>
        public string AutoUpdateMaintenancePeriod =>
            "on " + (MaintenanceDays.Count == 0 ? "no day" : string.Join(", ", MaintenanceDays.OrderBy(d => ((int)d + 6) % 7))) +
            " from " + MaintenanceStartHour.ToString("00") + ":00 to " + MaintenanceEndHour.ToString("00") + ":00";
    }
}
