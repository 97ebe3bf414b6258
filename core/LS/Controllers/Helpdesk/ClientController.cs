using System;
using System.Data;
using LS.Models.Helpdesk;

namespace LS.Controllers.Helpdesk
{
    /// <summary>Helpdesk users (htblusers).</summary>
    public static class ClientController
    {
        /// <summary>The user with the id, read from the database; null where there is none.</summary>
        public static Client GetCachedClient(int userid)
        {
            DataRow row = DB.GetFirstDataRow("SELECT userid, displayname FROM htblusers WHERE userid = @userid", DB.NewDBParameter("@userid", userid));
            if (row == null) return null;
            return new Client { ClientID = userid, Name = Convert.ToString(row["displayname"]) };
        }

        /// <summary>Every helpdesk user, by id; read afresh, so the caller holds its own copies.</summary>
        public static System.Collections.Generic.Dictionary<int, Client> GetClonedCachedClients()
        {
            var clients = new System.Collections.Generic.Dictionary<int, Client>();
            foreach (DataRow row in DB.ExecuteDataset("SELECT userid, displayname FROM htblusers ORDER BY userid").Rows)
                clients[Convert.ToInt32(row["userid"])] = new Client { ClientID = Convert.ToInt32(row["userid"]), Name = Convert.ToString(row["displayname"]) };
            return clients;
        }
    }
}
