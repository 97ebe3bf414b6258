using System;
using System.Collections.Generic;
using System.Data;
using LS.Models.Helpdesk;

namespace LS.Controllers.Helpdesk
{
    /// <summary>The calendar's event types (htblscheduletypes), read from the database.</summary>
    public static class EventTypeController
    {
        /// <summary>Every event type, by id, as new objects that the caller may change.</summary>
        public static Dictionary<int, EventType> GetClonedCachedEventTypes()
        {
            var eventTypes = new Dictionary<int, EventType>();
            foreach (DataRow row in DB.ExecuteDataset("SELECT typeid, name, color, isdefault FROM htblscheduletypes").Rows)
            {
                int id = Convert.ToInt32(row["typeid"]);
                eventTypes[id] = new EventType
                {
                    EventTypeID = id,
                    Name = Convert.ToString(row["name"]),
                    Color = Convert.ToString(row["color"]),
                    IsDefault = row["isdefault"] != DBNull.Value && Convert.ToBoolean(row["isdefault"]),
                };
            }
            return eventTypes;
        }
    }
}
