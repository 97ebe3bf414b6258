using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.UI.HtmlControls;
using LS;
using LS.Controllers.Helpdesk;
using Newtonsoft.Json;

/// <summary>Code-behind of ~/helpdesk/HelpdeskActions2.aspx (the compiled page is in part 044): the forms that its
/// builders set, and what its dialogs post back: a saved ticket filter (addcustomfilter), a merge of tickets into a
/// parent (mergetickets from the ticket list, merge from a ticket), the ticket picked for a calendar event
/// (selectticketforevent), the template category that the template picker remembers, and a ticket's new state
/// (changestates, closeticket). A save answers JSON {Error, Emsg, AddedRows, ReturnValues}.</summary>
public partial class helpdesk_HelpdeskActions2 : System.Web.UI.Page, System.Web.SessionState.IRequiresSessionState
{
    protected HtmlForm customticketsfilterfrm;
    protected HtmlForm frmmergetickets;
    protected HtmlForm mergefrm;

    protected override void OnLoad(EventArgs e)
    {
        base.OnLoad(e);
        if (Request["action"] == "templatecategorytosession")
        {
            Session["hdtemplatescategory"] = Request["cid"];
            Response.End();
            return;
        }
        if (Request.HttpMethod != "POST") return;
        switch (Request["action"])
        {
            case "addcustomfilter": SaveFilter(); break;
            case "mergetickets": Merge(Request["ids"].Split('-'), Request.Form["parentid"]); break;
            case "merge": Merge((Request.Form["ids"] ?? "").Split('|').Concat(new[] { Request["id"] }), Request.Form["mergeparent"] == "-1" ? Request["id"] : Request.Form["mergeparent"]); break;
            case "selectticketforevent": SelectTicket(); break;
            case "changestates": ChangeStates(Newtonsoft.Json.Linq.JObject.Parse(Request.Form["change"] ?? "{}").Properties().Select(p => int.Parse(p.Name)).ToList(), Request["state"]); break;
            case "closeticket": ChangeStates(new List<int> { int.Parse(Request["id"]) }, "1"); break;
            case "refreshsessionfilter": RefreshSessionFilter(); break;
            case "checkfilteropen": CheckFilterOpen(); break;
            case "delcustomticketfilter": DeleteCustomFilter(); break;
            default: return;
        }
        Response.End();
    }

    private void Reply(object addedRows = null, object returnValues = null, string emsg = "", bool error = false)
    {
        Response.Clear();
        Response.ContentType = "text/html";
        Response.Write(JsonConvert.SerializeObject(new { Error = error, Emsg = emsg, AddedRows = addedRows ?? new object[0], ReturnValues = returnValues }));
    }

    /// <summary>The ticket list's filter under its title (a new one, or the user's own filter overwritefilter), with the
    /// filter settings that the list posts beside the form (a JSON object).</summary>
    private void SaveFilter()
    {
        string title = (Request.Form["title"] ?? "").Trim();
        if (title == "") { Reply(null, null, Tr.Do("The title is required"), true); return; }
        string filter = Request.Form.AllKeys.Where(k => k != "title" && k != "overwritefilter").Select(k => Request.Form[k]).FirstOrDefault(v => v != null && v.TrimStart().StartsWith("{")) ?? "";
        int userId = LS.User.Current().UserId;
        int filterId = int.TryParse(Request.Form["overwritefilter"], out int o) ? o : 0;
        if (filterId > 0 && DB.ExecuteSQL("UPDATE htblcustomticketfilters SET title = @title, filter = @filter WHERE filterid = @filterId AND userid = @userId",
            DB.NewDBParameter("@title", title), DB.NewDBParameter("@filter", filter), DB.NewDBParameter("@filterId", filterId), DB.NewDBParameter("@userId", userId)) > 0)
        {
            Reply(new[] { new object[] { filterId, HttpUtility.HtmlEncode(title) } });
            return;
        }
        filterId = Convert.ToInt32(DB.ExecuteScalar("INSERT INTO htblcustomticketfilters (userid, title, filter) VALUES (@userId, @title, @filter); SELECT CAST(scope_identity() AS int)",
            DB.NewDBParameter("@userId", userId), DB.NewDBParameter("@title", title), DB.NewDBParameter("@filter", filter)));
        Reply(new[] { new object[] { filterId, HttpUtility.HtmlEncode(title) } });
    }

