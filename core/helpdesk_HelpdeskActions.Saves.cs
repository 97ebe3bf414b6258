/*
 * Serves the helpdesk dialogs' saves and lookups. HandleAction routes by action: the lookup
 * actions run on any method, the save actions only on POST, and it returns false when it handles
 * nothing. Most saves take their tickets from TicketIds or a ticket id parameter, check them with
 * MayChange or TicketController.HasTicketAccess, and refuse through Refuse. They then update the
 * htbl tables with one statement per ticket and answer through Reply, which clears the response
 * and writes one JSON object. ImportTickets writes its own JSON shape and parses the file through
 * CsvFields, FindUser, ParseDate and GetCustomFieldIds.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web;
using LS;
using LS.Controllers.Helpdesk;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

/// <summary>What the ticket dialogs of ~/helpdesk/HelpdeskActions.aspx post back (the dialog's form, to the URL it was
/// opened with), and the lists and files that their scripts fetch. A save answers JSON {Error, Emsg, AddedRows,
/// ReturnValues}, which the dialog's callback reads; a ticket that the user may not open is refused as the forms
/// refuse it (TicketController.HasTicketAccess).</summary>
public partial class helpdesk_HelpdeskActions
{
    /// <summary>Handles the action when it is a save or a fetch; true when the answer is written.</summary>
    private bool HandleAction()
    {
        string action = Request["action"];
        // The first switch never looks at post, so its actions answer a GET and a POST alike.
        bool post = Request.HttpMethod == "POST";
        switch (action)
        {
            case "getassets": GetAssets(); return true;
            case "getclients": GetClients(); return true;
            case "selectmergeable": SelectMergeable(); return true;
            case "deltemplate": DeleteTemplate(); return true;
            case "importtickets": ImportTickets(); return true;
            case "geticon": GetIcon(); return true;
            case "OpenRequiredFields": OpenRequiredFields(); return true;
            case "gettickethistory": TicketHistory(); return true;
            case "getdateinfo": DateInfo(); return true;
            case "getcustomfilter": GetCustomFilter(); return true;
            case "getdescription": GetDescription(); return true;
            case "exporttickets": ExportTickets(); return true;
        }
        // Every action in the second switch runs only for a POST; a GET of one of them falls
        // through and returns false.
        if (!post) return false;
        switch (action)
        {
            case "assigntickets":
            case "assignnewticket": SaveAgent(); return true;
            case "changetypes": SaveType(); return true;
            case "changepriorities": SavePriority(); return true;
            case "changeteams": SaveTeam(); return true;
            case "editnote": SaveNote(); return true;
            case "sendnote": SendNote(); return true;
            case "editdescription": SaveDescription(); return true;
            case "renamefiler": SaveFilterTitle(); return true;
            case "changefooter": SaveFooter(); return true;
            case "settimeworked": SaveTimeWorked(); return true;
            case "addccclient": SaveCcUser(); return true;
            case "removeccclient": RemoveCcUsers(); return true;
            case "addsubscription":
            case "addmultiplesubscription": SaveSubscriptions(); return true;
            case "selectsubscriber": SaveSubscriber(); return true;
            // agentid may separate ids with commas or pipes. int.Parse throws on a non-numeric
            // entry, and nothing is stored: the reply is AgentRows' [agentId, encoded name] for
            // each id.
            case "selectsubscribers": Reply(AgentRows((Request.Form["agentid"] ?? "").Split(new[] { ',', '|' }, StringSplitOptions.RemoveEmptyEntries).Select(int.Parse))); return true;
            // Only returns the chosen users' rows through ClientRows; nothing is stored.
            case "selectclient": Reply(ClientRows(Request.Form["clientid"])); return true;
            case "transferfromuser":
            case "mergewithaduser": TransferUser(); return true;
            case "changesla":
            case "customsla": SaveSla(); return true;
            case "addfromoutside": SaveOutsideCcUsers(); return true;
            case "submitemail": SaveEmail(); return true;
            case "jumptoticket": JumpToTicket(); return true;
            // The columns picked for the ticket list ("15|212": 1 a ticket field, 2 a custom field, then its id), which
            // the list keeps.
            case "selecttemplate": SelectTemplate(); return true;
            // Nothing is stored here: the posted string comes back unchanged as AddedRows[0][0].
            case "selectcustomfields": Reply(new[] { new object[] { Request.Form["selectedcustomfields"] ?? "" } }); return true;
            case "addcustom": SaveCustomField(); return true;
            case "addnewtemplate":
            case "edittemplate": SaveTemplate(); return true;
            case "savefrmticket": SaveTicket(); return true;
            case "duplicateticket": DuplicateTicket(); return true;
            case "selectknowledge": SelectKnowledge(); return true;
            case "addasset": SaveAssets(); return true;
            case "edittickclient": SaveTicketClient(); return true;
            case "maychangeteam": MayChangeTeams(); return true;
            case "unassign": Unassign(); return true;
            case "subscribeself": SubscribeSelf(); return true;
            case "deletetickets": DeleteTickets(); return true;
            case "changeuser": ChangeUser(); return true;
            case "deleteccuser": DeleteCcUser(); return true;
            case "addassettoticket": AddAssetToTicket(); return true;
            case "delasset": DeleteAsset(); return true;
            case "removetask": RemoveTask(); return true;
            case "checkticketagent": CheckTicketAgent(); return true;
            case "assignself":
            case "assignone": AssignToSelf(); return true;
            case "altersubscription": AlterSubscription(); return true;
            case "alltickets":
            case "fullsearch": ListTickets(); return true;
            case "lastupdatedtickets": LastUpdatedTickets(); return true;
            case "clientslist": ClientsList(); return true;
            case "unassignall": UnassignAll(); return true;
            case "removesubscriptions": RemoveSubscriptions(); return true;
            case "removesla": RemoveSla(); return true;
            case "pollticket": PollTicket(); return true;
        }
        return false;
    }

    /// <summary>
    /// The JSON reply shared by every save. AddedRows defaults to an empty array, and ReturnValues
    /// stays null when it is not given, so the callback always finds all four keys.
    /// </summary>
    private void Reply(object addedRows = null, object returnValues = null, string emsg = "", bool error = false)
    {
        // Drops output already buffered in this request, so the JSON object is the whole body the
        // dialog parses.
        Response.Clear();
        Response.ContentType = "text/html";
        Response.Write(JsonConvert.SerializeObject(new { Error = error, Emsg = emsg, AddedRows = addedRows ?? new object[0], ReturnValues = returnValues }));
    }

    /// <summary>
    /// The common refusal: Error true, the access message in Emsg, empty AddedRows and null
    /// ReturnValues.
    /// </summary>
    private void Refuse()
    {
        Reply(null, null, Tr.Do("You do not have access to this ticket"), true);
    }

    /// <summary>The tickets that the save is for: ?tid= (or ?id=) on the ticket page; from the ticket list, the ticket
    /// ids are the keys of the JSON object that the dialog posts beside its form ({"12": "", "40": ""}).</summary>
    private List<int> TicketIds()
    {
        var ids = new List<int>();
        // tid wins over id. Only a positive integer counts, and when one is found the form values
        // are not looked at.
        string single = Request.QueryString["tid"] ?? Request.QueryString["id"];
        if (!string.IsNullOrEmpty(single) && int.TryParse(single, out int one) && one > 0) ids.Add(one);
        else
            foreach (string key in Request.Form.AllKeys)
            {
                string value = Request.Form[key];
                // Only form values that look like JSON objects are parsed. For example, {"12": "",
                // "40": ""} yields 12 and 40, while a key such as "abc" fails TryParse and is
                // skipped.
                if (value == null || !value.TrimStart().StartsWith("{")) continue;
                try
                {
                    // Malformed JSON is caught below, so one bad value loses only its own ids. An
                    // id posted in two separate values appears twice, and the saves then handle
                    // that ticket twice.
                    foreach (var pair in JObject.Parse(value))
                        if (int.TryParse(pair.Key, out int id)) ids.Add(id);
                }
                catch (JsonReaderException) { }
            }
        // An empty list means no ticket was named; MayChange refuses it.
        return ids;
    }

    /// <summary>The text that an editor posts: its HTML-encoded copy (textEncoded, for a field marked data-encode)
    /// where there is one, sanitized.</summary>
    private string PostedHtml(string field)
    {
        // Prefers the field+"Encoded" copy and HTML-decodes it; otherwise it takes the raw field,
        // and a missing one becomes "". For example, textEncoded "&lt;b&gt;hi&lt;/b&gt;" decodes
        // to "<b>hi</b>" before sanitizing.
        string text = Request.Form[field + "Encoded"] != null ? HttpUtility.HtmlDecode(Request.Form[field + "Encoded"]) : Request.Form[field] ?? "";
        return LS.Extensions.HtmlSanitizer.HtmlSanitizer.SanitizeHtml(text);
    }

    /// <summary>
    /// Needs at least one ticket and access to every one. One inaccessible ticket refuses the whole
    /// batch, so none of the others change either.
    /// </summary>
    private bool MayChange(List<int> tickets)
    {
        return tickets.Count > 0 && tickets.All(TicketController.HasTicketAccess);
    }

    private void SaveAgent()
    {
        // int.Parse throws when agentid is missing or not numeric.
        int agentId = int.Parse(Request.Form["agentid"]);
        // The name is looked up, and HTML-encoded, before any ticket check, because
        // assignnewticket answers with it without touching a ticket. A missing agent gives ""
        // through Convert.ToString.
        string name = HttpUtility.HtmlEncode(Convert.ToString(DB.ExecuteScalar("SELECT htblusers.name FROM htblagents JOIN htblusers ON htblusers.userid = htblagents.userid WHERE htblagents.agentid = @agentId",
            DB.NewDBParameter("@agentId", agentId))));
        // A ticket that does not exist yet only gets the chosen agent echoed; nothing is stored.
        if (Request["action"] == "assignnewticket")
        {
            Reply(new[] { new object[] { agentId, name } });
            return;
        }
        var tickets = TicketIds();
        if (!MayChange(tickets)) { Refuse(); return; }
        // The signed-in user's agent id, which is compared with each ticket's previous agent
        // below.
        int me = LS.User.Current().AgentId;
        foreach (int ticket in tickets)
        {
            // The previous agent has to be read before the UPDATE overwrites it.
            int oldAgent = Utils.FixDbNull<int>(DB.ExecuteScalar("SELECT agentid FROM htblticket WHERE ticketid = @ticketId", DB.NewDBParameter("@ticketId", ticket)));
            DB.ExecuteSQL("UPDATE htblticket SET agentid = @agentId WHERE ticketid = @ticketId", DB.NewDBParameter("@agentId", agentId), DB.NewDBParameter("@ticketId", ticket));
            // subscr: how the agent who hands the ticket on stays on it (the subscription options; 4 or none is no subscription).
            if (int.TryParse(Request.Form["subscr"], out int type) && type > 0 && type < 4 && oldAgent == me && me != agentId)
            {
                // The subscription is kept only when the signed-in agent was the old agent and
                // hands the ticket to someone else. For example, agent 5 passing ticket 12 to
                // agent 7 with subscr 2 leaves a type 2 row for agent 5. Deleting first keeps one
                // row per agent and ticket.
                DB.ExecuteSQL("DELETE FROM htblticketsubscribers WHERE ticketid = @ticketId AND agentid = @me", DB.NewDBParameter("@ticketId", ticket), DB.NewDBParameter("@me", me));
                DB.ExecuteSQL("INSERT INTO htblticketsubscribers (ticketid, agentid, type) VALUES (@ticketId, @me, @type)", DB.NewDBParameter("@ticketId", ticket), DB.NewDBParameter("@me", me), DB.NewDBParameter("@type", type));
            }
        }
        // The reply names the new agent once, however many tickets changed.
        Reply(new[] { new object[] { agentId, name } });
    }

    private void SaveType()
    {
        var tickets = TicketIds();
        if (!MayChange(tickets)) { Refuse(); return; }
        int typeId = int.Parse(Request.Form["typeid"]);
        // "1" or "on" turns team adjustment on, so both a posted value and a checked box's default
        // value count.
        bool adjustTeam = Request.Form["adjustteam"] == "1" || Request.Form["adjustteam"] == "on";
        // The type's team is its lowest linked team id. MIN over no rows gives NULL, and the null
        // or DBNull checks below then leave every team as it was.
        object teamId = DB.ExecuteScalar("SELECT MIN(teamid) FROM htbltickettypeteams WHERE tickettypeid = @typeId", DB.NewDBParameter("@typeId", typeId));
        foreach (int ticket in tickets)
        {
            DB.ExecuteSQL("UPDATE htblticket SET tickettypeid = @typeId WHERE ticketid = @ticketId", DB.NewDBParameter("@typeId", typeId), DB.NewDBParameter("@ticketId", ticket));
            // Each ticket's team is replaced through SetTeam, only when adjustment was asked for
            // and the type has a team.
            if (adjustTeam && teamId != null && teamId != DBNull.Value) SetTeam(ticket, Convert.ToInt32(teamId));
        }
        // The name comes from the cached types, translated into the signed-in user's language.
        var type = TicketTypeController.GetClonedCachedTicketTypes()[typeId];
        var team = adjustTeam && teamId != null && teamId != DBNull.Value ? TeamController.GetClonedCachedTeams()[Convert.ToInt32(teamId)] : null;
        // ReturnValues carries the new type and, when teams were adjusted, the team. TypeColor is
        // always empty, and Emsg "1" marks a batch of more than one ticket.
        Reply(null, new
        {
            TypeName = type.GetNameTranslation(LS.User.Current().Lang),
            TypeIcon = type.Icon,
            TypeColor = "",
            AdjustTeam = team == null ? "0" : "1",
            TeamName = team == null ? "" : team.GetNameTranslation(),
            TeamColor = team == null ? "" : team.Color,
        }, tickets.Count > 1 ? "1" : "");
    }

    private void SavePriority()
    {
        var tickets = TicketIds();
        if (!MayChange(tickets)) { Refuse(); return; }
        // int.Parse throws on a missing or non-numeric priority before any ticket changes.
        int priority = int.Parse(Request.Form["priority"]);
        foreach (int ticket in tickets)
            DB.ExecuteSQL("UPDATE htblticket SET priority = @priority WHERE ticketid = @ticketId", DB.NewDBParameter("@priority", priority), DB.NewDBParameter("@ticketId", ticket));
        var chosen = PriorityController.GetClonedCachedPriorities()[priority];
        // The reply is [[name, colour]] of the chosen priority, taken from the cache.
        Reply(new[] { new object[] { chosen.GetNameTranslation(), chosen.Color } });
    }

    /// <summary>
    /// Deleting before inserting leaves exactly one htblticketteam row for the ticket, replacing
    /// any earlier team or teams.
    /// </summary>
    private void SetTeam(int ticket, int teamId)
    {
        DB.ExecuteSQL("DELETE FROM htblticketteam WHERE ticketid = @ticketId", DB.NewDBParameter("@ticketId", ticket));
        DB.ExecuteSQL("INSERT INTO htblticketteam (ticketid, teamid) VALUES (@ticketId, @teamId)", DB.NewDBParameter("@ticketId", ticket), DB.NewDBParameter("@teamId", teamId));
    }

    /// <summary>The tickets' new team; with SetSelfAsSubscriber, the agent's own subscription of the type picked (subscr, 0 none).</summary>
    private void SaveTeam()
    {
        var tickets = TicketIds();
        // Both MayChangeTeam and access to every ticket are required; failing either gives the
        // same refusal.
        if (!MayChangeTeam() || !MayChange(tickets)) { Refuse(); return; }
        int teamId = int.Parse(Request.Form["teamid"]);
        // A subscr from a user without SetSelfAsSubscriber is treated as 0. A missing or
        // non-numeric one also gives 0.
        int subscr = int.TryParse(Request.Form["subscr"], out int s) && LS.User.Current().IsInRole(LS.Enums.Permission.SetSelfAsSubscriber) ? s : 0;
        int me = LS.User.Current().AgentId;
        foreach (int ticket in tickets)
        {
            SetTeam(ticket, teamId);
            // The team is set even when no subscription follows; values outside 1 to 3 skip only
            // the subscription.
            if (subscr < 1 || subscr > 3) continue;
            DB.ExecuteSQL("DELETE FROM htblticketsubscribers WHERE ticketid = @ticketId AND agentid = @agentId", DB.NewDBParameter("@ticketId", ticket), DB.NewDBParameter("@agentId", me));
            DB.ExecuteSQL("INSERT INTO htblticketsubscribers (ticketid, agentid, type) VALUES (@ticketId, @agentId, @type)", DB.NewDBParameter("@ticketId", ticket), DB.NewDBParameter("@agentId", me), DB.NewDBParameter("@type", subscr));
        }
        var team = TeamController.GetClonedCachedTeams()[teamId];
        Reply(new[] { new object[] { team.GetNameTranslation(), team.Color } });
    }

    /// <summary>A note's new text; its old text goes to the note's history (htblnotehistory).</summary>
    private void SaveNote()
    {
        // The form's id wins over the query's; int.Parse throws when neither holds a number.
        int noteId = int.Parse(Request.Form["id"] ?? Request.QueryString["id"]);
        DataRow note = DB.GetFirstDataRow("SELECT ticketid, note FROM htblnotes WHERE noteid = @noteId", DB.NewDBParameter("@noteId", noteId));
        // Access is checked on the note's ticket, and a note id with no row gets the same refusal
        // as a forbidden one.
        if (note == null || !TicketController.HasTicketAccess(Convert.ToInt32(note["ticketid"]))) { Refuse(); return; }
        string text = PostedHtml("text");
        // The old text is archived before the UPDATE. Swapping the two statements would put the
        // new text in the history.
        DB.ExecuteSQL("INSERT INTO htblnotehistory (noteid, userid, note, date) VALUES (@noteId, @userId, @note, GETDATE())",
            DB.NewDBParameter("@noteId", noteId), DB.NewDBParameter("@userId", LS.User.Current().UserId), DB.NewDBParameter("@note", note["note"]));
        DB.ExecuteSQL("UPDATE htblnotes SET note = @note WHERE noteid = @noteId", DB.NewDBParameter("@note", text), DB.NewDBParameter("@noteId", noteId));
        // The sanitized text is echoed back for the page to show.
        Reply(new[] { new object[] { text } });
    }

    /// <summary>A note sent from the ticket screen's form #frmmail (?tid=): txtmail, which the script HTML-encodes;
    /// notetype 1 a public reply, 2 an internal note; notestatechange the ticket's new state (-1 keeps it), with the
    /// rules of changestates. AddedRows [[colour, name]] of the new state.</summary>
    private void SendNote()
    {
        int ticket = int.Parse(Request["tid"]);
        if (!TicketController.HasTicketAccess(ticket)) { Refuse(); return; }
        // A missing or non-numeric notestatechange gives -1, which keeps the state.
        int stateId = int.TryParse(Request.Form["notestatechange"], out int s) ? s : -1;
        // When the lookup yields null, the state is left alone and only the note is stored.
        var state = stateId == -1 ? null : StateController.GetCachedState(stateId);
        // A state change needs edit rights on the ticket, and state id 1 also needs
        // CloseOwnTickets. A refused change is caught here, before the note is written, so neither
        // is stored.
        if (state != null && (!TicketController.HasEditRights(ticket) || (stateId == 1 && !LS.User.Current().IsInRole(LS.Enums.Permission.CloseOwnTickets))))
        {
            Reply(null, null, Tr.Do("You are not allowed to change the state of this ticket"), true);
            return;
        }
        // txtmail is HTML-decoded, then sanitized. notetype "2" stores 2, and any other value, or
        // none, stores 1.
        DB.ExecuteSQL("INSERT INTO htblnotes (ticketid, note, date, userid, notetype) VALUES (@ticketId, @note, GETDATE(), @userId, @type)", DB.NewDBParameter("@ticketId", ticket),
            DB.NewDBParameter("@note", LS.Extensions.HtmlSanitizer.HtmlSanitizer.SanitizeHtml(HttpUtility.HtmlDecode(Request.Form["txtmail"] ?? ""))),
            DB.NewDBParameter("@userId", LS.User.Current().UserId), DB.NewDBParameter("@type", Request.Form["notetype"] == "2" ? 2 : 1));
        // With no state change the reply is empty.
        if (state == null) { Reply(); return; }
        // The ticket's state changes only after the note was stored.
        DB.ExecuteSQL("UPDATE htblticket SET ticketstateid = @state WHERE ticketid = @ticketId", DB.NewDBParameter("@state", stateId), DB.NewDBParameter("@ticketId", ticket));
        Reply(new[] { new object[] { state.Color, HttpUtility.HtmlEncode(state.GetNameTranslation(LS.User.Current().Lang)) } });
    }

    /// <summary>The ticket's subject and description (its note of type 3); the old ones go to htbloldticketdata, and a
    /// changed subject to htbloldticketsubjects.</summary>
    private void SaveDescription()
    {
        // The form's id wins over the query's.
        int ticket = int.Parse(Request.Form["id"] ?? Request.QueryString["id"]);
        if (!TicketController.HasTicketAccess(ticket)) { Refuse(); return; }
        string subject = (Request.Form["subject"] ?? "").Trim();
        // A blank subject is refused before anything is archived or changed.
        if (subject == "") { Reply(null, null, Tr.Do("The subject is required"), true); return; }
        string text = PostedHtml("text");
        string oldSubject = Convert.ToString(DB.ExecuteScalar("SELECT subject FROM htblticket WHERE ticketid = @ticketId", DB.NewDBParameter("@ticketId", ticket)));
        // The description is the ticket's type 3 note. Convert.ToString gives "" when there is
        // none.
        string oldText = Convert.ToString(DB.ExecuteScalar("SELECT note FROM htblnotes WHERE ticketid = @ticketId AND notetype = 3", DB.NewDBParameter("@ticketId", ticket)));
        int userId = LS.User.Current().UserId;
        // Every save archives the old subject and description, even when neither changed.
        DB.ExecuteSQL("INSERT INTO htbloldticketdata (ticketid, userid, subject, description, changed) VALUES (@ticketId, @userId, @subject, @description, GETDATE())",
            DB.NewDBParameter("@ticketId", ticket), DB.NewDBParameter("@userId", userId), DB.NewDBParameter("@subject", oldSubject), DB.NewDBParameter("@description", oldText));
        // Case-sensitive comparison, so a subject that only changes case still counts as changed.
        if (oldSubject != subject)
            DB.ExecuteSQL("INSERT INTO htbloldticketsubjects (ticketid, userid, subject, changed) VALUES (@ticketId, @userId, @subject, GETDATE())",
                DB.NewDBParameter("@ticketId", ticket), DB.NewDBParameter("@userId", userId), DB.NewDBParameter("@subject", oldSubject));
        DB.ExecuteSQL("UPDATE htblticket SET subject = @subject WHERE ticketid = @ticketId", DB.NewDBParameter("@subject", subject), DB.NewDBParameter("@ticketId", ticket));
        // Only an existing type 3 note is updated; for a ticket without one the UPDATE matches no
        // row.
        DB.ExecuteSQL("UPDATE htblnotes SET note = @note WHERE ticketid = @ticketId AND notetype = 3", DB.NewDBParameter("@note", text), DB.NewDBParameter("@ticketId", ticket));
        Reply(new[] { new object[] { subject, text } });
    }

    /// <summary>
    /// Renames a saved ticket filter (fid) of the signed-in user.
    /// </summary>
    private void SaveFilterTitle()
    {
        string title = (Request.Form["newtitle"] ?? "").Trim();
        if (title == "") { Reply(null, null, Tr.Do("The title is required"), true); return; }
        // The userid condition limits the rename to the user's own filters. A fid of another user
        // matches no row, and its result of 0 gives the not-found answer.
        int changed = DB.ExecuteSQL("UPDATE htblcustomticketfilters SET title = @title WHERE filterid = @filterId AND userid = @userId",
            DB.NewDBParameter("@title", title), DB.NewDBParameter("@filterId", Request["fid"]), DB.NewDBParameter("@userId", LS.User.Current().UserId));
        if (changed == 0) Reply(null, null, Tr.Do("This filter does not exist"), true);
        else Reply(null, null, HttpUtility.HtmlEncode(title));
    }

    /// <summary>
    /// Stores the sanitized footertext (or its encoded copy) as the signed-in agent's footer.
    /// </summary>
    private void SaveFooter()
    {
        DB.ExecuteSQL("UPDATE htblagents SET footer = @footer WHERE agentid = @agentId", DB.NewDBParameter("@footer", PostedHtml("footertext")), DB.NewDBParameter("@agentId", LS.User.Current().AgentId));
        Reply();
    }

    /// <summary>The time worked on a note, in minutes (htblnotes.timeworked); remove=remove1 clears it.</summary>
    private void SaveTimeWorked()
    {
        // int.Parse throws when nid is missing or not numeric.
        int noteId = int.Parse(Request["nid"]);
        DataRow note = DB.GetFirstDataRow("SELECT ticketid FROM htblnotes WHERE noteid = @noteId", DB.NewDBParameter("@noteId", noteId));
        if (note == null || !TicketController.HasTicketAccess(Convert.ToInt32(note["ticketid"]))) { Refuse(); return; }
        // remove1 clears the time. Otherwise days, hours and minutes add up: 1 day, 2 hours and 30
        // minutes give 1440 + 120 + 30 = 1590. A missing or non-numeric part counts as 0.
        int minutes = Request.Form["remove"] == "remove1" ? 0
            : Number("days") * 1440 + Number("hours") * 60 + Number("minutes");
        DB.ExecuteSQL("UPDATE htblnotes SET timeworked = @minutes WHERE noteid = @noteId", DB.NewDBParameter("@minutes", minutes), DB.NewDBParameter("@noteId", noteId));
        // AddedRows here is one flat value, not an array of rows: "" for 0 minutes, otherwise what
        // Worked returns for the total.
        Reply(new object[] { minutes == 0 ? "" : Worked(minutes) });
    }

    /// <summary>
    /// 0 for a missing or non-numeric form field, so the time and SLA sums treat a blank box as
    /// nothing.
    /// </summary>
    private int Number(string field)
    {
        return int.TryParse(Request.Form[field], out int n) ? n : 0;
    }

    private void SaveCcUser()
    {
        // The form's ticketid wins over tid.
        int ticket = int.Parse(Request.Form["ticketid"] ?? Request["tid"]);
        if (!TicketController.HasTicketAccess(ticket)) { Refuse(); return; }
        var added = new List<object[]>();
        foreach (string client in (Request.Form["clientid"] ?? "").Split(new[] { ',', '|' }, StringSplitOptions.RemoveEmptyEntries))
        {
            int userId = int.Parse(client);
            // A user already on the ticket is not added twice, but their row is still returned.
            if (Convert.ToInt32(DB.ExecuteScalar("SELECT COUNT(*) FROM htblticketuserrelation WHERE ticketid = @ticketId AND userid = @userId", DB.NewDBParameter("@ticketId", ticket), DB.NewDBParameter("@userId", userId))) == 0)
                DB.ExecuteSQL("INSERT INTO htblticketuserrelation (ticketid, userid) VALUES (@ticketId, @userId)", DB.NewDBParameter("@ticketId", ticket), DB.NewDBParameter("@userId", userId));
            DataRow user = DB.GetFirstDataRow("SELECT userid, name, email FROM htblusers WHERE userid = @userId", DB.NewDBParameter("@userId", userId));
            // Only users found in htblusers appear in the reply.
            if (user != null) added.Add(new object[] { user["userid"], user["name"], user["email"] });
        }
        Reply(added);
    }

    private void RemoveCcUsers()
    {
        int ticket = int.Parse(Request["tid"]);
        if (!TicketController.HasTicketAccess(ticket)) { Refuse(); return; }
        var removed = new List<object[]>();
        // Each id is echoed back as posted, whether or not a relation existed. int.Parse throws on
        // a non-numeric entry after earlier removals have run.
        foreach (string client in (Request.Form["clients"] ?? "").Split(new[] { ',', '|' }, StringSplitOptions.RemoveEmptyEntries))
        {
            DB.ExecuteSQL("DELETE FROM htblticketuserrelation WHERE ticketid = @ticketId AND userid = @userId", DB.NewDBParameter("@ticketId", ticket), DB.NewDBParameter("@userId", int.Parse(client)));
            removed.Add(new object[] { client });
        }
        Reply(removed);
    }

    /// <summary>Subscribes the chosen agents (agentid, a list) to the tickets with the subscription ?type=.</summary>
    private void SaveSubscriptions()
    {
        var tickets = TicketIds();
        if (!MayChange(tickets)) { Refuse(); return; }
        // type defaults to 1 when ?type= is missing or not numeric.
        int type = int.TryParse(Request["type"], out int t) ? t : 1;
        var added = new List<object[]>();
        foreach (string agent in (Request.Form["agentid"] ?? "").Split(new[] { ',', '|' }, StringSplitOptions.RemoveEmptyEntries))
        {
            int agentId = int.Parse(agent);
            foreach (int ticket in tickets)
            {
                // Deleting before inserting keeps one subscription row per agent and ticket, so
                // resubscribing changes the type instead of adding a row.
                DB.ExecuteSQL("DELETE FROM htblticketsubscribers WHERE ticketid = @ticketId AND agentid = @agentId", DB.NewDBParameter("@ticketId", ticket), DB.NewDBParameter("@agentId", agentId));
                DB.ExecuteSQL("INSERT INTO htblticketsubscribers (ticketid, agentid, type) VALUES (@ticketId, @agentId, @type)", DB.NewDBParameter("@ticketId", ticket), DB.NewDBParameter("@agentId", agentId), DB.NewDBParameter("@type", type));
            }
            // Each agent appears once in the reply, with its name and the type, however many
            // tickets there are.
            added.Add(new object[] { agentId, DB.ExecuteScalar("SELECT htblusers.name FROM htblagents JOIN htblusers ON htblusers.userid = htblagents.userid WHERE htblagents.agentid = @agentId", DB.NewDBParameter("@agentId", agentId)), type });
        }
        Reply(added);
    }

    /// <summary>
    /// Puts an empty value of the chosen custom field (fieldid) on ticket ?tid=.
    /// </summary>
    private void SaveCustomField()
    {
        int ticket = int.Parse(Request["tid"]);
        if (!TicketController.HasTicketAccess(ticket)) { Refuse(); return; }
        int fieldId = int.Parse(Request.Form["fieldid"]);
        // An empty row is inserted only when the field is not on the ticket yet; the reply echoes
        // the field id either way.
        if (Convert.ToInt32(DB.ExecuteScalar("SELECT COUNT(*) FROM htblticketcustomfield WHERE ticketid = @ticketId AND fieldid = @fieldId", DB.NewDBParameter("@ticketId", ticket), DB.NewDBParameter("@fieldId", fieldId))) == 0)
            DB.ExecuteSQL("INSERT INTO htblticketcustomfield (ticketid, fieldid, data) VALUES (@ticketId, @fieldId, '')", DB.NewDBParameter("@ticketId", ticket), DB.NewDBParameter("@fieldId", fieldId));
        Reply(new[] { new object[] { fieldId } });
    }

    /// <summary>A new reply template (addnewtemplate: name, category, text) or a changed one (edittemplate&amp;id=:
    /// name, templatecategory, templatetext), for the users that may manage templates, as the template list shows.</summary>
    private void SaveTemplate()
    {
        // Both template actions need ManageTemplates; without it nothing is stored.
        if (!LS.User.Current().IsInRole(LS.Enums.Permission.ManageTemplates)) { Reply(null, null, Tr.Do("You are not allowed to change templates"), true); return; }
        string name = (Request.Form["name"] ?? "").Trim();
        if (name == "") { Reply(null, null, Tr.Do("The name is required"), true); return; }
        if (Request["action"] == "addnewtemplate")
        {
            // The INSERT and scope_identity run in one batch, which returns the new template id
            // that the files are saved under.
            object id = DB.ExecuteScalar("INSERT INTO htbltemplates (categoryid, name, text) VALUES (@categoryId, @name, @text); SELECT CAST(scope_identity() AS int)",
                DB.NewDBParameter("@categoryId", Request.Form["category"]), DB.NewDBParameter("@name", name), DB.NewDBParameter("@text", PostedHtml("text")));
            SaveTemplateFiles(Convert.ToInt32(id));
            Reply(new[] { new object[] { id, name } });
        }
        else
        {
            DB.ExecuteSQL("UPDATE htbltemplates SET categoryid = @categoryId, name = @name, text = @text WHERE templateid = @id",
                DB.NewDBParameter("@categoryId", Request.Form["templatecategory"]), DB.NewDBParameter("@name", name), DB.NewDBParameter("@text", PostedHtml("templatetext")), DB.NewDBParameter("@id", Request["id"]));
            // The files are saved under the same id the UPDATE used.
            SaveTemplateFiles(int.Parse(Request["id"]));
            Reply(new[] { new object[] { Request["id"], name } });
        }
    }

    /// <summary>The template's attached files, kept as "&lt;id&gt;_&lt;name&gt;" in the templates' folder (as the edit
    /// dialog lists them): the uploaded ones are added, those named in filestodelete ("|||42_a.pdf|||42_b.png", stored names) removed.</summary>
    private void SaveTemplateFiles(int id)
    {
        // Templates' attachments live in the helpdesk temp folder, so this path is shared with the
        // edit dialog's listing.
        string folder = LS.Enums.FolderMethods.GetPath(LS.Enums.LSFolder.HelpdeskTempFolder);
        foreach (string name in (Request.Form["filestodelete"] ?? "").Split(new[] { "|||" }, StringSplitOptions.RemoveEmptyEntries))
        {
            // GetFileName strips any directory part. Only names starting with "<id>_" are deleted:
            // "42_a.pdf" goes for template 42, and "7_a.pdf" is left.
            string path = System.IO.Path.Combine(folder, System.IO.Path.GetFileName(name));
            if (System.IO.Path.GetFileName(name).StartsWith(id + "_") && System.IO.File.Exists(path)) System.IO.File.Delete(path);
        }
        for (int i = 0; i < Request.Files.Count; i++)
        {
            HttpPostedFile file = Request.Files[i];
            // Empty uploads and nameless parts are skipped, and the folder is created only when
            // there is a file to save.
            if (file.ContentLength == 0 || string.IsNullOrEmpty(file.FileName)) continue;
            System.IO.Directory.CreateDirectory(folder);
            file.SaveAs(System.IO.Path.Combine(folder, id + "_" + System.IO.Path.GetFileName(file.FileName)));
        }
    }

    /// <summary>
    /// Removes the template ?tempid= for users with ManageTemplates.
    /// </summary>
    private void DeleteTemplate()
    {
        if (!LS.User.Current().IsInRole(LS.Enums.Permission.ManageTemplates)) { Reply(null, null, Tr.Do("You are not allowed to change templates"), true); return; }
        DB.ExecuteSQL("DELETE FROM htbltemplates WHERE templateid = @id", DB.NewDBParameter("@id", Request["tempid"]));
        Reply();
    }

    /// <summary>One page (length, page) of the assets to link to the ticket, whose name holds ?s=, leaving out those it
    /// has: AddedRows [AssetID, Domain, Assettype, AssetName, AssetTypeIcon10], Emsg the number found.</summary>
    private void GetAssets()
    {
        // length defaults to 100 and page to 1; a page below 1 also becomes 1.
        int length = int.TryParse(Request["length"], out int l) ? l : 100;
        int page = int.TryParse(Request["page"], out int p) && p > 0 ? p : 1;
        // The whole match is read and paged in memory. A missing tid becomes -1, so no asset is
        // left out.
        DataTable assets = DB.ExecuteDataset(@"SELECT tblAssets.AssetID, tblAssets.Domain, tblAssets.Assettype, tblAssets.AssetName, tsysAssetTypes.AssetTypeIcon10 FROM tblAssets
            LEFT JOIN tsysAssetTypes ON tsysAssetTypes.AssetType = tblAssets.Assettype
            WHERE tblAssets.AssetName LIKE @search AND tblAssets.AssetID NOT IN (SELECT assetid FROM htblticketasset WHERE ticketid = @ticketId) ORDER BY tblAssets.AssetName",
            DB.NewDBParameter("@search", "%" + (Request["s"] ?? "") + "%"), DB.NewDBParameter("@ticketId", Request["tid"] ?? "-1"));
        // Page 3 with length 100 skips 200 rows and takes the next 100. Emsg is the total before
        // paging, as a string.
        Reply(assets.Rows.Cast<DataRow>().Skip((page - 1) * length).Take(length).Select(r => r.ItemArray).ToList(), null, assets.Rows.Count.ToString());
    }

    /// <summary>One page of the helpdesk users whose name, user name or e-mail holds ?s= (hdusersonly: those with a
    /// helpdesk account; ccuserstid: not yet on that ticket): AddedRows [userid, aduserid, name, domain, user name,
    /// e-mail], Emsg the number found.</summary>
    private void GetClients()
    {
        int length = int.TryParse(Request["length"], out int l) ? l : 100;
        int page = int.TryParse(Request["page"], out int p) && p > 0 ? p : 1;
        // COALESCE fills missing values with 0 or "", so each row has six non-null cells. userid >
        // 0 leaves out ids of 0 and below.
        DataTable users = DB.ExecuteDataset(@"SELECT htblusers.userid, COALESCE(tblADusers.ADUserID, 0) AS aduserid, COALESCE(htblusers.name, ''), COALESCE(htblusers.userdomain, ''), COALESCE(htblusers.username, ''), COALESCE(htblusers.email, '') FROM htblusers
            LEFT JOIN tblADusers ON tblADusers.Username = htblusers.username AND tblADusers.Userdomain = htblusers.userdomain
            WHERE htblusers.userid > 0 AND (htblusers.name LIKE @search OR htblusers.username LIKE @search OR htblusers.email LIKE @search)
            AND htblusers.userid NOT IN (SELECT userid FROM htblticketuserrelation WHERE ticketid = @ticketId) ORDER BY htblusers.name",
            DB.NewDBParameter("@search", "%" + (Request["s"] ?? "") + "%"), DB.NewDBParameter("@ticketId", Request["ccuserstid"] ?? "-1"));
        // The excluded ids are removed after the query, so the count in Emsg already leaves them
        // out.
        var excluded = (Request["excluded"] ?? "").Split(new[] { ',', '|' }, StringSplitOptions.RemoveEmptyEntries);
        // Rows are matched on their userid cell as text, so "7" excludes user 7.
        var rows = users.Rows.Cast<DataRow>().Where(r => !excluded.Contains(r[0].ToString())).ToList();
        Reply(rows.Skip((page - 1) * length).Take(length).Select(r => r.ItemArray).ToList(), null, rows.Count.ToString());
    }

    /// <summary>One page (100) of the tickets whose id or subject holds the posted filter, to merge with ?tid=:
    /// AddedRows [ticketid, subject], Emsg the number found.</summary>
    private void SelectMergeable()
    {
        int page = int.TryParse(Request["page"], out int p) && p > 0 ? p : 1;
        // Matches subjects containing the filter or an id equal to it exactly: "12" finds ticket
        // 12 and any subject holding "12". An empty filter matches every subject.
        DataTable tickets = DB.ExecuteDataset("SELECT ticketid, subject FROM htblticket WHERE (subject LIKE @filter OR CAST(ticketid AS nvarchar(20)) = @exact) ORDER BY ticketid DESC",
            DB.NewDBParameter("@filter", "%" + (Request.Form["filter"] ?? "") + "%"), DB.NewDBParameter("@exact", Request.Form["filter"] ?? ""));
        // Access is checked on each row before paging, so the pages and the count hold only
        // tickets the user may open.
        var rows = tickets.Rows.Cast<DataRow>().Where(r => TicketController.HasTicketAccess(Convert.ToInt32(r["ticketid"]))).ToList();
        Reply(rows.Skip((page - 1) * 100).Take(100).Select(r => r.ItemArray).ToList(), null, rows.Count.ToString());
    }

    /// <summary>The image for an inline attachment's file (the editor's upload list): Emsg the image, AddedRows
    /// [[teller]] the upload it is for.</summary>
    private void GetIcon()
    {
        // teller is echoed back so the script knows which upload the image belongs to.
        Reply(new[] { new object[] { Request.Form["teller"] } }, null, General.GetIcon(Request.Form["file"] ?? ""));
    }

    /// <summary>The ticket import (~/configuration/TicketTransfer/TicketTransfer.aspx): a .CSV (importFile) with a header
    /// row; consecutive rows with the same OLD_TICKET_ID are one ticket, its first row the ticket and its description,
    /// the next ones its notes. Users and agents are given as domain\user name or e-mail, dates in the user's date
    /// format followed by the time, CC users' e-mail addresses separated by '|', and any other column is the custom
    /// field of that name; a row whose user, or whose ticket's TYPE, STATE or PRIORITY, names none is a row error.
    /// Answers JSON {error, message, success, failure, rowerrors [{rowNumber, message}]}.</summary>
    private void ImportTickets()
    {
        var rowErrors = new List<object>();
        int success = 0;
        HttpPostedFile file = Request.Files["importFile"];
        string message = "";
        // A missing file, or one not ending in .csv in any letter case, skips the import and
        // answers this error with zero counts.
        if (file == null || !file.FileName.EndsWith(".csv", StringComparison.OrdinalIgnoreCase)) message = Tr.Do("Only .CSV files are accepted");
        else
        {
            // Blank lines are dropped before numbering. The header is index 0, so the first data
            // row reports rowNumber 2.
            var lines = new System.IO.StreamReader(file.InputStream).ReadToEnd().Split(new[] { "\r\n", "\n" }, StringSplitOptions.None).Where(x => x.Trim() != "").ToList();
            // Header names are trimmed and upper-cased, so the column lookups below ignore case.
            var header = lines.Count == 0 ? new List<string>() : CsvFields(lines[0]).Select(h => h.Trim().ToUpperInvariant()).ToList();
            var fields = GetCustomFieldIds();
            string lastOld = null;
            // ticket carries the id of the ticket last created over to the note rows that follow
            // it.
            int ticket = 0;
            for (int i = 1; i < lines.Count; i++)
            {
                var values = CsvFields(lines[i]);
                // col gives "" for a column absent from the header or missing from a short row.
                Func<string, string> col = name => header.IndexOf(name) is int k && k >= 0 && k < values.Count ? values[k].Trim() : "";
                try
                {
                    // The user is checked first on every row, ticket or note.
                    int user = FindUser(col("USER"));
                    if (user == 0) throw new FormatException(Tr.Do("The user was not found") + ": " + col("USER"));
                    DateTime date = ParseDate(col("DATE"));
                    string old = col("OLD_TICKET_ID");
                    // A row starts a new ticket when OLD_TICKET_ID is empty or differs from the
                    // previous row's. The ids A, A, B give one ticket with one note, then a second
                    // ticket; every row with an empty id is a ticket of its own.
                    if (old == "" || old != lastOld)
                    {
                        // TYPE, STATE and PRIORITY must each match a name before the ticket is
                        // inserted, so a failing row creates nothing.
                        if (Convert.ToInt32(DB.ExecuteScalar("SELECT COUNT(*) FROM htbltickettypes WHERE typename = @type", DB.NewDBParameter("@type", col("TYPE")))) == 0)
                            throw new FormatException(Tr.Do("The ticket type was not found") + ": " + col("TYPE"));
                        if (Convert.ToInt32(DB.ExecuteScalar("SELECT COUNT(*) FROM htblticketstates WHERE statename = @state", DB.NewDBParameter("@state", col("STATE")))) == 0)
                            throw new FormatException(Tr.Do("The ticket state was not found") + ": " + col("STATE"));
                        if (Convert.ToInt32(DB.ExecuteScalar("SELECT COUNT(*) FROM htblpriorities WHERE name = @priority", DB.NewDBParameter("@priority", col("PRIORITY")))) == 0)
                            throw new FormatException(Tr.Do("The priority was not found") + ": " + col("PRIORITY"));
                        // An empty AGENT stores no agent; otherwise the agent is the one whose
                        // helpdesk user FindUser resolves.
                        int agent = col("AGENT") == "" ? 0 : Convert.ToInt32(DB.ExecuteScalar("SELECT agentid FROM htblagents WHERE userid = @userId", DB.NewDBParameter("@userId", FindUser(col("AGENT")))) ?? 0);
                        // The MIN subqueries pick the lowest id when several types, states or
                        // priorities share a name. scope_identity returns the new ticket's id in
                        // the same batch.
                        ticket = Convert.ToInt32(DB.ExecuteScalar(@"INSERT INTO htblticket (subject, ticketstateid, tickettypeid, priority, agentid, fromuserid, [date])
                            VALUES (@subject, (SELECT MIN(ticketstateid) FROM htblticketstates WHERE statename = @state), (SELECT MIN(tickettypeid) FROM htbltickettypes WHERE typename = @type),
                            (SELECT MIN(priorityid) FROM htblpriorities WHERE name = @priority), @agentId, @userId, @date); SELECT CAST(scope_identity() AS int)",
                            DB.NewDBParameter("@subject", col("SUBJECT")), DB.NewDBParameter("@state", col("STATE")), DB.NewDBParameter("@type", col("TYPE")),
                            DB.NewDBParameter("@priority", col("PRIORITY")), DB.NewDBParameter("@agentId", agent == 0 ? (object)DBNull.Value : agent), DB.NewDBParameter("@userId", user), DB.NewDBParameter("@date", date)));
                        if (col("TEAM") != "")
                            DB.ExecuteSQL("INSERT INTO htblticketteam (ticketid, teamid) SELECT @ticketId, MIN(teamid) FROM htblteams WHERE teamname = @team", DB.NewDBParameter("@ticketId", ticket), DB.NewDBParameter("@team", col("TEAM")));
                        // Each pipe-separated address adds every helpdesk user with that e-mail as
                        // a CC user.
                        foreach (string cc in col("CCUSERS").Split(new[] { '|' }, StringSplitOptions.RemoveEmptyEntries))
                            DB.ExecuteSQL("INSERT INTO htblticketuserrelation (ticketid, userid) SELECT @ticketId, userid FROM htblusers WHERE email = @email", DB.NewDBParameter("@ticketId", ticket), DB.NewDBParameter("@email", cc.Trim()));
                        // Only custom fields whose upper-cased name is a header column, and whose
                        // value is not empty, are stored.
                        foreach (var field in fields)
                            if (header.Contains(field.Key) && col(field.Key) != "")
                                DB.ExecuteSQL("INSERT INTO htblticketcustomfield (ticketid, fieldid, data) VALUES (@ticketId, @fieldId, @data)", DB.NewDBParameter("@ticketId", ticket), DB.NewDBParameter("@fieldId", field.Value), DB.NewDBParameter("@data", col(field.Key)));
                    }
                    // NOTE is used when the header has it, otherwise DESCRIPTION, HTML-encoded. A
                    // ticket's first row is stored as its description (type 3), and later rows as
                    // notes (type 1).
                    DB.ExecuteSQL("INSERT INTO htblnotes (ticketid, note, date, userid, notetype) VALUES (@ticketId, @note, @date, @userId, @type)",
                        DB.NewDBParameter("@ticketId", ticket), DB.NewDBParameter("@note", HttpUtility.HtmlEncode(col(header.Contains("NOTE") ? "NOTE" : "DESCRIPTION"))), DB.NewDBParameter("@date", date),
                        DB.NewDBParameter("@userId", user), DB.NewDBParameter("@type", old == "" || old != lastOld ? 3 : 1));
                    // lastOld moves on only after a row succeeded. If a ticket's first row fails,
                    // the next row with the same id starts the ticket instead.
                    lastOld = old;
                    success++;
                }
                catch (FormatException e)
                {
                    // Only FormatException is collected per row; any other exception ends the
                    // import.
                    rowErrors.Add(new { rowNumber = i + 1, message = e.Message });
                }
            }
            if (rowErrors.Count > 0) message = Tr.Do("Some rows could not be imported");
        }
        Response.Clear();
        Response.ContentType = "application/json";
        // Lower-case keys and application/json, unlike Reply; failure is the number of rows that
        // failed.
        Response.Write(JsonConvert.SerializeObject(new { error = message != "", message, success, failure = rowErrors.Count, rowerrors = rowErrors }));
    }

    /// <summary>The custom fields by their name in upper case, as the import's columns name them.</summary>
    private static Dictionary<string, int> GetCustomFieldIds()
    {
        var fields = new Dictionary<string, int>();
        // A field whose upper-cased name repeats an earlier one replaces it, so the later field
        // wins.
        foreach (var field in HDCustomFieldController.GetClonedCachedCustomFields().Values)
            fields[field.Name.ToUpperInvariant()] = field.HDCustomFieldID;
        return fields;
    }

    /// <summary>The helpdesk user given as domain\user name or as e-mail address; 0 when there is none.</summary>
    private static int FindUser(string who)
    {
        int slash = who.IndexOf('\\');
        object id = slash > 0
            ? DB.ExecuteScalar("SELECT MIN(userid) FROM htblusers WHERE userdomain = @domain AND username = @name", DB.NewDBParameter("@domain", who.Substring(0, slash)), DB.NewDBParameter("@name", who.Substring(slash + 1)))
            : DB.ExecuteScalar("SELECT MIN(userid) FROM htblusers WHERE email = @email", DB.NewDBParameter("@email", who));
        // Empty input, or no match, gives 0; MIN returns the lowest id when several users match.
        return who == "" || id == null || id == DBNull.Value ? 0 : Convert.ToInt32(id);
    }

    /// <summary>
    /// Parses an import date in the signed-in user's date format, or throws FormatException, which
    /// the import reports as that row's error.
    /// </summary>
    private static DateTime ParseDate(string value)
    {
        string format = LS.User.Current().DateFormat;
        // Tries the date with a 24-hour time, a 12-hour time and a time with seconds, then the
        // date alone; the first format that parses wins.
        foreach (string f in new[] { format + " HH:mm", format + " hh:mm", format + " HH:mm:ss", format })
            if (DateTime.TryParseExact(value, f, System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out DateTime date)) return date;
        // Quote characters are stripped from the format shown in the error message.
        throw new FormatException(Tr.Do("The date is not in the format") + " " + format.Replace("'", "") + " hh:mm: " + value);
    }

    /// <summary>The fields of a CSV line (comma or semicolon separated; quoted fields may hold either).</summary>
    internal static List<string> CsvFields(string line)
    {
        var fields = new List<string>();
        var field = new System.Text.StringBuilder();
        bool quoted = false;
        // The separator is ';' when the line has more semicolons than commas, counting those
        // inside quotes. a;b;"c,d" has 2 against 1, so ';' gives a, b and c,d; equal counts choose
        // ','.
        char separator = line.Count(c => c == ';') > line.Count(c => c == ',') ? ';' : ',';
        for (int i = 0; i < line.Length; i++)
        {
            char c = line[i];
            // Inside quotes, a doubled quote appends one quote character and skips the second.
            if (c == '"' && quoted && i + 1 < line.Length && line[i + 1] == '"') { field.Append('"'); i++; }
            else if (c == '"') quoted = !quoted;
            else if (c == separator && !quoted) { fields.Add(field.ToString()); field.Clear(); }
            else field.Append(c);
        }
        // The last field is added after the loop, so "a," gives two fields, the second one empty.
        fields.Add(field.ToString());
        return fields;
    }

    /// <summary>The ticket edit form (edittickfrm): type (ttype), state, priority, team, agent (-2 unchanged, -1 none),
    /// the custom fields' values (cf_&lt;fieldid&gt;; deletedCustomFields drops fields) and the subscribers
    /// (editfrmsubscribers "agentid|type,...", editfrmsubscribersremove "agentid,...").</summary>
    private void SaveTicket()
    {
        // The form's tid wins over the query's id.
        int ticket = int.Parse(Request.Form["tid"] ?? Request["id"]);
        if (!TicketController.HasTicketAccess(ticket)) { Refuse(); return; }
        // id() builds a new @ticketId parameter for each statement.
        Func<System.Data.IDbDataParameter> id = () => DB.NewDBParameter("@ticketId", ticket);
        // Column names come from this fixed list, never from the request. A missing or non-numeric
        // value leaves that column unchanged.
        foreach (var column in new[] { new[] { "ttype", "tickettypeid" }, new[] { "state", "ticketstateid" }, new[] { "priority", "priority" } })
            if (int.TryParse(Request.Form[column[0]], out int value))
                DB.ExecuteSQL("UPDATE htblticket SET " + column[1] + " = @value WHERE ticketid = @ticketId", DB.NewDBParameter("@value", value), id());
        // Only a team id above 0 replaces the team.
        if (int.TryParse(Request.Form["team"], out int team) && team > 0) SetTeam(ticket, team);
        // -2 keeps the agent and -1 stores NULL; an unparsable value is also left unchanged.
        if (int.TryParse(Request.Form["agent"], out int agent) && agent != -2)
            DB.ExecuteSQL("UPDATE htblticket SET agentid = @agentId WHERE ticketid = @ticketId", DB.NewDBParameter("@agentId", agent == -1 ? (object)DBNull.Value : agent), id());
        // Each cf_<id> value replaces that field's row: cf_7=abc deletes field 7's row and inserts
        // abc. Keys whose suffix is not a number are skipped.
        foreach (string key in Request.Form.AllKeys.Where(k => k != null && k.StartsWith("cf_")))
        {
            if (!int.TryParse(key.Substring(3), out int field)) continue;
            DB.ExecuteSQL("DELETE FROM htblticketcustomfield WHERE ticketid = @ticketId AND fieldid = @fieldId", id(), DB.NewDBParameter("@fieldId", field));
            DB.ExecuteSQL("INSERT INTO htblticketcustomfield (ticketid, fieldid, data) VALUES (@ticketId, @fieldId, @data)", id(), DB.NewDBParameter("@fieldId", field), DB.NewDBParameter("@data", Request.Form[key]));
        }
        // Runs after the cf_ values, so a field that is both posted and listed ends up removed.
        foreach (string field in (Request.Form["deletedCustomFields"] ?? "").Split(new[] { ',', '|' }, StringSplitOptions.RemoveEmptyEntries))
            DB.ExecuteSQL("DELETE FROM htblticketcustomfield WHERE ticketid = @ticketId AND fieldid = @fieldId", id(), DB.NewDBParameter("@fieldId", int.Parse(field)));
        // Removals run before additions, so an agent in both lists stays subscribed with the new
        // type.
        foreach (string agentId in (Request.Form["editfrmsubscribersremove"] ?? "").Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
            DB.ExecuteSQL("DELETE FROM htblticketsubscribers WHERE ticketid = @ticketId AND agentid = @agentId", id(), DB.NewDBParameter("@agentId", int.Parse(agentId)));
        foreach (string subscriber in (Request.Form["editfrmsubscribers"] ?? "").Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
        {
            string[] pair = subscriber.Split('|');
            DB.ExecuteSQL("DELETE FROM htblticketsubscribers WHERE ticketid = @ticketId AND agentid = @agentId", id(), DB.NewDBParameter("@agentId", int.Parse(pair[0])));
            // "5|2" subscribes agent 5 with type 2; "5" alone, or a non-numeric type, gives type
            // 1.
            DB.ExecuteSQL("INSERT INTO htblticketsubscribers (ticketid, agentid, type) VALUES (@ticketId, @agentId, @type)", id(), DB.NewDBParameter("@agentId", int.Parse(pair[0])), DB.NewDBParameter("@type", pair.Length > 1 && int.TryParse(pair[1], out int t) ? t : 1));
        }
        // ReturnValues carries DeleteNotification for the form's callback.
        Reply(null, new { DeleteNotification = true });
    }

    /// <summary>A copy of the ticket as the duplicate form sets it (subject, duplicatedescription, type, state, priority,
    /// team, agentforcopy); Emsg is the new ticket's id.</summary>
    private void DuplicateTicket()
    {
        // int.Parse throws when ?id= is missing or not numeric.
        int ticket = int.Parse(Request["id"]);
        // Needs DuplicateTicket as well as access to the original ticket.
        if (!LS.User.Current().IsInRole(LS.Enums.Permission.DuplicateTicket) || !TicketController.HasTicketAccess(ticket)) { Refuse(); return; }
        string subject = (Request.Form["subject"] ?? "").Trim();
        if (subject == "") { Reply(null, null, Tr.Do("The subject is required"), true); return; }
        // A missing, non-numeric or non-positive value stores NULL in that column.
        Func<string, object> number = field => int.TryParse(Request.Form[field], out int n) && n > 0 ? (object)n : DBNull.Value;
        // INSERT … SELECT copies the requester and source from the original. scope_identity in the
        // same batch returns the copy's id.
        int copy = Convert.ToInt32(DB.ExecuteScalar(@"INSERT INTO htblticket (subject, ticketstateid, tickettypeid, priority, agentid, fromuserid, sourceid, [date])
            SELECT @subject, @state, @type, @priority, @agentId, fromuserid, sourceid, GETDATE() FROM htblticket WHERE ticketid = @ticketId; SELECT CAST(scope_identity() AS int)",
            DB.NewDBParameter("@subject", subject), DB.NewDBParameter("@state", number("state")), DB.NewDBParameter("@type", number("type")), DB.NewDBParameter("@priority", number("priority")),
            DB.NewDBParameter("@agentId", number("agentforcopy")), DB.NewDBParameter("@ticketId", ticket)));
        // The copy's description is a type 3 note written by the signed-in user.
        DB.ExecuteSQL("INSERT INTO htblnotes (ticketid, note, date, userid, notetype) VALUES (@ticketId, @note, GETDATE(), @userId, 3)",
            DB.NewDBParameter("@ticketId", copy), DB.NewDBParameter("@note", PostedHtml("duplicatedescription")), DB.NewDBParameter("@userId", LS.User.Current().UserId));
        // Only a team id above 0 gives the copy a team.
        if (int.TryParse(Request.Form["team"], out int team) && team > 0) SetTeam(copy, team);
        Reply(null, null, copy.ToString());
    }

    /// <summary>The knowledge-base article picked (kbid): AddedRows [[kbid, its title, the console's address]], which
    /// the reply editor makes a link of.</summary>
    private void SelectKnowledge()
    {
        // A non-numeric kbid looks up article 0.
        var article = KBArticleController.GetCachedArticle(int.TryParse(Request.Form["kbid"], out int kbid) ? kbid : 0);
        if (article == null) { Reply(null, null, Tr.Do("Select an article"), true); return; }
        // The request's scheme, host and port followed by PathPrefix.
        string site = Request.Url.GetLeftPart(UriPartial.Authority) + General.PathPrefix();
        Reply(new[] { new object[] { article.KBID, HttpUtility.HtmlEncode(article.GetNameTranslation()), site } });
    }

    /// <summary>Links the chosen assets (agentid: a JSON array of asset ids) to the ticket: AddedRows [[assetid, name,
    /// type icon]] for each one added.</summary>
    private void SaveAssets()
    {
        var tickets = TicketIds();
        if (!MayChange(tickets)) { Refuse(); return; }
        var added = new List<object[]>();
        // A missing or empty value is read as an empty array. Each token is cast to int, which
        // throws for a token that is not an integer.
        foreach (var asset in JArray.Parse(string.IsNullOrEmpty(Request.Form["agentid"]) ? "[]" : Request.Form["agentid"]))
        {
            DataRow row = DB.GetFirstDataRow("SELECT tblAssets.AssetID, tblAssets.AssetName, tsysAssetTypes.AssetTypeIcon10 FROM tblAssets LEFT JOIN tsysAssetTypes ON tsysAssetTypes.AssetType = tblAssets.Assettype WHERE tblAssets.AssetID = @assetId",
                DB.NewDBParameter("@assetId", (int)asset));
            // An id with no asset row is skipped and left out of the reply.
            if (row == null) continue;
            foreach (int ticket in tickets)
                if (Convert.ToInt32(DB.ExecuteScalar("SELECT COUNT(*) FROM htblticketasset WHERE ticketid = @ticketId AND assetid = @assetId", DB.NewDBParameter("@ticketId", ticket), DB.NewDBParameter("@assetId", row["AssetID"]))) == 0)
                    DB.ExecuteSQL("INSERT INTO htblticketasset (ticketid, assetid) VALUES (@ticketId, @assetId)", DB.NewDBParameter("@ticketId", ticket), DB.NewDBParameter("@assetId", row["AssetID"]));
            // The asset is returned even when every ticket already had it.
            added.Add(row.ItemArray);
        }
        Reply(added);
    }

    /// <summary>The requester's details that the form shows (id: the helpdesk user who opened the ticket).</summary>
    private void SaveTicketClient()
    {
        int ticket = int.Parse(Request["tid"]);
        if (!TicketController.HasTicketAccess(ticket)) { Refuse(); return; }
        int user = int.Parse(Request.Form["id"]);
        // The WHERE ties the update to this ticket's requester, so an id that is not the ticket's
        // fromuserid matches no row. Missing fields are stored as empty strings.
        DB.ExecuteSQL(@"UPDATE htblusers SET displayname = @name, email = @email, department = @department, address = @address, telephone = @telephone, mobile = @mobile, fax = @fax,
            company = @company, description = @description, info = @info WHERE userid = @userId AND userid IN (SELECT fromuserid FROM htblticket WHERE ticketid = @ticketId)",
            DB.NewDBParameter("@name", Request.Form["displayname"] ?? ""), DB.NewDBParameter("@email", Request.Form["email"] ?? ""), DB.NewDBParameter("@department", Request.Form["department"] ?? ""),
            DB.NewDBParameter("@address", Request.Form["address"] ?? ""), DB.NewDBParameter("@telephone", Request.Form["telephone"] ?? ""), DB.NewDBParameter("@mobile", Request.Form["mobile"] ?? ""),
            DB.NewDBParameter("@fax", Request.Form["fax"] ?? ""), DB.NewDBParameter("@company", Request.Form["company"] ?? ""), DB.NewDBParameter("@description", Request.Form["description"] ?? ""),
            DB.NewDBParameter("@info", Request.Form["info"] ?? ""), DB.NewDBParameter("@userId", user), DB.NewDBParameter("@ticketId", ticket));
        Reply();
    }

    /// <summary>
    /// [agentId, HTML-encoded name] for each agent; an agent with no user row gives "" through
    /// Convert.ToString.
    /// </summary>
    private List<object[]> AgentRows(IEnumerable<int> agents)
    {
        return agents.Select(agentId => new object[] { agentId, HttpUtility.HtmlEncode(Convert.ToString(DB.ExecuteScalar("SELECT htblusers.name FROM htblagents JOIN htblusers ON htblusers.userid = htblagents.userid WHERE htblagents.agentid = @agentId", DB.NewDBParameter("@agentId", agentId)))) }).ToList();
    }

    /// <summary>The chosen helpdesk users (clientid, a list): [userid, name, e-mail, user name, domain].</summary>
    private List<object[]> ClientRows(string clients)
    {
        var rows = new List<object[]>();
        // Ids may be separated by commas or pipes, and int.Parse throws on a non-numeric entry.
        foreach (string client in (clients ?? "").Split(new[] { ',', '|' }, StringSplitOptions.RemoveEmptyEntries))
        {
            DataRow user = DB.GetFirstDataRow("SELECT userid, name, email, username, userdomain FROM htblusers WHERE userid = @userId", DB.NewDBParameter("@userId", int.Parse(client)));
            // Ids with no htblusers row are left out.
            if (user != null) rows.Add(user.ItemArray);
        }
        return rows;
    }

    /// <summary>The signed-in agent's own subscription (subscr: its type) to the ticket ?id=, for the agent chosen.</summary>
    private void SaveSubscriber()
    {
        int ticket = int.Parse(Request["id"]);
        // A non-numeric agentid gets the access refusal as well.
        if (!TicketController.HasTicketAccess(ticket) || !int.TryParse(Request.Form["agentid"], out int agentId)) { Refuse(); return; }
        // A missing or non-numeric subscr gives type 1.
        int type = int.TryParse(Request.Form["subscr"], out int t) ? t : 1;
        // The old subscription is always removed, so a type outside 1 to 3, such as 0 or 4, leaves
        // the agent unsubscribed.
        DB.ExecuteSQL("DELETE FROM htblticketsubscribers WHERE ticketid = @ticketId AND agentid = @agentId", DB.NewDBParameter("@ticketId", ticket), DB.NewDBParameter("@agentId", agentId));
        if (type > 0 && type < 4)
            DB.ExecuteSQL("INSERT INTO htblticketsubscribers (ticketid, agentid, type) VALUES (@ticketId, @agentId, @type)", DB.NewDBParameter("@ticketId", ticket), DB.NewDBParameter("@agentId", agentId), DB.NewDBParameter("@type", type));
        Reply(AgentRows(new[] { agentId }));
    }

    /// <summary>The helpdesk users page's transfer (transferfromuser) and merge (mergewithaduser) of the user ?id= into
    /// the user chosen (clientid): that user takes over the tickets, notes and CC places; a merged user is deleted.</summary>
    private void TransferUser()
    {
        // Needs ModifyUsers for both transfer and merge.
        if (!LS.User.Current().IsInRole(LS.Enums.Permission.ModifyUsers)) { Reply(null, null, Tr.Do("You are not allowed to change users"), true); return; }
        int from = int.Parse(Request["id"]);
        // Only the first id in clientid is used, so "9,12" takes 9. A target equal to the source
        // is refused.
        if (!int.TryParse((Request.Form["clientid"] ?? "").Split(',', '|')[0], out int to) || to == from) { Reply(null, null, Tr.Do("Select another user"), true); return; }
        // Each statement gets a new pair of @from and @to parameters.
        Func<System.Data.IDbDataParameter[]> p = () => new[] { DB.NewDBParameter("@from", from), DB.NewDBParameter("@to", to) };
        DB.ExecuteSQL("UPDATE htblticket SET fromuserid = @to WHERE fromuserid = @from", p());
        DB.ExecuteSQL("UPDATE htblnotes SET userid = @to WHERE userid = @from", p());
        // A CC place moves only to tickets where the target is not already a CC user. With the old
        // user on tickets 10 and 11 and the target on 11, ticket 10 moves, and the next statement
        // deletes the old user's row for 11.
        DB.ExecuteSQL("UPDATE htblticketuserrelation SET userid = @to WHERE userid = @from AND ticketid NOT IN (SELECT ticketid FROM htblticketuserrelation WHERE userid = @to)", p());
        DB.ExecuteSQL("DELETE FROM htblticketuserrelation WHERE userid = @from", p());
        // Only a merge deletes the source user, after every row has moved to the target.
        if (Request["action"] == "mergewithaduser") DB.ExecuteSQL("DELETE FROM htblusers WHERE userid = @from", p());
        // The reply is the target user's row.
        Reply(ClientRows(to.ToString()));
    }

    /// <summary>The ticket's SLA: changesla sets the time left on the running target (sladay, slahour, slaminute from
    /// now; the first response, or the resolution once the response is met, htblticket.resolvecalc); customsla gives
    /// the ticket its own SLA (slaname, response in sladay1/slahour1/slaminute1, resolution in sladay2/...).</summary>
    private void SaveSla()
    {
        var tickets = TicketIds();
        if (!MayChange(tickets) || !LS.User.Current().IsInRole(LS.Enums.Permission.TicketSetSla)) { Refuse(); return; }
        // deadline("") reads sladay, slahour and slaminute; "1" and "2" read the response and
        // resolution fields. Values of 1, 2 and 30 give now plus 1 day, 2 hours and 30 minutes.
        Func<string, DateTime> deadline = n => DateTime.Now.AddDays(Number("sladay" + n)).AddHours(Number("slahour" + n)).AddMinutes(Number("slaminute" + n));
        foreach (int ticket in tickets)
        {
            if (Request["action"] == "changesla")
                DB.ExecuteSQL("UPDATE htblticket SET slainitial = CASE WHEN resolvecalc = 1 THEN slainitial ELSE @deadline END, slaresolved = CASE WHEN resolvecalc = 1 THEN @deadline ELSE slaresolved END WHERE ticketid = @ticketId",
                    DB.NewDBParameter("@deadline", deadline("")), DB.NewDBParameter("@ticketId", ticket));
            else
                DB.ExecuteSQL("UPDATE htblticket SET slaname = @name, slainitial = @initial, slaresolved = @resolved WHERE ticketid = @ticketId",
                    DB.NewDBParameter("@name", (Request.Form["slaname"] ?? "").Trim()), DB.NewDBParameter("@initial", deadline("1")), DB.NewDBParameter("@resolved", deadline("2")), DB.NewDBParameter("@ticketId", ticket));
        }
        Reply();
    }

    /// <summary>The users outside the ticket that a reply is sent to (cctoadd, their ids) become its CC users.</summary>
    private void SaveOutsideCcUsers()
    {
        int ticket = int.Parse(Request["id"]);
        if (!TicketController.HasTicketAccess(ticket)) { Refuse(); return; }
        // Non-numeric ids are skipped, and users already on the ticket are not added again.
        foreach (string client in (Request.Form["cctoadd"] ?? "").Split(new[] { ',', '|' }, StringSplitOptions.RemoveEmptyEntries))
            if (int.TryParse(client, out int userId) && Convert.ToInt32(DB.ExecuteScalar("SELECT COUNT(*) FROM htblticketuserrelation WHERE ticketid = @ticketId AND userid = @userId", DB.NewDBParameter("@ticketId", ticket), DB.NewDBParameter("@userId", userId))) == 0)
                DB.ExecuteSQL("INSERT INTO htblticketuserrelation (ticketid, userid) VALUES (@ticketId, @userId)", DB.NewDBParameter("@ticketId", ticket), DB.NewDBParameter("@userId", userId));
        Reply();
    }

    /// <summary>The signed-in user's e-mail address and language, which the form asks before going on.</summary>
    private void SaveEmail()
    {
        string email = (Request.Form["email"] ?? "").Trim();
        // One @ with non-blank text on each side: a@b passes, and a@b@c and "a @b" fail.
        if (!System.Text.RegularExpressions.Regex.IsMatch(email, @"^[^@\s]+@[^@\s]+$")) { Reply(null, null, Tr.Do("Fill in a valid e-mail address"), true); return; }
        // A missing or non-numeric language stores 1.
        DB.ExecuteSQL("UPDATE htblusers SET email = @email, [language] = @language WHERE userid = @userId",
            DB.NewDBParameter("@email", email), DB.NewDBParameter("@language", int.TryParse(Request.Form["language"], out int l) ? l : 1), DB.NewDBParameter("@userId", LS.User.Current().UserId));
        Reply();
    }

    /// <summary>The ticket number typed (ticknr): Emsg its id when the user may open it.</summary>
    private void JumpToTicket()
    {
        // A leading '#' is allowed, so "#123" reads 123. A ticket the user may not open gets the
        // same answer as one that does not exist.
        if (int.TryParse((Request.Form["ticknr"] ?? "").Trim().TrimStart('#'), out int ticket) && TicketController.HasTicketAccess(ticket)) Reply(null, null, ticket.ToString());
        else Reply(null, null, Tr.Do("This ticket does not exist"), true);
    }

    /// <summary>The reply template picked (templateid): AddedRows [[its text in the user's language]], which the reply
    /// editor takes in.</summary>
    private void SelectTemplate()
    {
        int template = int.TryParse(Request.Form["templateid"], out int t) ? t : 0;
        DataRow row = DB.GetFirstDataRow("SELECT text FROM htbltemplates WHERE templateid = @id", DB.NewDBParameter("@id", template));
        // The base template row must exist, whatever the language rows hold.
        if (row == null) { Reply(null, null, Tr.Do("Select a template"), true); return; }
        string text = Convert.ToString(DB.ExecuteScalar("SELECT text FROM htbltemplatesLang WHERE templateid = @id AND [language] = @language",
            DB.NewDBParameter("@id", template), DB.NewDBParameter("@language", (int)LS.User.Current().Lang)));
        // The translation is used when it exists and is not empty; otherwise the base text is.
        Reply(new[] { new object[] { string.IsNullOrEmpty(text) ? Convert.ToString(row["text"]) : text } });
    }
}
