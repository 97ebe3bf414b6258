/*
 * Reads helpdesk agents with their user's id and name, then their team memberships, in two queries
 * that share one optional filter on the agent id. Both public getters go through the same loader,
 * so each call queries the database.
 */
using System;
using System.Collections.Generic;
using System.Data;
using LS.Models.Helpdesk;

namespace LS.Controllers.Helpdesk
{
    /// <summary>The helpdesk agents (htblagents) with their helpdesk user (htblusers) and teams (htblagentteam,
    /// htblteams), read from the database.</summary>
    public static class AgentController
    {
        /// <summary>Every agent, by id, as new objects that the caller may change.</summary>
        public static Dictionary<int, Agent> GetClonedCachedAgents()
        {
            // A null id leaves the WHERE clause off, so every agent is loaded.
            return Load(null);
        }

        /// <summary>The agent with this id; null when there is none.</summary>
        public static Agent GetCachedAgent(int agentId)
        {
            Agent agent;
            // Loads only this agent. The result is null when the agent has no row, or when its
            // userid has no htblusers row, because the join is inner.
            return Load(agentId).TryGetValue(agentId, out agent) ? agent : null;
        }

        static Dictionary<int, Agent> Load(int? agentId)
        {
            string where = agentId == null ? "" : " WHERE htblagents.agentid = @agentId";
            var agents = new Dictionary<int, Agent>();
            // The parameter is always added, with 0 when unfiltered, even though that query text
            // does not use it.
            foreach (DataRow row in DB.ExecuteDataset(@"SELECT htblagents.agentid, htblagents.active, htblusers.userid, htblusers.name FROM htblagents
                JOIN htblusers ON htblusers.userid = htblagents.userid" + where, DB.NewDBParameter("@agentId", agentId ?? 0)).Rows)
            {
                int id = Convert.ToInt32(row["agentid"]);
                agents[id] = new Agent
                {
                    AgentID = id,
                    Active = row["active"] != DBNull.Value && Convert.ToBoolean(row["active"]),
                    Client = new Client { ClientID = Convert.ToInt32(row["userid"]), Name = Convert.ToString(row["name"]) },
                };
            }
            // htblagents is joined so that the shared WHERE text, which names htblagents.agentid,
            // also resolves in this query.
            foreach (DataRow row in DB.ExecuteDataset(@"SELECT htblagentteam.agentid, htblteams.teamid, htblteams.teamname, htblteams.color FROM htblagentteam
                JOIN htblteams ON htblteams.teamid = htblagentteam.teamid
                JOIN htblagents ON htblagents.agentid = htblagentteam.agentid" + where, DB.NewDBParameter("@agentId", agentId ?? 0)).Rows)
            {
                Agent agent;
                // Skips memberships of agents that the first query dropped, such as those lacking
                // a helpdesk user.
                if (!agents.TryGetValue(Convert.ToInt32(row["agentid"]), out agent)) continue;
                int teamId = Convert.ToInt32(row["teamid"]);
                // A repeated team row for the same agent keeps the last one.
                agent.Teams[teamId] = new Team { TeamID = teamId, Name = Convert.ToString(row["teamname"]), Color = Convert.ToString(row["color"]) };
            }
            return agents;
        }
    }
}
