using System;
using System.Collections.Generic;
using System.Data;

namespace LS.Models.Helpdesk
{
    /// <summary>The signed-in agent's helpdesk data that the dashboard widgets read. EventReminders: the calendar events
    /// (htblschedule, not deleted) that the agent owns or is named in (htblscheduleagents) and that set a reminder
    /// (reminder minutes before the start, -1 none) which is due now, until the event ends; soonest first.</summary>
    public class HelpdeskCache
    {
        public List<EventNotification> EventReminders = new List<EventNotification>();

        public static HelpdeskCache ForCurrentUser()
        {
            var cache = new HelpdeskCache();
            DateTime now = DateTime.Now;
            foreach (DataRow row in DB.ExecuteDataset(@"SELECT s.scheduleid, s.title, s.[date], s.[enddate], s.allday, s.reminder, r.repeattype, r.amount
                FROM htblschedule s LEFT JOIN htblschedulerepeat r ON r.scheduleid = s.scheduleid
                WHERE s.deleted = 0 AND s.reminder >= 0 AND (s.createdby = @agentId OR s.scheduleid IN (SELECT ScheduleID FROM htblscheduleagents WHERE AgentID = @agentId))
                ORDER BY s.[date]", DB.NewDBParameter("@agentId", User.Current().AgentId)).Rows)
            {
                DateTime start = Convert.ToDateTime(row["date"]);
                DateTime end = row["enddate"] == DBNull.Value ? start : Convert.ToDateTime(row["enddate"]);
                if (now < start.AddMinutes(-Convert.ToInt32(row["reminder"])) || now > end) continue;
                cache.EventReminders.Add(new EventNotification
                {
                    ReminderID = Convert.ToInt32(row["scheduleid"]),
                    Event = new Event
                    {
                        EventID = Convert.ToInt32(row["scheduleid"]),
                        Title = row["title"].ToString(),
                        Start = start,
                        IsAllDay = Utils.FixDbNull<bool>(row["allday"]),
                        RepeatType = Utils.FixDbNull<int>(row["repeattype"]),
                        RepeatAmount = Utils.FixDbNull<int>(row["amount"]),
                    },
                    ReminderTypes = { LS.Enums.EventInfoType.Reminder },
                });
            }
            return cache;
        }
    }
}
