using System;
using System.Globalization;
using System.Linq;
using System.Web;
using LS;
using LS.Controllers.Helpdesk;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

/// <summary>Code-behind of ~/Calendar/CalendarActions.aspx. The markup renders the event dialog for ?action=scheduleinfo
/// and ?action=cloneevent; the dialog's script posts ?action=makemecreator&amp;eventid=N ("Take ownership"), which makes
/// the signed-in agent the event's owner. The ticket screen's "Add event" (scheduleinfo&amp;tid=N) posts the dialog's
/// form back: a new event of the signed-in agent with its repetition, agents and teams. The calendar page, which is not
/// in the first commit, posts its changes and deletes of existing events (&amp;id=N); they are not handled here.</summary>
public class Calendar_CalendarActions : System.Web.UI.Page
{
    protected global::System.Web.UI.HtmlControls.HtmlForm frmScheduleEvent;

    protected void Page_Load(object sender, EventArgs e)
    {
        if (Request["action"] == "makemecreator")
            DB.ExecuteSQL("UPDATE htblschedule SET createdby = @agentId WHERE scheduleid = @eventId",
                DB.NewDBParameter("@agentId", LS.User.Current().AgentId), DB.NewDBParameter("@eventId", int.Parse(Request["eventid"])));
        else if (Request["action"] == "scheduleinfo" && Request["id"] == null && Request.Form["title"] != null)
        {
            Response.Clear();
            Response.Write(JsonConvert.SerializeObject(AddEvent()));
            Response.End();
        }
    }

    /// <summary>Stores the posted event (htblschedule; all day from the start date's 00:00 to the end date's 23:59), its
    /// repetition when "repeat" is ticked (htblschedulerepeat) and the agents and teams the form lists (htblscheduleagents,
    /// htblscheduleteams: JSON {id: {id, editAllowed}}). Answers {Error, Emsg, AddedRows [[event id, title, start, end,
    /// all day, type colour, the ticket's state, the state's colour]]}, which the ticket screen shows.</summary>
    private object AddEvent()
    {
        LS.User user = LS.User.Current();
        string title = Request.Form["title"].Trim();
        bool allDay = Request.Form["alllday"] != null;
        bool dates = TryDate("startdate", allDay ? "00:00" : Request.Form["txtStart"], out DateTime start) & TryDate("enddate", allDay ? "23:59" : Request.Form["txtEnd"], out DateTime end);
        string error = !user.IsAgent() || !user.IsInRole(LS.Enums.Permission.ManageSchedule) ? Tr.Do("You do not have permission to manage events")
            : title == "" ? Tr.Do("The title is required")
            : !dates ? Tr.Do("The date is not in the format") + " " + user.DateFormat + " HH:mm" : null;
        if (error != null) return new { Error = true, Emsg = error, AddedRows = new object[0] };

        int ticketId = int.TryParse(Request.Form["ticketid"], out int t) && t > 0 ? t : 0;
        int typeId = int.TryParse(Request.Form["type"], out int y) ? y : 0;
        int eventId = Convert.ToInt32(DB.ExecuteScalar(@"INSERT INTO htblschedule (title, description, [date], [enddate], typeid, allday, createdby, ticketid, reminder, [public], deleted)
            VALUES (@title, @description, @start, @end, @typeId, @allDay, @agentId, @ticketId, @reminder, @public, 0); SELECT CAST(scope_identity() AS int)",
            DB.NewDBParameter("@title", title), DB.NewDBParameter("@description", Request.Form["description"] ?? ""),
            DB.NewDBParameter("@start", start), DB.NewDBParameter("@end", end), DB.NewDBParameter("@typeId", typeId > 0 ? (object)typeId : DBNull.Value),
            DB.NewDBParameter("@allDay", allDay), DB.NewDBParameter("@agentId", user.AgentId), DB.NewDBParameter("@ticketId", ticketId > 0 ? (object)ticketId : DBNull.Value),
            DB.NewDBParameter("@reminder", int.TryParse(Request.Form["reminder"], out int r) ? r : -1), DB.NewDBParameter("@public", Request.Form["public"] != null)));

        if (Request.Form["repeat"] != null)
        {
            bool dayOfMonth = Request.Form["repeatby"] == "1";
            DB.ExecuteSQL(@"INSERT INTO htblschedulerepeat (scheduleid, repeattype, amount, dayofmonth, ends, occurrences, weekdays, day, enddate)
                VALUES (@eventId, @repeatType, @amount, @dayOfMonth, @ends, @occurrences, @weekdays, @day, @endDate)",
                DB.NewDBParameter("@eventId", eventId), DB.NewDBParameter("@repeatType", Number("repeattype", 1)), DB.NewDBParameter("@amount", Number("amount", 1)),
                DB.NewDBParameter("@dayOfMonth", dayOfMonth), DB.NewDBParameter("@ends", Number("ends", 1)), DB.NewDBParameter("@occurrences", Number("occurrences", 1)),
                DB.NewDBParameter("@weekdays", string.Concat(Enumerable.Range(1, 7).Select(d => Request.Form["weekday" + d] != null ? '1' : '0'))),
                DB.NewDBParameter("@day", dayOfMonth ? Number("monthday", 1) : int.Parse(Number("monthweekday", 1) + "" + Number("monthweekdayday", 1))),
                DB.NewDBParameter("@endDate", TryDate("repeatenddate", "00:00", out DateTime until) ? (object)until : DBNull.Value));
        }
        foreach (var member in new[] { new { Field = "agents", Table = "htblscheduleagents", Column = "AgentID" }, new { Field = "teams", Table = "htblscheduleteams", Column = "TeamID" } })
            foreach (JProperty item in JObject.Parse(string.IsNullOrEmpty(Request.Form[member.Field]) ? "{}" : Request.Form[member.Field]).Properties())
                DB.ExecuteSQL("INSERT INTO " + member.Table + " (ScheduleID, " + member.Column + ", editAllowed) VALUES (@eventId, @id, @editAllowed)",
                    DB.NewDBParameter("@eventId", eventId), DB.NewDBParameter("@id", int.Parse(item.Name)), DB.NewDBParameter("@editAllowed", (bool?)item.Value["editAllowed"] == true));

        object typeColor = DB.ExecuteScalar("SELECT color FROM htblscheduletypes WHERE typeid = @typeId", DB.NewDBParameter("@typeId", typeId));
        object stateId = DB.ExecuteScalar("SELECT ticketstateid FROM htblticket WHERE ticketid = @ticketId", DB.NewDBParameter("@ticketId", ticketId));
        var state = stateId == null || stateId == DBNull.Value ? null : StateController.GetCachedState(Convert.ToInt32(stateId));
        return new
        {
            Error = false, Emsg = "",
            AddedRows = new[] { new object[] { eventId, HttpUtility.HtmlEncode(title), start.ToString(user.DateTimeFormat), end.ToString(user.DateTimeFormat), allDay,
                typeColor ?? "", state == null ? "" : HttpUtility.HtmlEncode(state.GetNameTranslation(user.Lang)), state == null ? "" : state.Color } },
        };
    }

    /// <summary>The posted date (in the user's date format) at the time given (HH:mm).</summary>
    private bool TryDate(string field, string time, out DateTime date)
    {
        return DateTime.TryParseExact((Request.Form[field] ?? "") + " " + time, LS.User.Current().DateFormat + " HH:mm", CultureInfo.InvariantCulture, DateTimeStyles.None, out date);
    }

    private int Number(string field, int otherwise)
    {
        return int.TryParse(Request.Form[field], out int value) ? value : otherwise;
    }
}
