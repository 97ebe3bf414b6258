using System;
using System.Data;
using LS;

/// <summary>What Unresolved.aspx shows: the open helpdesk tickets (htblticket, ticketstateid 1 is closed) that wait
/// for their initial response (resolvecalc 0, deadline slainitial) or their resolution (resolvecalc 1, deadline
/// slaresolved), soonest deadline first, as the widget's settings choose (both when none are saved). slatime is the
/// deadline and datenow the time of the request; the markup shows the time left between them.</summary>
public partial class Widgets_Unresolved
{
    protected void Page_Load(object sender, EventArgs e)
    {
        TabControlID = base.TabControlID;
        bool saved = Config.ValueExists("slawidgetheight", TabControlID);
        initial.Checked = !saved || Config.ValueExists("initial", TabControlID);
        resolved.Checked = !saved || Config.ValueExists("resolved", TabControlID);
        slawidgetheight.Value = saved ? Config.Value("slawidgetheight", TabControlID) : "";

        title = Convert.ToString(DB.ExecuteScalar("SELECT tsyswebwidgets.controlname FROM tsyswebtabwidgets " +
            "JOIN tsyswebwidgets ON tsyswebwidgets.controlid = tsyswebtabwidgets.controlid WHERE tsyswebtabwidgets.tabcontrolid = @id",
            DB.NewDBParameter("@id", TabControlID)));

        tickets = DB.ExecuteDataset("SELECT ticketid, subject, slaname, resolvecalc, slainitial, slaresolved FROM htblticket " +
            "WHERE ticketstateid <> 1 AND ((resolvecalc = 0 AND slainitial IS NOT NULL AND @initial = 1) OR (resolvecalc = 1 AND slaresolved IS NOT NULL AND @resolved = 1)) " +
            "ORDER BY CASE WHEN resolvecalc = 0 THEN slainitial ELSE slaresolved END",
            DB.NewDBParameter("@initial", initial.Checked ? 1 : 0), DB.NewDBParameter("@resolved", resolved.Checked ? 1 : 0));
        tickets.Columns.Add("slatime", typeof(DateTime));
        tickets.Columns.Add("datenow", typeof(DateTime));
        DateTime now = DateTime.Now;
        foreach (DataRow ticket in tickets.Rows)
        {
            ticket["slatime"] = Convert.ToBoolean(ticket["resolvecalc"]) ? ticket["slaresolved"] : ticket["slainitial"];
            ticket["datenow"] = now;
        }
    }
}
