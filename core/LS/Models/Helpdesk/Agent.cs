using System.Collections.Generic;

namespace LS.Models.Helpdesk
{
    /// <summary>A helpdesk agent (htblagents): the helpdesk user it is (Client) and the teams it belongs to, by id
    /// (htblagentteam).</summary>
    public class Agent
    {
        public int AgentID;
        public bool Active;
        public Client Client;
        public Dictionary<int, Team> Teams = new Dictionary<int, Team>();

        public override string ToString()
        {
            return CacheModelText.Describe(this);
        }
    }
}
