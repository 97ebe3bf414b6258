using System;
using LS;

/// <summary>Code-behind of ~/Calendar/CalendarActions.aspx. The markup renders the event dialog for ?action=scheduleinfo
/// and ?action=cloneevent; the dialog's script posts ?action=makemecreator&amp;eventid=N ("Take ownership"), which makes
/// the signed-in agent the event's owner. The dialog's save and delete are posted by the calendar page, which is not in
/// the first commit, so what they send is unknown and they are not handled here.</summary>
public class Calendar_CalendarActions : System.Web.UI.Page
{
    protected global::System.Web.UI.HtmlControls.HtmlForm frmScheduleEvent;

    protected void Page_Load(object sender, EventArgs e)
    {
        if (Request["action"] == "makemecreator")
            DB.ExecuteSQL("UPDATE htblschedule SET createdby = @agentId WHERE scheduleid = @eventId",
                DB.NewDBParameter("@agentId", LS.User.Current().AgentId), DB.NewDBParameter("@eventId", int.Parse(Request["eventid"])));
    }
}
