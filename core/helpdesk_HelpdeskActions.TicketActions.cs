using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using LS;
using LS.Controllers.Helpdesk;
using LS.Enums;

/// <summary>The ticket menu's actions that ~/helpdesk/HelpdeskActions.aspx answers without a dialog (the ticket
/// scripts of part 102 send them): whether the team may change, whether required fields are open before closing, unassign,
/// subscribe self, delete, the ticket's history and the date of a change. The lists of tickets come as "12|40".</summary>
public partial class helpdesk_HelpdeskActions
{
    private static List<int> Ids(string list)
    {
        return (list ?? "").Split(new[] { '|', ',' }, StringSplitOptions.RemoveEmptyEntries).Select(int.Parse).ToList();
    }

    /// <summary>Whether the user may move tickets to another team: a team leader, or a role with ChangeTeam, as the
    /// ticket menu shows "Change team".</summary>
    private bool MayChangeTeam()
    {
        return LS.User.Current().IsInRole(Permission.ChangeTeam)
            || Utils.FixDbNull<bool>(DB.ExecuteScalar("SELECT teamlead FROM htblusers WHERE userid = @userId", DB.NewDBParameter("@userId", LS.User.Current().UserId)));
    }

    private void MayChangeTeams()
    {
        if (!MayChangeTeam()) Reply(null, null, Tr.Do("You are not allowed to change the team of tickets"), true);
        else if (!MayChange(Ids(Request.Form["ids"]))) Refuse();
        else Reply();
    }

    /// <summary>"True" when a ticket (?ticketid=, or the ids in ticketids) lacks a value of a field that its type
    /// requires on creation or on closing (fields shown only under another field's value are left out).</summary>
    private void OpenRequiredFields()
    {
        bool open = Regex.Matches((Request["ticketid"] ?? "") + " " + (Request["ticketids"] ?? ""), @"\d+").Cast<Match>().Any(m => Convert.ToInt32(DB.ExecuteScalar(
            @"SELECT COUNT(*) FROM htblticket JOIN htbltickettypecustomfield ON htbltickettypecustomfield.tickettypeid = htblticket.tickettypeid
            WHERE htblticket.ticketid = @ticketId AND (htbltickettypecustomfield.requiredOnClosing = 1 OR htbltickettypecustomfield.requiredOnCreation = 1)
            AND htbltickettypecustomfield.tickettypecustomfieldid NOT IN (SELECT fieldid FROM htblcustomfieldvaluelinks)
            AND NOT EXISTS (SELECT 1 FROM htblticketcustomfield WHERE htblticketcustomfield.ticketid = htblticket.ticketid AND htblticketcustomfield.fieldid = htbltickettypecustomfield.fieldid AND htblticketcustomfield.data <> '')",
            DB.NewDBParameter("@ticketId", int.Parse(m.Value)))) > 0);
        Response.Clear();
        Response.Write(open ? "True" : "False");
    }

    private void Unassign()
    {
        int ticket = int.Parse(Request["id"]);
        if (!TicketController.HasEditRights(ticket)) { Refuse(); return; }
        DB.ExecuteSQL("UPDATE htblticket SET agentid = NULL WHERE ticketid = @ticketId", DB.NewDBParameter("@ticketId", ticket));
        Reply();
    }

    /// <summary>The user joins the tickets (ticks) as a subscriber of type 1 (secondary agent), for the roles that may
    /// add ticket subscribers, as the menu shows "Subscribe self".</summary>
    private void SubscribeSelf()
    {
        var tickets = Ids(Request.Form["ticks"]);
        if (!LS.User.Current().IsInRole(Permission.AddTicketWatch) || !MayChange(tickets)) { Refuse(); return; }
        int me = LS.User.Current().AgentId;
        foreach (int ticket in tickets)
        {
            DB.ExecuteSQL("DELETE FROM htblticketsubscribers WHERE ticketid = @ticketId AND agentid = @me", DB.NewDBParameter("@ticketId", ticket), DB.NewDBParameter("@me", me));
            DB.ExecuteSQL("INSERT INTO htblticketsubscribers (ticketid, agentid, type) VALUES (@ticketId, @me, 1)", DB.NewDBParameter("@ticketId", ticket), DB.NewDBParameter("@me", me));
        }
        Reply();
    }

    /// <summary>Deletes the tickets (ids) with their notes and links, for the roles with DeleteOwnTicket, each ticket one
    /// that the user may change.</summary>
    private void DeleteTickets()
    {
        var tickets = Ids(Request.Form["ids"]);
        if (!LS.User.Current().IsInRole(Permission.DeleteOwnTicket) || tickets.Count == 0 || !tickets.All(TicketController.HasEditRights)) { Refuse(); return; }
        foreach (int ticket in tickets)
            foreach (string table in new[] { "htblnotes", "htbloldticketdata", "htbloldticketsubjects", "htblticketuserrelation", "htblticketasset", "htblticketsubscribers", "htblticketcustomfield", "htblticketteam", "htblticket" })
                DB.ExecuteSQL("DELETE FROM " + table + " WHERE ticketid = @ticketId", DB.NewDBParameter("@ticketId", ticket));
        Reply();
    }

    /// <summary>The ticket's history rows. No table keeps a ticket's history and no first-commit file gives the codes of
    /// its kinds (the script's historyType), so the list is empty.</summary>
    private void TicketHistory()
    {
        if (!TicketController.HasTicketAccess(int.Parse(Request["tid"]))) { Refuse(); return; }
        Reply();
    }

    /// <summary>When the tickets just changed: [the moment, the date and the time in the user's formats].</summary>
    private void DateInfo()
    {
        DateTime now = DateTime.Now;
        LS.User user = LS.User.Current();
        Reply(new[] { new object[] { now.ToString("yyyy-MM-dd HH:mm:ss"), now.ToString(user.DateFormat), now.ToString(user.TimeFormat) } });
    }
}
