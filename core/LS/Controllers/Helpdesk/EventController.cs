using System;
using System.Data;
using LS.Models.Helpdesk;

namespace LS.Controllers.Helpdesk
{
    /// <summary>The calendar's events (htblschedule), read from the database.</summary>
    public static class EventController
    {
        /// <summary>The event with this id, deleted or not; null when there is none.</summary>
        public static Event GetCachedEvent(int eventId)
        {
            DataTable row = DB.ExecuteDataset("SELECT scheduleid, createdby, deleted FROM htblschedule WHERE scheduleid = @eventId",
                DB.NewDBParameter("@eventId", eventId));
            if (row.Rows.Count == 0) return null;
            return new Event
            {
                EventID = Convert.ToInt32(row.Rows[0]["scheduleid"]),
                Creator = row.Rows[0]["createdby"] == DBNull.Value ? null : AgentController.GetCachedAgent(Convert.ToInt32(row.Rows[0]["createdby"])),
                Deleted = row.Rows[0]["deleted"] != DBNull.Value && Convert.ToBoolean(row.Rows[0]["deleted"]),
            };
        }

        /// <summary>Every event (htblschedule), deleted or not, by id, with its title and start; read afresh, so the
        /// caller holds its own copies.</summary>
        public static System.Collections.Generic.Dictionary<int, Event> GetClonedCachedEvents()
        {
            var events = new System.Collections.Generic.Dictionary<int, Event>();
            foreach (DataRow row in DB.ExecuteDataset("SELECT scheduleid, createdby, deleted, title, [date], allday FROM htblschedule ORDER BY scheduleid").Rows)
            {
                int id = Convert.ToInt32(row["scheduleid"]);
                events[id] = new Event
                {
                    EventID = id,
                    Creator = row["createdby"] == DBNull.Value ? null : AgentController.GetCachedAgent(Convert.ToInt32(row["createdby"])),
                    Deleted = Utils.FixDbNull<bool>(row["deleted"]),
                    Title = Convert.ToString(row["title"]),
                    Start = Utils.FixDbNull<DateTime>(row["date"]),
                    IsAllDay = Utils.FixDbNull<bool>(row["allday"]),
                };
            }
            return events;
        }

        /// <summary>Whether the signed-in agent may change the event: its owner, or an agent that the event lists with
        /// edit rights (htblscheduleagents.editAllowed) or that is in a team it lists with edit rights (htblscheduleteams).</summary>
        public static bool IsEventEditable(Event ev)
        {
            if (ev == null) return false;
            int agentId = User.Current().AgentId;
            if (ev.Creator != null && ev.Creator.AgentID == agentId) return true;
            return Convert.ToInt32(DB.ExecuteScalar(@"SELECT COUNT(*) FROM htblscheduleagents
                WHERE htblscheduleagents.ScheduleID = @eventId AND htblscheduleagents.AgentID = @agentId AND htblscheduleagents.editAllowed = 1",
                DB.NewDBParameter("@eventId", ev.EventID), DB.NewDBParameter("@agentId", agentId))) > 0
                || Convert.ToInt32(DB.ExecuteScalar(@"SELECT COUNT(*) FROM htblscheduleteams
                JOIN htblagentteam ON htblagentteam.teamid = htblscheduleteams.TeamID
                WHERE htblscheduleteams.ScheduleID = @eventId AND htblagentteam.agentid = @agentId AND htblscheduleteams.editAllowed = 1",
                DB.NewDBParameter("@eventId", ev.EventID), DB.NewDBParameter("@agentId", agentId))) > 0;
        }

        /// <summary>Whether the signed-in agent leads (htblagentteam.webroleid 2) a team that the event's owner is in.</summary>
        public static bool IsTeamleadOfCreator(int eventId)
        {
            return Convert.ToInt32(DB.ExecuteScalar(@"SELECT COUNT(*) FROM htblschedule
                JOIN htblagentteam AS creatorteam ON creatorteam.agentid = htblschedule.createdby
                JOIN htblagentteam AS leadteam ON leadteam.teamid = creatorteam.teamid
                WHERE htblschedule.scheduleid = @eventId AND leadteam.agentid = @agentId AND leadteam.webroleid = 2",
                DB.NewDBParameter("@eventId", eventId), DB.NewDBParameter("@agentId", User.Current().AgentId))) > 0;
        }
    }
}
