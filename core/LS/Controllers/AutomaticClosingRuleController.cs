/*
 * Builds the automatic closing rules from three tables and hands each caller copies through
 * Cache.GetCloned, which runs the loader only when the five-minute cache entry is missing. Rules
 * are keyed by autocloseid, and their ticket states and types are attached afterwards.
 */
using System;
using System.Collections.Generic;
using System.Data;
using LS.Models.Helpdesk;

namespace LS.Controllers
{
    /// <summary>The automatic ticket closing rules with their ticket states and types, cached five minutes and handed out
    /// as copies.</summary>
    public static class AutomaticClosingRuleController
    {
        public static Dictionary<int, AutomaticClosingRule> GetClonedCachedAutomaticClosingRules()
        {
            return Cache.GetCloned("CacheItem.AutomaticClosingRules", () =>
            {
                var items = new Dictionary<int, AutomaticClosingRule>();
                // Rules must exist before the link rows below are read, since those rows are only
                // attached to a rule already in the dictionary.
                foreach (DataRow row in DB.ExecuteDataset("SELECT autocloseid, name FROM htblautomaticclose ORDER BY autocloseid").Rows)
                {
                    int id = Convert.ToInt32(row["autocloseid"]);
                    items[id] = new AutomaticClosingRule { AutoCloseID = id, Name = Convert.ToString(row["name"]) };
                }
                // TryGetValue drops a state row whose autocloseid has no rule rather than
                // throwing: with no rule 7, a row (7, 3) is ignored.
                foreach (DataRow row in DB.ExecuteDataset("SELECT autocloseid, ticketstateid FROM htblautomaticcloseticketstates").Rows)
                    if (items.TryGetValue(Convert.ToInt32(row["autocloseid"]), out AutomaticClosingRule rule)) rule.TicketStates.Add(Convert.ToInt32(row["ticketstateid"]));
                foreach (DataRow row in DB.ExecuteDataset("SELECT autocloseid, tickettypeid FROM htblautomaticclosetickettypes").Rows)
                    if (items.TryGetValue(Convert.ToInt32(row["autocloseid"]), out AutomaticClosingRule rule)) rule.TicketTypes.Add(Convert.ToInt32(row["tickettypeid"]));
                // This dictionary stays cached, and callers receive Clone() copies of its rules.
                return items;
            });
        }
    }
}
