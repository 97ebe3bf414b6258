/*
 * Renders parts of the helpdesk actions page to an HtmlTextWriter: a change-history view for a
 * ticket note or description, and two popup forms for changing a ticket's SLA or setting a custom
 * one. Each form gets a build method that creates an HtmlForm, stores it in a page field and hands
 * it a render method as its delegate, so the build method must run before the form renders. The
 * render methods read the request values "action", "id" and "one", query the database through
 * DB.ExecuteDataset, and write HTML straight to the writer. Note text goes through a shared
 * rewrite loop that turns inline "cid:" image sources into attachment download links.
 */
using LS;
using LS.Controllers;
using LS.Controllers.Helpdesk;
using LS.Enums;
using System;
using System.Collections.Concurrent;
using System.Data;
using System.Data.SqlTypes;
using System.Globalization;
using System.Security.Principal;
using System.Web;
using System.Web.UI;

namespace ASP {
public partial class helpdesk_helpdeskactions_aspx : global::helpdesk_HelpdeskActions, System.Web.IHttpHandler
{
    /// <summary>
    /// Writes the history of a note (action "editnotehistory", id is a note id) or of a ticket
    /// description (any other action, id is a ticket id) as a series of Original/Changed pairs,
    /// oldest first. It writes nothing past leading whitespace unless the user has access to the
    /// ticket.
    /// </summary>
    private void __Rendereditnotehistoryfrm(HtmlTextWriter __w, System.Web.UI.Control parameterContainer)
    {
        __w.Write(@"
   ");
        // Past versions, oldest first. For a note they come from htblnotehistory. For a
        // description they come from htbloldticketdata, whose description and changed columns are
        // aliased to note and date so the loop below can read both kinds the same way.
        DataTable tblchange = Request[@"action"] == "editnotehistory"
            ? DB.ExecuteDataset(@"SELECT htblusers.userid, htblusers.name, htblusers.username, htblusers.userdomain, htblnotehistory.note, htblnotehistory.date, htblnotehistory.noteid
                                            FROM htblnotehistory INNER JOIN htblusers ON htblnotehistory.userid = htblusers.userid
                                            WHERE htblnotehistory.noteid = @p1 ORDER BY htblnotehistory.date ASC", DB.NewDBParameter("@p1", Request[@"id"]))
            : DB.ExecuteDataset(@"SELECT htblusers.userid, htblusers.name, htblusers.username, htblusers.userdomain, htbloldticketdata.subject, htbloldticketdata.description AS note, htbloldticketdata.changed AS date
                                            FROM htbloldticketdata INNER JOIN htblusers ON htbloldticketdata.userid = htblusers.userid
                                            WHERE htbloldticketdata.ticketid = @p1 ORDER BY htbloldticketdata.changed ASC", DB.NewDBParameter("@p1", Request[@"id"]));
        // The current version, used as the "Changed" side of the newest history entry. For
        // descriptions it is the ticket's note of notetype 3 joined to the ticket subject, and it
        // must have at least one row, since Rows[0] is read right below.
        DataTable tblorig = Request[@"action"] == "editnotehistory"
            ? DB.ExecuteDataset(@"SELECT htblnotes.note, htblusers.name, htblusers.username, htblusers.userdomain, htblnotes.ticketid, htblnotes.noteid FROM htblnotes INNER JOIN
                                                    htblusers ON htblusers.userid = htblnotes.userid WHERE htblnotes.noteid = @p1", DB.NewDBParameter("@p1", Request[@"id"]))
            : DB.ExecuteDataset(@"SELECT htblnotes.note, htblusers.name, htblusers.username, htblusers.userdomain, htblnotes.ticketid, htblnotes.noteid, htblticket.subject
                                                    FROM htblnotes INNER JOIN htblusers ON htblusers.userid = htblnotes.userid INNER JOIN htblticket ON htblnotes.ticketid = htblticket.ticketid 
                                                    WHERE htblnotes.ticketid = @p1 AND htblnotes.notetype = 3", DB.NewDBParameter("@p1", Request[@"id"]));
        // The note id is needed for the attachment lookups. For note history it is the requested
        // id itself; for description history it is the id of the row found above.
        var noteid = int.Parse(Request[@"action"] == "editnotehistory" ? Request[@"id"].ToString() : tblorig.Rows[0]["noteid"].ToString());
        // Access is checked against the ticket that owns the current note. With no access the
        // method writes no history at all.
        if (TicketController.HasTicketAccess((int)tblorig.Rows[0]["ticketid"]))
        {
            // imgfix collects the current note's text with every src="cid:..." source replaced by
            // a download URL. The same scan is repeated below for each history row.
            var imgfix = "";
            var notetxt = tblorig.Rows[0]["note"].ToString();

            // intfindfrom is where the next search starts. posfind is the match position, first
            // relative to that start and then converted to an absolute index.
            var intfindfrom = 0;
            var posfind = 0;
            string fuid;
            // The loop repeats until no src="cid: remains past intfindfrom. Each pass copies the
            // text before the match plus a new URL, then moves past the old closing quote, so
            // every match is handled once and in order.
            while ((posfind = notetxt.Substring(intfindfrom, notetxt.Length - intfindfrom).IndexOf("src=\"cid:")) > -1)
            {
                // IndexOf ran on a substring, so adding intfindfrom turns the result into an index
                // into the whole note.
                posfind += intfindfrom;
                // The 9 is the length of src="cid:, so posfind + 9 is where the content id starts,
                // and posfindend is the index of its closing quote. Example: in <img
                // src="cid:ab">, src is at index 5, the id starts at 14, and the quote is found at
                // 16.
                var posfindend = notetxt.Substring(posfind + 9).IndexOf('"') + posfind + 9;

                fuid = "";
                try
                {
                    // Maps the content id to a stored file uid, limited to attachments of this
                    // note. If the query has no rows or fails, the exception is swallowed and fuid
                    // stays "", giving a link with an empty fileuid.
                    fuid = DB.ExecuteDataset("select uid from htblfiles inner join htblattachements on htblattachements.fileid = htblfiles.fileid where htblattachements.contentid = @p1 AND htblattachements.noteid = @p2", DB.NewDBParameter("@p1", notetxt.Substring(posfind + 9, posfindend - posfind - 9)), DB.NewDBParameter("@p2", noteid)).Rows[0][0].ToString();
                }
                catch { }

                // posfind + 5 keeps the text up to and including src=" (5 characters), then
                // appends the URL and a closing quote. Example: <img src="cid:ab"> becomes <img
                // src="HelpdeskActions.aspx?action=getattachement&fileuid=U&nid=N">.
                imgfix = imgfix + notetxt.Substring(intfindfrom, posfind + 5 - intfindfrom) + "HelpdeskActions.aspx?action=getattachement&fileuid=" + fuid + "&nid=" + noteid + "\"";
                // Resuming one past the old closing quote drops the original cid value and its
                // quote from the output.
                intfindfrom = posfindend + 1;

            }
            // Appends whatever follows the last match. With no matches this is the whole note
            // unchanged.
            imgfix = imgfix + notetxt.Substring(intfindfrom, notetxt.Length - intfindfrom);

            // With no history rows only a translated "not altered" message is shown. No
            // Original/Changed pairs are written.
            if (tblchange.Rows.Count == 0)
            {
                __w.Write(@"<p style=""float: left;"">
    ");
                __w.Write(LS.Strings.UCaseFirst(LS.Tr.Do(@"This note has not been altered", LS.Tr.TranslationEncoding.None)));
                __w.Write(@".</p>
");
            }
            else
            {
                // Change i shows row i as "Original". Its "Changed" side is row i+1, or the
                // current version for the last row. Example: with 3 rows the pairs are (0,1),
                // (1,2) and (2,current).
                for (var i = 0; i < tblchange.Rows.Count; i++)
                {
                    __w.Write(@"
<div class=""stippel"" style=""float: left; padding-bottom: 10px;"">
    <p style=""float: left; font-weight: bold; margin-bottom: 10px;"">
        <img alt="""" src=""");
                    __w.Write(LS.General.PathPrefix());
                    __w.Write(@"images/user_edit.gif"" align=""absbottom"" width=""16""
            height=""16"" />&nbsp;");
                    __w.Write(LS.Tr.Do(@"Change", LS.Tr.TranslationEncoding.None));
                    __w.Write(@"
        ");
                    // The counter is 1-based, so the headings read 1/3, 2/3, 3/3.
                    __w.Write(HttpUtility.HtmlEncode((i + 1)));
                    __w.Write(@"/");
                    __w.Write(HttpUtility.HtmlEncode(tblchange.Rows.Count));
                    __w.Write(@"
        ");
                    __w.Write(LS.Tr.Do(@"by", LS.Tr.TranslationEncoding.None));
                    __w.Write(@"
        ");
                    // Only users with the CanUseDirectory permission get a link to the author's
                    // directory profile. Everyone else gets a plain span keyed by the helpdesk
                    // user id.
                    if (LS.User.Current().IsInRole(LS.Enums.Permission.CanUseDirectory))
                    {
                        // The domain ".." with username "Unauthenticated" marks an author with no
                        // directory account. That author falls through to the same span used for
                        // users without the permission.
                        if (!((tblchange.Rows[i]["userdomain"].ToString() == @".." && tblchange.Rows[i]["username"].ToString() == @"Unauthenticated")))
                        {
                            __w.Write(@"
        <a class=""popup"" rel=""u||");
                            __w.Write(HttpUtility.HtmlEncode(tblchange.Rows[i]["userdomain"]));
                            __w.Write(@"||");
                            __w.Write(HttpUtility.HtmlEncode(tblchange.Rows[i]["username"]));
                            __w.Write(@"""
            href=""");
                            __w.Write(LS.General.PathPrefix());
                            __w.Write(@"user.aspx?username=");
                            __w.Write(HttpUtility.HtmlEncode(tblchange.Rows[i]["username"]));
                            __w.Write(@"&userdomain=");
                            __w.Write(HttpUtility.HtmlEncode(tblchange.Rows[i]["userdomain"]));
                            __w.Write(@""">
            ");
                            __w.Write(HttpUtility.HtmlEncode(tblchange.Rows[i]["name"]));
                            __w.Write(@"</a>
        ");
                        }
                        else
                        {
                            __w.Write(@"
        <span class=""popup"" rel=""hdu||");
                            __w.Write(tblchange.Rows[i]["userid"]);
                            __w.Write(@"""
            href=""#"">
            ");
                            __w.Write(HttpUtility.HtmlEncode(tblchange.Rows[i]["name"]));
                            __w.Write(@"</span>
        ");
                        }
                    }
                    else
                    {
                        __w.Write(@"
        <span class=""popup"" rel=""hdu||");
                        __w.Write(tblchange.Rows[i]["userid"]);
                        __w.Write(@"""
            href=""#"">
            ");
                        __w.Write(HttpUtility.HtmlEncode(tblchange.Rows[i]["name"]));
                        __w.Write(@"</span>
        ");
                    }
                    __w.Write(LS.Tr.Do(@"on", LS.Tr.TranslationEncoding.None));
                    __w.Write(@"
        ");
                    // The date column is cast to DateTime, so a null date would throw here. It is
                    // formatted with the current user's own pattern and the invariant culture, so
                    // month and day names do not follow the server's culture.
                    __w.Write(HttpUtility.HtmlEncode(((DateTime)tblchange.Rows[i]["date"]).ToString((LS.User.Current().DateTimeFormat),
            CultureInfo.InvariantCulture)));
                    __w.Write(@"
    </p>
    <br class=""clear"" />
    <div>
    <span style=""font-style: italic;color: gray;"">");
                    __w.Write(LS.Strings.UCaseFirst(LS.Tr.Do(@"Original", LS.Tr.TranslationEncoding.None)));
                    __w.Write(@"</span>
        <div style=""padding: 3px;margin: 15px;overflow-x: auto;max-width: 900px"">
            ");
                    // Subjects exist only in description history. The note-history query has no
                    // subject column, so this branch must stay limited to that action.
                    if (Request[@"action"] == "editdescriptionhistory")
                    {
                        __w.Write(@"
                <h3>");
                        __w.Write(HttpUtility.HtmlEncode(tblchange.Rows[i]["subject"]));
                        __w.Write(@"</h3>
                <br class=""clear""/>
            ");
                    }
                    var imgfix1 = "";
                    // The history text is sanitized before the cid rewrite. The rewrite therefore
                    // adds the attachment URLs after sanitizing, so the sanitizer never sees them.
                    var notetxt1 = LS.Extensions.HtmlSanitizer.HtmlSanitizer.SanitizeHtml(tblchange.Rows[i]["note"].ToString());

                    var posfind1 = 0;
                    var intfindfrom1 = 0;
                    string fuid1 = "";

                    // This is the same cid scan as the one above, applied to the "Original" text
                    // of row i. Every attachment lookup uses the current note's id, not an id from
                    // the history row.
                    while ((posfind1 = notetxt1.Substring(intfindfrom1, notetxt1.Length - intfindfrom1).IndexOf("src=\"cid:")) > -1)
                    {
                        posfind1 += intfindfrom1;
                        var posfindend1 = notetxt1.Substring(posfind1 + 9).IndexOf('"') + posfind1 + 9;

                        try
                        {
                            var cid = notetxt1.Substring(posfind1 + 9, posfindend1 - posfind1 - 9);
                            // The parameter is named @p3 here instead of @p2, but it is bound by
                            // name in both the SQL and the parameter list, so the query has the
                            // same meaning.
                            fuid1 = DB.ExecuteDataset("select uid from htblfiles inner join htblattachements on htblattachements.fileid = htblfiles.fileid where htblattachements.contentid = @p1 AND htblattachements.noteid = @p3", DB.NewDBParameter("@p1", cid), DB.NewDBParameter("@p3", noteid)).Rows[0][0].ToString();
                        }
                        catch { }

                        imgfix1 = imgfix1 + notetxt1.Substring(intfindfrom1, posfind1 + 5 - intfindfrom1) + "HelpdeskActions.aspx?action=getattachement&fileuid=" + fuid1 + "&nid=" + noteid + "\"";
                        intfindfrom1 = posfindend1 + 1;
                    }
                    imgfix1 = imgfix1 + notetxt1.Substring(intfindfrom1, notetxt1.Length - intfindfrom1);
                    __w.Write(imgfix1);
                    __w.Write(@"
        </div>
        <br />
        <span style=""font-style: italic;color: gray;"">");
                    __w.Write(LS.Strings.UCaseFirst(LS.Tr.Do(@"Changed", LS.Tr.TranslationEncoding.None)));
                    __w.Write(@"</span>
        <div style=""padding: 3px; margin: 15px;overflow-x: auto;max-width: 900px"">
            
            ");
                    // The newest history entry is compared with the current version. That text was
                    // already rewritten into imgfix before the loop began.
                    if (i == tblchange.Rows.Count - 1)
                    {
                        if (Request[@"action"] == "editdescriptionhistory")
                        {
                            __w.Write(@"
                    <h3>");
                            __w.Write(HttpUtility.HtmlEncode(tblorig.Rows[0]["subject"]));
                            __w.Write(@"</h3>
                    <br class=""clear""/>
                ");
                        }
                        // Here the sanitize step runs after the cid rewrite, unlike for history
                        // rows. The result is also stored back into imgfix, which is harmless
                        // because this branch runs only once, on the last pass.
                        __w.Write(imgfix = LS.Extensions.HtmlSanitizer.HtmlSanitizer.SanitizeHtml(imgfix));
                        __w.Write(@"
            ");
                    }
                    else
                    {
                        if (Request[@"action"] == "editdescriptionhistory")
                        {
                            __w.Write(@"
                    <h3>");
                            // The next history row holds the state that followed change i, so its
                            // subject is the "Changed" subject.
                            __w.Write(HttpUtility.HtmlEncode(tblchange.Rows[i + 1]["subject"]));
                            __w.Write(@"</h3>
                    <br class=""clear""/>
               ");
                        }
                        var imgfix2 = "";
                        // This is the third copy of the cid scan, applied to row i+1. It sanitizes
                        // first and then rewrites, the same order as the "Original" side.
                        var notetxt2 = LS.Extensions.HtmlSanitizer.HtmlSanitizer.SanitizeHtml(tblchange.Rows[i + 1]["note"].ToString());

                        var posfind2 = 0;
                        var intfindfrom2 = 0;
                        string fuid2 = "";

                        var posfindend2 = 0;
                        while ((posfind2 = notetxt2.Substring(intfindfrom2, notetxt2.Length - intfindfrom2).IndexOf("src=\"cid:")) > -1)
                        {
                            posfind2 += intfindfrom2;
                            posfindend2 = notetxt2.Substring(posfind2 + 9).IndexOf('"') + posfind2 + 9;

                            try
                            {
                                var cid = notetxt2.Substring(posfind2 + 9, posfindend2 - posfind2 - 9);
                                fuid2 = DB.ExecuteDataset("select uid from htblfiles inner join htblattachements on htblattachements.fileid = htblfiles.fileid where htblattachements.contentid = @p1 AND htblattachements.noteid = @p2", DB.NewDBParameter("@p1", cid), DB.NewDBParameter("@p2", noteid)).Rows[0][0].ToString();
                            }
                            catch { }

                            imgfix2 = imgfix2 + notetxt2.Substring(intfindfrom2, posfind2 + 5 - intfindfrom2) +
                                      "HelpdeskActions.aspx?action=getattachement&fileuid=" + fuid2 + "&nid=" + noteid + "\"";
                            intfindfrom2 = posfindend2 + 1;
                        }
                        imgfix2 = imgfix2 + notetxt2.Substring(intfindfrom2, notetxt2.Length - intfindfrom2);
                        __w.Write(imgfix2);
                        __w.Write(@"
            ");
                    }
                    __w.Write(@"
        </div>
    </div>
</div>
<br />
<br class=""clear"" />
");
                }
            }
        }
    }
    /// <summary>
    /// Creates the form that holds the change-SLA popup, stores it in changeslafrm and sets its
    /// rendering to __Renderchangeslafrm.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCode()]
    private global::System.Web.UI.HtmlControls.HtmlForm __BuildControlchangeslafrm() {
        global::System.Web.UI.HtmlControls.HtmlForm @__ctrl;
// When a WebObjectActivator is registered, the form is resolved through it, which allows
// dependency injection. Otherwise it is constructed directly.
if (System.Web.HttpRuntime.WebObjectActivator != null) {
@__ctrl = ((global::System.Web.UI.HtmlControls.HtmlForm)(System.Web.HttpRuntime.WebObjectActivator.GetService(typeof(global::System.Web.UI.HtmlControls.HtmlForm))));
}
else {
@__ctrl = new global::System.Web.UI.HtmlControls.HtmlForm();
}
// The field is assigned before the properties are set, so page code sees this same instance
// through changeslafrm.
this.changeslafrm = @__ctrl;
@__ctrl.ID = "changeslafrm";
@__ctrl.Method = "post";
@__ctrl.Attributes["class"] = "frmConfigPopup";
@__ctrl.Enctype = "multipart/form-data";
// The delegate replaces the form's child-control rendering with the method below. That method
// writes the markup inside the form tag.
@__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.__Renderchangeslafrm));
        return @__ctrl;
    }
    
    /// <summary>
    /// Writes the change-SLA popup body. When "one" is "1" it first shows the remaining time of
    /// ticket "id". It always shows day, hour and minute pickers for the new time, unless that
    /// ticket has no SLA.
    /// </summary>
    private void __Renderchangeslafrm(HtmlTextWriter __w, System.Web.UI.Control parameterContainer) {
        __w.Write(@"
");
 var tbl = new DataTable();
            // Only single-ticket mode queries the database. Otherwise tbl stays an empty table,
            // and every later Rows[0] read is guarded by the same "one" check.
            if (Request["one"] != null && Request["one"] == "1")
            {
                // slatime is computed in SQL as deadline minus now. The deadline is the initial
                // response time when resolvecalc is 0 and the resolve time otherwise. A null
                // deadline gives a null slatime.
                tbl = DB.ExecuteDataset(@"SELECT  htblticket.ticketid, htblticket.ticketstateid, htblticket.sourceid, htblticket.priority, htblticket.fromuserid, htblticket.tickettypeid, htblticket.date, 
                                                        htblticket.agentid, htblusers.department, htblusers.company, GETDATE() AS datenow, CASE WHEN htblticket.resolvecalc = 0 THEN htblticket.slainitial - GETDATE() 
                                                        ELSE htblticket.slaresolved - GETDATE() END AS slatime, htblticket.resolvecalc AS slatype, htblticket.slaname
                                                        FROM htblticket LEFT OUTER JOIN htblusers ON htblusers.userid = htblticket.fromuserid
                                                        WHERE (htblticket.ticketid = @p1)", DB.NewDBParameter("@p1",Request["id"]));
            }

            // A null slatime converts to "", so a ticket without an SLA gets only this message.
            // The early return skips the whole table, including the new-time pickers.
            if (Request["one"] != null && Request["one"] == "1" && (tbl.Rows[0]["slatime"].ToString() == "") ) {
        __w.Write(@"
<span class=""rred"" id=""missingsla"">This ticket does not have an SLA.</span>
");
return;
            }
        __w.Write(@"
<table cellpadding=""2"" style=""font-family: Arial, Helvetica, sans-serif; font-size: 12px"">
    ");
 if (Request["one"] != null && Request["one"] == "1")
    {
        __w.Write(@"
    <tr>
        <td valign=""top"">
            <label>
                ");
        __w.Write(LS.Tr.Do(@"Current SLA", LS.Tr.TranslationEncoding.None));
        __w.Write(@":</label>
        </td>
        <td>
            ");
                // Subtracting two SQL datetimes yields a datetime offset from 1900-01-01, so
                // subtracting that base gives the remaining time as a TimeSpan. Example:
                // 1900-01-02 03:15 gives 1d 3h 15m. Overdue by 2 hours gives 1899-12-31 22:00,
                // which is -2h.
                TimeSpan slatime = (DateTime)tbl.Rows[0]["slatime"] - DateTime.Parse("1900-01-01 00:00:00.000");
                // positive is the sign of the remaining time. Multiplying each component by it
                // makes the shown values non-negative, and a "- " prefix marks the overdue case.
                // Example: -2h shows as "- 0d 2h 0m".
                var positive = slatime.Ticks < 0 ? -1 : 1;
        // Red when overdue, or when under 31 minutes remain with no whole days or hours left.
        // Example: 0d 0h 30m is red, but 0d 1h 0m and 1d 0h 5m use the normal color.
        var style = ((slatime.Days * positive == 0 && slatime.Hours * positive == 0 && slatime.Minutes * positive < 31) || positive == -1 ? "light-dark(var(--global-red-100), var(--global-red-90))" : "light-dark(var(--global-dark-100), var(--global-white-100))");
        // slatype is resolvecalc. Its string form is parsed as a boolean: false means the
        // initial-response deadline and true means the resolve deadline. This chooses the tooltip
        // and, below, the icon.
        __w.Write(@"
            <span title="" " + (!Boolean.Parse(tbl.Rows[0]["slatype"].ToString()) ? LS.Tr.Do("Initial response time", LS.Tr.TranslationEncoding.None) : LS.Tr.Do("Resolve time", LS.Tr.TranslationEncoding.None)) + @"""
                style=""color: ");
        __w.Write(style);
        __w.Write(@";"">
                ");
        __w.Write(HttpUtility.HtmlEncode(tbl.Rows[0]["slaname"]));
        __w.Write(@":&nbsp;<img style=""margin-right: 5px;"" align=""absbottom""
                    alt="""" src=""");
        __w.Write(LS.General.PathPrefix());
        __w.Write(@"images/");
        __w.Write(!Boolean.Parse(tbl.Rows[0]["slatype"].ToString()) ? "clock_green" : "alarm-clock-select-remain");
        __w.Write(@".png""
                    width=""16"" height=""16"" /><b style=""margin-right: 2px;"">" + (positive < 0 ? "- " : "") + (slatime.Days * positive).ToString() + "d " + (slatime.Hours * positive).ToString() + "h " + (slatime.Minutes * positive).ToString() + "m");
        __w.Write(@"</b></span>
        </td>
    </tr>
    ");
    }
        __w.Write(@"
    <tr>
        <td valign=""top"">
            <label>
                ");
        __w.Write(LS.Tr.Do(@"New time", LS.Tr.TranslationEncoding.None));
        __w.Write(@":</label>
        </td>
        <td>
            <div class=""slashuve"">
                <select name=""sladay"" id=""sladay"" class=""selectp"" data-width=""65px"">
                    ");
        // The day picker offers 0 to 30 and preselects 1. The hour picker (0 to 23) and the minute
        // picker (0 to 59) preselect nothing, so they post their first option, 0. The new time
        // therefore defaults to 1 day.
        for (int d = 0; d < 31; d++)
        {
            __w.Write(@"
                    <option value=""");
            __w.Write(d);
            __w.Write(@""" ");
            if (d == 1)
            {
                __w.Write(@"selected=""selected"" ");
            }
            __w.Write(@">
                        ");
            __w.Write(d);
            __w.Write(@"</option>
                    ");
        }
        __w.Write(@"
                </select>
                <span style=""padding-top: 4px; margin-left: 2px; margin-right: 5px;"">
                    ");
        __w.Write(LS.Tr.Do(@"days", LS.Tr.TranslationEncoding.None));
        __w.Write(@"
                </span>
                <select name=""slahour"" id=""slahour"" class=""selectp"" data-width=""65px"">
                    ");
        // Options are bare integers, so the values posted for sladay, slahour and slaminute are
        // whole numbers in these ranges.
        for (int h = 0; h < 24; h++)
        {
            __w.Write(@"
                    <option value=""");
            __w.Write(h);
            __w.Write(@""">
                        ");
            __w.Write(h);
            __w.Write(@"</option>
                    ");
        }
        __w.Write(@"
                </select>
                <span style=""padding-top: 4px; margin-left: 2px; margin-right: 5px;"">
                    ");
        __w.Write(LS.Tr.Do(@"hours", LS.Tr.TranslationEncoding.None));
        __w.Write(@"
                </span>
                <select name=""slaminute"" id=""slaminute"" class=""selectp"" data-width=""65px"">
                    ");
        for (int m = 0; m < 60; m++)
        {
            __w.Write(@"
                    <option value=""");
            __w.Write(m);
            __w.Write(@""">
                        ");
            __w.Write(m);
            __w.Write(@"</option>
                    ");
        }
        __w.Write(@"
                </select>
                <span style=""padding-top: 4px; margin-left: 2px; margin-right: 5px;"">
                    ");
        __w.Write(LS.Tr.Do(@"minutes", LS.Tr.TranslationEncoding.None));
        __w.Write(@"</span>
            </div>
        </td>
    </tr>
</table>
");
    }
    /// <summary>
    /// Creates the form for the custom-SLA popup, stores it in customslafrm and sets its rendering
    /// to __Rendercustomslafrm. It follows the same pattern as the change-SLA form.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCode()]
    private global::System.Web.UI.HtmlControls.HtmlForm __BuildControlcustomslafrm() {
        global::System.Web.UI.HtmlControls.HtmlForm @__ctrl;
if (System.Web.HttpRuntime.WebObjectActivator != null) {
@__ctrl = ((global::System.Web.UI.HtmlControls.HtmlForm)(System.Web.HttpRuntime.WebObjectActivator.GetService(typeof(global::System.Web.UI.HtmlControls.HtmlForm))));
}
else {
@__ctrl = new global::System.Web.UI.HtmlControls.HtmlForm();
}
this.customslafrm = @__ctrl;
@__ctrl.ID = "customslafrm";
@__ctrl.Method = "post";
@__ctrl.Attributes["class"] = "frmConfigPopup";
@__ctrl.Enctype = "multipart/form-data";
@__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.__Rendercustomslafrm));
        return @__ctrl;
    }
    
    /// <summary>
    /// Writes the custom-SLA popup: an optional "Current SLA" row for ticket "id" when "one" is
    /// "1", then inputs for a name, hour type, initial response time, resolve time and start-date
    /// choice.
    /// </summary>
    private void __Rendercustomslafrm(HtmlTextWriter __w, System.Web.UI.Control parameterContainer) {
        __w.Write(@"
");
 // It runs the same query as the change-SLA form. Unlike that form, a ticket with no SLA does not
 // end rendering here; the current row shows "None" and the inputs still render.
 var tbl = new DataTable();
            if (Request["one"] != null && Request["one"] == "1")
            {
                tbl = DB.ExecuteDataset(@"SELECT  htblticket.ticketid, htblticket.ticketstateid, htblticket.sourceid, htblticket.priority, htblticket.fromuserid, htblticket.tickettypeid, htblticket.date, 
                                                        htblticket.agentid, htblusers.department, htblusers.company, GETDATE() AS datenow, CASE WHEN htblticket.resolvecalc = 0 THEN htblticket.slainitial - GETDATE() 
                                                        ELSE htblticket.slaresolved - GETDATE() END AS slatime, htblticket.resolvecalc AS slatype, htblticket.slaname
                                                        FROM htblticket LEFT OUTER JOIN htblusers ON htblusers.userid = htblticket.fromuserid
                                                        WHERE (htblticket.ticketid = @p1)", DB.NewDBParameter("@p1", Request["id"]));
            }
        __w.Write(@"
<table cellpadding=""2"" style=""font-family: Arial, Helvetica, sans-serif; font-size: 12px"">
    ");
 if (Request["one"] != null && Request["one"] == "1")
    {
        __w.Write(@"
    <tr>
        <td valign=""top"">
            <label>
                ");
        __w.Write(LS.Tr.Do(@"Current SLA", LS.Tr.TranslationEncoding.None));
        __w.Write(@":</label>
        </td>
        <td>
            ");
 // A null slatime means the ticket has no SLA deadline, which leads to the "None" branch below.
 // Otherwise the remaining time is formatted exactly as in the change-SLA form.
 if (tbl.Rows[0]["slatime"].ToString() != "") {
                TimeSpan slatime = (DateTime)tbl.Rows[0]["slatime"] - DateTime.Parse("1900-01-01 00:00:00.000");
                var positive = slatime.Ticks < 0 ? -1 : 1;
        // Red when overdue, or when under 31 minutes remain with no whole days or hours left, the
        // same rule as the change-SLA form.
        var style = ((slatime.Days * positive == 0 && slatime.Hours * positive == 0 && slatime.Minutes * positive < 31) || positive == -1 ? "light-dark(var(--global-red-100), var(--global-red-90))" : "light-dark(var(--global-dark-100), var(--global-white-100))");
        __w.Write(@"
            <span title="" " + (!Boolean.Parse(tbl.Rows[0]["slatype"].ToString()) ? LS.Tr.Do("Initial response time", LS.Tr.TranslationEncoding.None) : LS.Tr.Do("Resolve time", LS.Tr.TranslationEncoding.None)) + @"""
                style=""color: ");
        __w.Write(style);
        __w.Write(@";"">
                ");
        __w.Write(HttpUtility.HtmlEncode(tbl.Rows[0]["slaname"]));
        __w.Write(@":&nbsp;<img style=""margin-right: 5px;"" align=""absbottom""
                    alt="""" src=""");
        __w.Write(LS.General.PathPrefix());
        __w.Write(@"images/");
        __w.Write(!Boolean.Parse(tbl.Rows[0]["slatype"].ToString()) ? "clock_green" : "alarm-clock-select-remain");
        __w.Write(@".png"" /><b
                        style=""margin-right: 2px;"">" + (positive < 0 ? "- " : "") + (slatime.Days * positive).ToString() + "d " + (slatime.Hours * positive).ToString() + "h " + (slatime.Minutes * positive).ToString() + "m");
        __w.Write(@"</b></span>
            ");
        } else {
        // This is shown in place of a remaining time when the ticket has no SLA deadline.
        __w.Write(LS.Tr.Do("None", LS.Tr.TranslationEncoding.None));
        __w.Write(@"
            ");
        }
        __w.Write(@"
        </td>
    </tr>
    ");
    }
        __w.Write(@"
    <tr>
        <td valign=""top"">
            <label>
                ");
        __w.Write(LS.Tr.Do(@"Custom SLA", LS.Tr.TranslationEncoding.None));
        __w.Write(@":</label>
        </td>
        <td>
            <table>
                <tr>
                    <td>
                        ");
        __w.Write(LS.Tr.Do(@"Name", LS.Tr.TranslationEncoding.None));
        __w.Write(@":
                    </td>
                    <td>
                        <input type=""text"" id=""slaname"" name=""slaname"" value=""" + LS.Tr.Do(@"Custom SLA", LS.Tr.TranslationEncoding.None));
        __w.Write(@"""
                            class=""stylish"" style=""width: 198px;"" />
                    </td>
                </tr>
                <tr>
                    <td>
                        ");
        __w.Write(LS.Strings.UCaseFirst(LS.Tr.Do(@"Hours", LS.Tr.TranslationEncoding.None)));
        // The hour type posts "0" for calendar hours and "1" for business hours. These two labels
        // are written untranslated, unlike the rest of the form.
        __w.Write(@":
                    </td>
                    <td>
                        <select name=""hours"" id=""hours"" class=""selectp"">
                            <option value=""0"">Calendar hours</option>
                            <option value=""1"">Business hours</option>
                        </select>
                    </td>
                </tr>
                <tr>
                    <td>
                        ");
        __w.Write(LS.Tr.Do(@"Initial response time", LS.Tr.TranslationEncoding.None));
        __w.Write(@":
                    </td>
                    <td>
                        <div class=""slashuve"">
                            <select id=""sladay1"" name=""sladay1"" class=""selectp"" data-width=""65px"">
                                ");
        // The initial response time posts as sladay1, slahour1 and slaminute1. Days range from 0
        // to 30 with 1 preselected, so the default is 1 day, 0 hours and 0 minutes.
        for (int d = 0; d < 31; d++)
        {
            __w.Write(@"
                                <option value=""");
            __w.Write(d);
            __w.Write(@""" ");
            if (d == 1)
            {
                __w.Write(@"selected=""selected"" ");
            }
            __w.Write(@">
                                    ");
            __w.Write(d);
            __w.Write(@"</option>
                                ");
        }
        __w.Write(@"
                            </select>
                            <span style=""padding-top: 4px; margin-left: 2px; margin-right: 5px;"">
                                ");
        __w.Write(LS.Tr.Do(@"days", LS.Tr.TranslationEncoding.None));
        __w.Write(@"
                            </span>
                            <select id=""slahour1"" name=""slahour1"" class=""selectp"" data-width=""65px"">
                                ");
        for (int h = 0; h < 24; h++)
        {
            __w.Write(@"
                                <option value=""");
            __w.Write(h);
            __w.Write(@""">
                                    ");
            __w.Write(h);
            __w.Write(@"</option>
                                ");
        }
        __w.Write(@"
                            </select>
                            <span style=""padding-top: 4px; margin-left: 2px; margin-right: 5px;"">
                                ");
        __w.Write(LS.Tr.Do(@"hours", LS.Tr.TranslationEncoding.None));
        __w.Write(@"
                            </span>
                            <select id=""slaminute1"" name=""slaminute1"" class=""selectp"" data-width=""65px"">
                                ");
        for (int m = 0; m < 60; m++)
        {
            __w.Write(@"
                                <option value=""");
            __w.Write(m);
            __w.Write(@""">
                                    ");
            __w.Write(m);
            __w.Write(@"</option>
                                ");
        }
        __w.Write(@"
                            </select>
                            <span style=""padding-top: 4px; margin-left: 2px; margin-right: 5px;"">
                                ");
        __w.Write(LS.Tr.Do(@"minutes", LS.Tr.TranslationEncoding.None));
        __w.Write(@"</span>
                        </div>
                    </td>
                </tr>
                <tr>
                    <td>
                        ");
        __w.Write(LS.Tr.Do(@"Resolve time", LS.Tr.TranslationEncoding.None));
        __w.Write(@":
                    </td>
                    <td>
                        <div class=""slashuve"">
                            <select id=""sladay2"" name=""sladay2"" class=""selectp"" data-width=""65px"">
                                ");
        // The resolve time uses the suffix 2 (sladay2, slahour2, slaminute2) so its values post
        // separately from the initial response time. Its ranges and default of 1 day match.
        for (int d = 0; d < 31; d++)
        {
            __w.Write(@"
                                <option value=""");
            __w.Write(d);
            __w.Write(@""" ");
            if (d == 1)
            {
                __w.Write(@"selected=""selected"" ");
            }
            __w.Write(@">
                                    ");
            __w.Write(d);
            __w.Write(@"</option>
                                ");
        }
        __w.Write(@"
                            </select>
                            <span style=""padding-top: 4px; margin-left: 2px; margin-right: 5px;"">
                                ");
        __w.Write(LS.Tr.Do(@"days", LS.Tr.TranslationEncoding.None));
        __w.Write(@"
                            </span>
                            <select id=""slahour2"" name=""slahour2"" class=""selectp"" data-width=""65px"">
                                ");
        for (int h = 0; h < 24; h++)
        {
            __w.Write(@"
                                <option value=""");
            __w.Write(h);
            __w.Write(@""">
                                    ");
            __w.Write(h);
            __w.Write(@"</option>
                                ");
        }
        __w.Write(@"
                            </select>
                            <span style=""padding-top: 4px; margin-left: 2px; margin-right: 5px;"">
                                ");
        __w.Write(LS.Tr.Do(@"hours", LS.Tr.TranslationEncoding.None));
        __w.Write(@"
                            </span>
                            <select id=""slaminute2"" name=""slaminute2"" class=""selectp"" data-width=""65px"">
                                ");
        for (int m = 0; m < 60; m++)
        {
            __w.Write(@"
                                <option value=""");
            __w.Write(m);
            __w.Write(@""">
                                    ");
            __w.Write(m);
            __w.Write(@"</option>
                                ");
        }
        __w.Write(@"
                            </select>
                            <span style=""padding-top: 4px; margin-left: 2px; margin-right: 5px;"">
                                ");
        __w.Write(LS.Tr.Do(@"minutes", LS.Tr.TranslationEncoding.None));
        __w.Write(@"</span>
                        </div>
                    </td>
                </tr>
                <tr>
                    <td>
                        <label style=""font-weight: normal;"" for=""nowdate"">
                            ");
        // The checkbox starts checked. Browsers post nowdate only when it is checked, so an absent
        // value means the user cleared it.
        __w.Write(LS.Tr.Do(@"Use now as start date", LS.Tr.TranslationEncoding.None));
        __w.Write(@"</label>
                    </td>
                    <td>
                        <input type=""checkbox"" checked=""checked"" id=""nowdate"" name=""nowdate"" />
                    </td>
                </tr>
            </table>
        </td>
    </tr>
</table>
");
    }
    /// <summary>
    /// Creates the customfieldselect form with the same post method, popup class and multipart
    /// encoding as the SLA forms, stores it in its field and sets its render delegate.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCode()]
    private global::System.Web.UI.HtmlControls.HtmlForm __BuildControlcustomfieldselect() {
        global::System.Web.UI.HtmlControls.HtmlForm @__ctrl;
if (System.Web.HttpRuntime.WebObjectActivator != null) {
@__ctrl = ((global::System.Web.UI.HtmlControls.HtmlForm)(System.Web.HttpRuntime.WebObjectActivator.GetService(typeof(global::System.Web.UI.HtmlControls.HtmlForm))));
}
else {
@__ctrl = new global::System.Web.UI.HtmlControls.HtmlForm();
}
this.customfieldselect = @__ctrl;
@__ctrl.ID = "customfieldselect";
@__ctrl.Method = "post";
@__ctrl.Attributes["class"] = "frmConfigPopup";
@__ctrl.Enctype = "multipart/form-data";
@__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.__Rendercustomfieldselect));
        return @__ctrl;
    }
}
}
