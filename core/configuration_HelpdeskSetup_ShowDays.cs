using System;
using System.Data;
using System.Globalization;
using LS;
using LS.Enums;

/// <summary>~/configuration/HelpdeskSetup/ShowDays.aspx?action=get&amp;zoneid=: the days of a schedule zone as an HTML
/// list, which the helpdesk setup page (part 086) loads under a zone's "Show days" link. No table holds zones of their
/// own: a zone's days are the business hours (htblbusinesshours), each day its start and end or "Not a workday".</summary>
public class configuration_HelpdeskSetup_ShowDays : NoViewStatePage
{
    private static readonly string[] Days = { "mon", "tue", "wed", "thu", "fri", "sat", "sun" };

    protected void Page_Load(object sender, EventArgs e)
    {
        LS.User.Current().CheckRoleRedirect(Permission.ConfigurationPage);
        if (Request["action"] != "get") return;
        DataRow hours = DB.GetFirstDataRow("SELECT * FROM htblbusinesshours");
        Response.Write("<ul class=\"zonedayslist\" data-zoneid=\"" + Server.HtmlEncode(Request["zoneid"]) + "\">");
        for (int i = 0; i < Days.Length; i++)
        {
            string day = CultureInfo.InvariantCulture.DateTimeFormat.GetDayName((DayOfWeek)((i + 1) % 7));
            Response.Write("<li><b>" + day + ":</b> " + (Convert.ToBoolean(hours[Days[i] + "not"]) ? "Not a workday"
                : ((DateTime)hours[Days[i]]).ToString("HH:mm") + " - " + ((DateTime)hours[Days[i] + "2"]).ToString("HH:mm")) + "</li>");
        }
        Response.Write("</ul>");
    }
}
