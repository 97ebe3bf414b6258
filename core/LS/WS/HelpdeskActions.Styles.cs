using System;
using System.Web;

namespace LS.WS
{
    public static partial class HelpdeskActions
    {
        /// <summary>The icon of the ticket's type, under the site root ("helpdesk/icons/&lt;icon&gt;").</summary>
        public static string GetTicketTypeIcon(int ticketId)
        {
            object icon = DB.ExecuteScalar("SELECT htbltickettypes.icon FROM htblticket JOIN htbltickettypes ON htbltickettypes.tickettypeid = htblticket.tickettypeid WHERE htblticket.ticketid = @ticketId",
                DB.NewDBParameter("@ticketId", ticketId));
            return "helpdesk/icons/" + HttpUtility.UrlPathEncode(icon == null || icon is DBNull ? "" : icon.ToString());
        }

        /// <summary>The CSS of a state's label: its colour (htblticketstates.color), or the colour given.</summary>
        public static string GetStateStyle(string stateId, string color)
        {
            return LabelStyle(color ?? Convert.ToString(DB.ExecuteScalar("SELECT color FROM htblticketstates WHERE ticketstateid = @id", DB.NewDBParameter("@id", stateId))));
        }

        /// <summary>The CSS of a priority's label: its colour (htblpriorities.color), or the colour given.</summary>
        public static string GetPriorityStyle(string priorityId, string color)
        {
            return LabelStyle(color ?? Convert.ToString(DB.ExecuteScalar("SELECT color FROM htblpriorities WHERE priorityid = @id", DB.NewDBParameter("@id", priorityId))));
        }

        private static string LabelStyle(string color)
        {
            return string.IsNullOrEmpty(color) ? "" : "background-color: " + HttpUtility.HtmlAttributeEncode(color) + "; color: #ffffff";
        }
    }
}
