/*
 * Gives the helpdesk's priorities, ticket states, ticket types and e-mail templates as
 * dictionaries keyed by id. Each is built by its own query in id order and passed to
 * Cache.GetCloned under its own key. Ticket states and e-mail templates are each read by two
 * classes under different keys, so each table is loaded separately for each class.
 * TicketTypeController alone also hands out the cached dictionary itself.
 */
using System;
using System.Collections.Generic;
using System.Data;
using LS.Models.Helpdesk;

namespace LS.Controllers.Helpdesk
{
    /// <summary>The ticket priorities, cached five minutes and handed out as copies.</summary>
    public static class PriorityController
    {
        public static Dictionary<int, Priority> GetClonedCachedPriorities()
        {
            return Cache.GetCloned("CacheItem.Priorities", () =>
            {
                var items = new Dictionary<int, Priority>();
                // Rows arrive in priority id order, and a repeated id keeps its last row.
                foreach (DataRow row in DB.ExecuteDataset("SELECT priorityid, name, color FROM htblpriorities ORDER BY priorityid").Rows)
                {
                    int id = Convert.ToInt32(row["priorityid"]);
                    items[id] = new Priority { PriorityID = id, Name = Convert.ToString(row["name"]), Color = Convert.ToString(row["color"]) };
                }
                return items;
            });
        }
    }

    /// <summary>The ticket states (for ~/configuration/Cache/State.aspx), cached five minutes and handed out as copies.</summary>
    public static class StateController
    {
        public static Dictionary<int, State> GetClonedCachedStates()
        {
            // This reads the same table as HDStateController but under a separate key, and this
            // entry also carries the color.
            return Cache.GetCloned("CacheItem.States", () =>
            {
                var items = new Dictionary<int, State>();
                foreach (DataRow row in DB.ExecuteDataset("SELECT ticketstateid, statename, color FROM htblticketstates ORDER BY ticketstateid").Rows)
                {
                    int id = Convert.ToInt32(row["ticketstateid"]);
                    items[id] = new State { TicketStateID = id, Name = Convert.ToString(row["statename"]), Color = Convert.ToString(row["color"]) };
                }
                return items;
            });
        }

        /// <summary>The states, by id (copies: nothing here changes them).</summary>
        public static Dictionary<int, State> GetCachedStates()
        {
            // Gives the same result as GetClonedCachedStates; there is no separate uncached
            // instance.
            return GetClonedCachedStates();
        }

        /// <summary>The state with this id; null when there is none.</summary>
        public static State GetCachedState(int stateId)
        {
            State state;
            // Each lookup goes through the full getter, so a loop over many ids repeats that work;
            // a missing id gives null.
            return GetClonedCachedStates().TryGetValue(stateId, out state) ? state : null;
        }
    }

    /// <summary>The ticket states (for ~/Cache/State.aspx), cached five minutes and handed out as copies.</summary>
    public static class HDStateController
    {
        public static Dictionary<int, HDState> GetClonedCachedStates()
        {
            // HDState omits color, and this entry is filled independently of StateController's.
            return Cache.GetCloned("CacheItem.HDStates", () =>
            {
                var items = new Dictionary<int, HDState>();
                foreach (DataRow row in DB.ExecuteDataset("SELECT ticketstateid, statename FROM htblticketstates ORDER BY ticketstateid").Rows)
                {
                    int id = Convert.ToInt32(row["ticketstateid"]);
                    items[id] = new HDState { TicketStateID = id, Name = Convert.ToString(row["statename"]) };
                }
                return items;
            });
        }
    }

    /// <summary>The ticket types, in the named cache CacheNames.TicketType (CacheActions.aspx clears it).</summary>
    public static class TicketTypeController
    {
        /// <summary>
        /// One key is shared by the GetCloned call and the direct HttpRuntime.Cache read below.
        /// </summary>
        private const string CacheKey = "CacheNames.TicketType";

        public static Dictionary<int, TicketType> GetClonedCachedTicketTypes()
        {
            // Load is passed as a method group, so the same loader serves this call and the
            // fallback in GetCachedTicketTypes.
            return Cache.GetCloned(CacheKey, Load);
        }

        /// <summary>The cached dictionary itself (not a copy).</summary>
        public static Dictionary<int, TicketType> GetCachedTicketTypes()
        {
            // The copy this returns is dropped; only the call itself matters before the direct
            // read below.
            GetClonedCachedTicketTypes();
            // Returns the dictionary held under CacheKey, so a caller's changes affect later
            // readers. When the entry is empty, a fresh Load result is returned and not stored,
            // and a value of another type fails the cast.
            return (Dictionary<int, TicketType>)System.Web.HttpRuntime.Cache[CacheKey] ?? Load();
        }

        private static Dictionary<int, TicketType> Load()
        {
            var items = new Dictionary<int, TicketType>();
            foreach (DataRow row in DB.ExecuteDataset("SELECT tickettypeid, typename, icon FROM htbltickettypes ORDER BY tickettypeid").Rows)
            {
                int id = Convert.ToInt32(row["tickettypeid"]);
                items[id] = new TicketType { TicketTypeID = id, Name = Convert.ToString(row["typename"]), Icon = Convert.ToString(row["icon"]) };
            }
            return items;
        }
    }
}

namespace LS.Controllers
{
    /// <summary>The helpdesk e-mail templates (for ~/Cache/EmailTemplate.aspx), cached five minutes, as copies.</summary>
    public static class EmailTemplateController
    {
        public static Dictionary<int, EmailTemplate> GetClonedCachedEmailTemplates()
        {
            // Same query as HDEmailTemplateController, but held under a different key as
            // EmailTemplate objects.
            return Cache.GetCloned("CacheItem.EmailTemplates", () =>
            {
                var items = new Dictionary<int, EmailTemplate>();
                foreach (DataRow row in DB.ExecuteDataset("SELECT templateid, name, replytype FROM htblemailtemplates ORDER BY templateid").Rows)
                {
                    int id = Convert.ToInt32(row["templateid"]);
                    items[id] = new EmailTemplate { TemplateID = id, Name = Convert.ToString(row["name"]), ReplyType = Utils.FixDbNull<int>(row["replytype"]) };
                }
                return items;
            });
        }
    }

    /// <summary>The helpdesk e-mail templates (for ~/configuration/Cache/EmailTemplate.aspx), cached five minutes, as copies.</summary>
    public static class HDEmailTemplateController
    {
        public static Dictionary<int, HDEmailTemplate> GetClonedCachedTemplates()
        {
            // Held under its own key, so htblemailtemplates is read separately from
            // EmailTemplateController.
            return Cache.GetCloned("CacheItem.HDEmailTemplates", () =>
            {
                var items = new Dictionary<int, HDEmailTemplate>();
                foreach (DataRow row in DB.ExecuteDataset("SELECT templateid, name, replytype FROM htblemailtemplates ORDER BY templateid").Rows)
                {
                    int id = Convert.ToInt32(row["templateid"]);
                    items[id] = new HDEmailTemplate { TemplateID = id, Name = Convert.ToString(row["name"]), ReplyType = Utils.FixDbNull<int>(row["replytype"]) };
                }
                return items;
            });
        }
    }
}
