using System;
using System.Data;
using System.Web;
using LS;
using LS.Controllers.Helpdesk;
using LS.Enums;

/// <summary>The ticket screen's menu and links that ~/helpdesk/HelpdeskActions.aspx answers (part 102's ticket script; the
/// ticket list sends checkticketagent and assignone too, with ?id=): the ticket's user, its CC users, its assets, its
/// events, its subscriptions, and taking the ticket on oneself.</summary>
public partial class helpdesk_HelpdeskActions
{
    /// <summary>The user the ticket is for (uid), as the Users menu offers it: agents with TicketUsermanage who may edit
    /// the ticket.</summary>
    private void ChangeUser()
    {
        int ticket = int.Parse(Request["tid"]);
        if (!LS.User.Current().IsInRole(Permission.TicketUsermanage) || !TicketController.HasEditRights(ticket)) { Refuse(); return; }
        DB.ExecuteSQL("UPDATE htblticket SET fromuserid = @userId WHERE ticketid = @ticketId", DB.NewDBParameter("@userId", int.Parse(Request["uid"])), DB.NewDBParameter("@ticketId", ticket));
        Reply();
    }

    /// <summary>Removes the CC user uid from the ticket, for those who may alter its users (as the link is shown).</summary>
    private void DeleteCcUser()
    {
        int ticket = int.Parse(Request["tid"]);
        if (!LS.User.Current().IsInRole(Permission.TicketUsermanage) || !TicketController.HasEditRights(ticket)) { Refuse(); return; }
        DB.ExecuteSQL("DELETE FROM htblticketuserrelation WHERE ticketid = @ticketId AND userid = @userId", DB.NewDBParameter("@ticketId", ticket), DB.NewDBParameter("@userId", int.Parse(Request["uid"])));
        Reply();
    }

    /// <summary>Links the asset (id) to the ticket (tid); Emsg "alreadyadded" when it was linked.</summary>
    private void AddAssetToTicket()
    {
        int ticket = int.Parse(Request["tid"]);
        if (!TicketController.HasTicketAccess(ticket)) { Refuse(); return; }
        Func<IDbDataParameter[]> p = () => new[] { DB.NewDBParameter("@ticketId", ticket), DB.NewDBParameter("@assetId", int.Parse(Request["id"])) };
        if (Convert.ToInt32(DB.ExecuteScalar("SELECT COUNT(*) FROM htblticketasset WHERE ticketid = @ticketId AND assetid = @assetId", p())) > 0) { Reply(null, null, "alreadyadded"); return; }
        DB.ExecuteSQL("INSERT INTO htblticketasset (ticketid, assetid) VALUES (@ticketId, @assetId)", p());
        Reply();
    }

    private void DeleteAsset()
    {
        int ticket = int.Parse(Request["tid"]);
        if (!TicketController.HasTicketAccess(ticket)) { Refuse(); return; }
        DB.ExecuteSQL("DELETE FROM htblticketasset WHERE ticketid = @ticketId AND assetid = @assetId", DB.NewDBParameter("@ticketId", ticket), DB.NewDBParameter("@assetId", int.Parse(Request["assetid"])));
        Reply();
    }

    /// <summary>Deletes the ticket's event schedid (marks it deleted, as the calendar tells of deleted events), for the
    /// agents who may change it; ReturnValues.ID is the event.</summary>
    private void RemoveTask()
    {
        int id = int.Parse(Request["schedid"]);
        object ticket = DB.ExecuteScalar("SELECT ticketid FROM htblschedule WHERE scheduleid = @id", DB.NewDBParameter("@id", id));
        if (ticket == null || ticket == DBNull.Value || !TicketController.HasTicketAccess(Convert.ToInt32(ticket)) || !EventController.IsEventEditable(EventController.GetCachedEvent(id))) { Refuse(); return; }
        DB.ExecuteSQL("UPDATE htblschedule SET deleted = 1 WHERE scheduleid = @id", DB.NewDBParameter("@id", id));
        Reply(null, new { ID = id });
    }

    /// <summary>The agent of the ticket (id) before one takes it: AddedRows [[name, domain, user name]], none when it has
    /// no agent.</summary>
    private void CheckTicketAgent()
    {
        int ticket = int.Parse(Request["id"]);
        if (!TicketController.HasTicketAccess(ticket)) { Refuse(); return; }
        DataRow agent = DB.GetFirstDataRow(@"SELECT htblusers.name, htblusers.userdomain, htblusers.username FROM htblticket JOIN htblagents ON htblagents.agentid = htblticket.agentid
            JOIN htblusers ON htblusers.userid = htblagents.userid WHERE htblticket.ticketid = @ticketId", DB.NewDBParameter("@ticketId", ticket));
        Reply(agent == null ? null : new[] { new object[] { HttpUtility.HtmlEncode(Convert.ToString(agent["name"])), agent["userdomain"], agent["username"] } });
    }

    /// <summary>The signed-in agent takes the ticket (id), for the roles with AssignSelf (the menu's "Assign to me"). The
    /// answer is empty, else the error, which the ticket script shows.</summary>
    private void AssignToSelf()
    {
        int ticket = int.Parse(Request["id"]);
        Response.Clear();
        if (!LS.User.Current().IsInRole(Permission.AssignSelf) || !TicketController.HasTicketAccess(ticket)) { Response.Write(Tr.Do("You are not allowed to assign this ticket to yourself")); return; }
        DB.ExecuteSQL("UPDATE htblticket SET agentid = @agentId WHERE ticketid = @ticketId", DB.NewDBParameter("@agentId", LS.User.Current().AgentId), DB.NewDBParameter("@ticketId", ticket));
    }

    /// <summary>A subscription's (id) new type (1 secondary agent, 2 internal notes, 3 view only; 0 removes it), for the
    /// roles that the ticket script offers it to.</summary>
    private void AlterSubscription()
    {
        int id = int.Parse(Request["id"]), type = int.Parse(Request["type"]);
        LS.User user = LS.User.Current();
        object ticket = DB.ExecuteScalar("SELECT ticketid FROM htblticketsubscribers WHERE subscriptionid = @id", DB.NewDBParameter("@id", id));
        if (ticket == null || !user.IsInRole(Permission.role_EditAssignedTickets) || !user.IsInRole(Permission.AssetMgmt_EditAssets) || !TicketController.HasTicketAccess(Convert.ToInt32(ticket))) { Refuse(); return; }
        if (type == 0) DB.ExecuteSQL("DELETE FROM htblticketsubscribers WHERE subscriptionid = @id", DB.NewDBParameter("@id", id));
        else DB.ExecuteSQL("UPDATE htblticketsubscribers SET type = @type WHERE subscriptionid = @id", DB.NewDBParameter("@type", type), DB.NewDBParameter("@id", id));
        Reply();
    }
}
