namespace ASP
{
    using LS;

    /// <summary>The save of the delete-team dialog (?action=delteam, sent from the users page): the team's tickets go to the
    /// team picked as its replacement (newid), its links to agents, ticket types and items go, then the team. Answers
    /// JSON {Error, Emsg}.</summary>
    public partial class configuration_ticketcontent_ticketcontentactions_aspx
    {
        protected override void OnPreLoad(System.EventArgs e)
        {
            base.OnPreLoad(e);
            if (Request.QueryString["action"] != "delteam" || Request.HttpMethod != "POST" || Request["isLoad"] != null) return;
            int id, newid;
            int.TryParse(Request["id"], out id);
            if (!int.TryParse(Request.Form["newid"], out newid) || newid == id || DB.ExecuteScalar("SELECT teamid FROM htblteams WHERE teamid = @p1", DB.NewDBParameter("@p1", newid)) == null)
            {
                Response.Write(Newtonsoft.Json.JsonConvert.SerializeObject(new { Error = true, Emsg = "Select the team that replaces the deleted one." }));
                Response.End();
            }
            DB.ExecuteSQL("UPDATE htblticketteam SET teamid = @p2 WHERE teamid = @p1", DB.NewDBParameter("@p1", id), DB.NewDBParameter("@p2", newid));
            DB.ExecuteSQL("DELETE FROM htblagentteam WHERE teamid = @p1", DB.NewDBParameter("@p1", id));
            DB.ExecuteSQL("DELETE FROM htbltickettypeteams WHERE teamid = @p1", DB.NewDBParameter("@p1", id));
            DB.ExecuteSQL("DELETE FROM tblitemteams WHERE itemteamid = @p1", DB.NewDBParameter("@p1", id));
            DB.ExecuteSQL("DELETE FROM htblteams WHERE teamid = @p1", DB.NewDBParameter("@p1", id));
            AppDataCacheController.ClearAllCache();
            Response.Write(Newtonsoft.Json.JsonConvert.SerializeObject(new { Error = false, Emsg = "" }));
            Response.End();
        }
    }
}