    /// <summary>Merges the tickets into the parent: their notes, users, assets, subscribers and custom field values
    /// move to it (their descriptions become notes), then they are deleted; mergestatus (not -1) is the parent's new
    /// state. Emsg and ReturnValues.parentid name the parent.</summary>
    private void Merge(IEnumerable<string> ids, string parent)
    {
        var tickets = ids.Where(x => !string.IsNullOrEmpty(x)).Select(int.Parse).Distinct().ToList();
        if (!int.TryParse(parent, out int parentId) || !tickets.Contains(parentId) || tickets.Count < 2) { Reply(null, null, Tr.Do("Select the tickets to merge and their parent"), true); return; }
        if (!tickets.All(TicketController.HasTicketAccess)) { Reply(null, null, Tr.Do("You do not have access to this ticket"), true); return; }
        foreach (int ticket in tickets.Where(t => t != parentId))
        {
            Func<System.Data.IDbDataParameter[]> p = () => new[] { DB.NewDBParameter("@ticketId", ticket), DB.NewDBParameter("@parentId", parentId) };
            DB.ExecuteSQL("UPDATE htblnotes SET notetype = 1 WHERE ticketid = @ticketId AND notetype = 3", p());
            foreach (string table in new[] { "htblnotes", "htbloldticketdata", "htbloldticketsubjects" })
                DB.ExecuteSQL("UPDATE " + table + " SET ticketid = @parentId WHERE ticketid = @ticketId", p());
            foreach (var link in new[] { new[] { "htblticketuserrelation", "userid" }, new[] { "htblticketasset", "assetid" }, new[] { "htblticketsubscribers", "agentid" }, new[] { "htblticketcustomfield", "fieldid" } })
                DB.ExecuteSQL("UPDATE " + link[0] + " SET ticketid = @parentId WHERE ticketid = @ticketId AND " + link[1] + " NOT IN (SELECT " + link[1] + " FROM " + link[0] + " WHERE ticketid = @parentId)", p());
            foreach (string table in new[] { "htblticketuserrelation", "htblticketasset", "htblticketsubscribers", "htblticketcustomfield", "htblticketteam", "htblticket" })
                DB.ExecuteSQL("DELETE FROM " + table + " WHERE ticketid = @ticketId", p());
        }
        if (int.TryParse(Request.Form["mergestatus"], out int state) && state != -1 && LS.User.Current().IsInRole(LS.Enums.Permission.CHANGESTATE))
            DB.ExecuteSQL("UPDATE htblticket SET ticketstateid = @state WHERE ticketid = @parentId", DB.NewDBParameter("@state", state), DB.NewDBParameter("@parentId", parentId));
        Reply(null, new { parentid = parentId }, parentId.ToString());
    }

    /// <summary>Gives the tickets the state: each one the user may change (TicketController.HasEditRights); closing
    /// (state 1) also takes CloseOwnTickets, as the ticket menu offers it. AddedRows [[name, label style, state id]].</summary>
    private void ChangeStates(List<int> tickets, string state)
    {
        var chosen = int.TryParse(state, out int stateId) ? StateController.GetCachedState(stateId) : null;
        if (chosen == null) { Reply(null, null, Tr.Do("Select a state"), true); return; }
        if (tickets.Count == 0 || !tickets.All(TicketController.HasEditRights) || (stateId == 1 && !LS.User.Current().IsInRole(LS.Enums.Permission.CloseOwnTickets)))
        {
            Reply(null, null, Tr.Do("You are not allowed to change the state of this ticket"), true);
            return;
        }
        foreach (int ticket in tickets)
            DB.ExecuteSQL("UPDATE htblticket SET ticketstateid = @state WHERE ticketid = @ticketId", DB.NewDBParameter("@state", stateId), DB.NewDBParameter("@ticketId", ticket));
        Reply(new[] { new object[] { HttpUtility.HtmlEncode(chosen.GetNameTranslation(LS.User.Current().Lang)), LS.WS.HelpdeskActions.GetStateStyle(state, chosen.Color), stateId } });
    }

    /// <summary>The ticket picked for a calendar event: AddedRows [[ticketid, subject]].</summary>
    private void SelectTicket()
    {
        int ticket = int.TryParse((Request.Form["ids"] ?? "").Split('|')[0], out int t) ? t : 0;
        DataRow row = DB.GetFirstDataRow("SELECT ticketid, subject FROM htblticket WHERE ticketid = @ticketId", DB.NewDBParameter("@ticketId", ticket));
        if (row == null || !TicketController.HasTicketAccess(ticket)) { Reply(null, null, Tr.Do("Select a ticket"), true); return; }
        Reply(new[] { new object[] { row["ticketid"], row["subject"] } });
    }
}
