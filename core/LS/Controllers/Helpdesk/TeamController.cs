using System;
using System.Collections.Generic;
using System.Data;
using LS.Models.Helpdesk;

namespace LS.Controllers.Helpdesk
{
    /// <summary>The helpdesk teams (htblteams), read from the database.</summary>
    public static class TeamController
    {
        /// <summary>Every team, by id, as new objects that the caller may change.</summary>
        public static Dictionary<int, Team> GetClonedCachedTeams()
        {
            var teams = new Dictionary<int, Team>();
            foreach (DataRow row in DB.ExecuteDataset("SELECT teamid, teamname, color FROM htblteams").Rows)
            {
                int id = Convert.ToInt32(row["teamid"]);
                teams[id] = new Team { TeamID = id, Name = Convert.ToString(row["teamname"]), Color = Convert.ToString(row["color"]) };
            }
            return teams;
        }
    }
}
