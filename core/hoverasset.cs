/*
 * Picks one hover popup fragment from the comp query value and writes only that fragment. Render
 * first tries comp as a bare integer, which is an asset id. Otherwise it splits comp on "||" and
 * chooses a branch by the first part and the number of parts. Each branch runs one parameterized
 * query and passes the row's columns to Popup as label and value pairs. A missing row, a missing
 * permission or an unmatched comp writes nothing, so the response body is empty.
 */
using System;
using System.Data;
using System.Text;
using System.Web;
using System.Web.UI;
using LS;
using LS.Enums;

/// <summary>~/hoverasset.aspx?comp=, the hover popup of the client library (part 028) over each ".popup" element, from
/// its rel: an asset id (tblAssets with its type, OS and make; needs ViewAssets), "u||domain||name" (the directory user,
/// tblADusers; both parts URL-encoded) or "hdu||id" (the helpdesk user, htblusers): an HTML fragment with the picture
/// and the facts that are filled in; "hdi||N" is the helpdesk ticket (htblticket: its subject, state, type, priority,
/// user, agent and date, with the user's picture); "cal||N" is the calendar event (htblschedule, not deleted: its title,
/// type, start, end, ticket, owner and description, with the owner's picture; needs Calendar). "hpt||N" asks for the help text of topic N (tsyshelptexts). An unknown item or a
/// refused asset gives an empty answer.</summary>
public class hoverasset : NoViewStatePage
{
    public hoverasset()
    {
        AppRelativeVirtualPath = "~/hoverasset.aspx";
    }

    /// <summary>
    /// base.Render is never called, so none of the page's own markup is sent; the output is only
    /// what the chosen branch writes.
    /// </summary>
    protected override void Render(HtmlTextWriter writer)
    {
        string comp = Request["comp"] ?? "";
        // StringSplitOptions.None keeps empty entries, so "u||||name" still gives three parts with
        // an empty domain, and "hdi||42" gives ["hdi", "42"].
        string[] parts = comp.Split(new[] { "||" }, StringSplitOptions.None);
        int id;
        // A bare number such as "42" takes this branch; "hdi||42" fails this parse and falls
        // through to the split branches.
        if (int.TryParse(comp, out id))
        {
            // The permission is checked before the query runs, so a refused asset costs no
            // database work and gives an empty answer.
            if (!LS.User.Current().IsInRole(Permission.ViewAssets)) return;
            DataRow asset = DB.GetFirstDataRow(@"SELECT a.AssetName, t.AssetTypename, a.Domain, a.IPAddress, o.OSname, c.Manufacturer, c.Model,
                a.Userdomain, a.Username, a.Description, a.Lastseen FROM tblAssets a LEFT JOIN tsysAssetTypes t ON t.AssetType = a.Assettype
                LEFT JOIN tsysOS o ON o.OScode = a.OScode LEFT JOIN tblAssetCustom c ON c.AssetID = a.AssetID WHERE a.AssetID = @id",
                DB.NewDBParameter("@id", id));
            if (asset == null) return;
            // Builds "D\n" from Userdomain D and Username n, just "n" without a domain, and ""
            // without a username; Popup then drops the empty "Last user" row.
            string user = asset["Username"].ToString() == "" ? "" : (asset["Userdomain"].ToString() == "" ? "" : asset["Userdomain"] + "\\") + asset["Username"];
            writer.Write(Popup("assetid=" + id, asset["AssetName"], "Type", asset["AssetTypename"], "Domain", asset["Domain"], "IP address", asset["IPAddress"],
                "OS", asset["OSname"], "Manufacturer", asset["Manufacturer"], "Model", asset["Model"], "Last user", user,
                "Description", asset["Description"], "Last seen", asset["Lastseen"]));
        }
        else if (parts.Length == 3 && parts[0] == "u")
        {
            // The caller URL-encodes both parts, so they are decoded here for the query and
            // encoded again for the picture's query string.
            string domain = HttpUtility.UrlDecode(parts[1]), name = HttpUtility.UrlDecode(parts[2]);
            DataRow user = DB.GetFirstDataRow(@"SELECT Displayname, Title, Department, Company, Email, Phone, Mobile, Description FROM tblADusers
                WHERE Userdomain = @domain AND Username = @name", DB.NewDBParameter("@domain", domain), DB.NewDBParameter("@name", name));
            if (user == null) return;
            // "&amp;" is used because this query string ends up inside an HTML src attribute; the
            // title falls back to domain\name when Displayname is empty.
            writer.Write(Popup("user=" + HttpUtility.UrlEncode(name) + "&amp;domain=" + HttpUtility.UrlEncode(domain),
                user["Displayname"].ToString() == "" ? domain + "\\" + name : user["Displayname"], "User", domain + "\\" + name, "Title", user["Title"],
                "Department", user["Department"], "Company", user["Company"], "E-mail", user["Email"], "Phone", user["Phone"], "Mobile", user["Mobile"],
                "Description", user["Description"]));
        }
        else if (parts.Length == 2 && parts[0] == "hdu" && int.TryParse(parts[1], out id))
        {
            DataRow user = DB.GetFirstDataRow(@"SELECT displayname, username, userdomain, title, department, company, email, phone, mobile FROM htblusers
                WHERE userid = @id", DB.NewDBParameter("@id", id));
            if (user == null) return;
            // Unlike the directory-user branch, the account here always ends in the username, with
            // the domain prefix only when userdomain is set.
            string account = (user["userdomain"].ToString() == "" ? "" : user["userdomain"] + "\\") + user["username"];
            writer.Write(Popup("user=" + HttpUtility.UrlEncode(user["username"].ToString()) + "&amp;domain=" + HttpUtility.UrlEncode(user["userdomain"].ToString()),
                user["displayname"].ToString() == "" ? account : user["displayname"], "User", account, "Title", user["title"],
                "Department", user["department"], "Company", user["company"], "E-mail", user["email"], "Phone", user["phone"], "Mobile", user["mobile"]));
        }
        else if (parts.Length == 2 && parts[0] == "hdi" && int.TryParse(parts[1], out id))
        {
            // Every join is a LEFT JOIN, so a ticket with no state, type, priority, user or agent
            // still returns a row; those DBNull values become "" and Popup leaves them out.
            DataRow ticket = DB.GetFirstDataRow(@"SELECT t.subject, s.statename, y.typename, p.name AS priority, u.displayname, u.username, u.userdomain,
                a.displayname AS agent, t.[date] FROM htblticket t LEFT JOIN htblticketstates s ON s.ticketstateid = t.ticketstateid
                LEFT JOIN htbltickettypes y ON y.tickettypeid = t.tickettypeid LEFT JOIN htblpriorities p ON p.priorityid = t.priority
                LEFT JOIN htblusers u ON u.userid = t.fromuserid LEFT JOIN htblagents g ON g.agentid = t.agentid
                LEFT JOIN htblusers a ON a.userid = g.userid WHERE t.ticketid = @id", DB.NewDBParameter("@id", id));
            if (ticket == null) return;
            // The picture is the requesting user's, and the title reads "#42: subject" for ticket
            // 42.
            writer.Write(Popup("user=" + HttpUtility.UrlEncode(ticket["username"].ToString()) + "&amp;domain=" + HttpUtility.UrlEncode(ticket["userdomain"].ToString()),
                "#" + id + ": " + ticket["subject"], "State", ticket["statename"], "Type", ticket["typename"], "Priority", ticket["priority"],
                "User", ticket["displayname"].ToString() == "" ? ticket["username"] : ticket["displayname"], "Agent", ticket["agent"], "Date", ticket["date"]));
        }
        else if (parts.Length == 2 && parts[0] == "cal" && int.TryParse(parts[1], out id))
        {
            // Besides the Calendar permission, the query's deleted = 0 condition makes a deleted
            // event behave like a missing one.
            if (!LS.User.Current().IsInRole(Permission.Calendar)) return;
            DataRow ev = DB.GetFirstDataRow(@"SELECT s.title, y.name AS typename, s.[date], s.[enddate], s.ticketid, t.subject, s.description,
                u.displayname, u.username, u.userdomain FROM htblschedule s LEFT JOIN htblscheduletypes y ON y.typeid = s.typeid
                LEFT JOIN htblticket t ON t.ticketid = s.ticketid LEFT JOIN htblagents g ON g.agentid = s.createdby
                LEFT JOIN htblusers u ON u.userid = g.userid WHERE s.scheduleid = @id AND s.deleted = 0", DB.NewDBParameter("@id", id));
            if (ev == null) return;
            writer.Write(Popup("user=" + HttpUtility.UrlEncode(ev["username"].ToString()) + "&amp;domain=" + HttpUtility.UrlEncode(ev["userdomain"].ToString()),
                ev["title"], "Type", ev["typename"], "Start", ev["date"], "End", ev["enddate"],
                "Ticket", ev["ticketid"] == DBNull.Value ? "" : "#" + ev["ticketid"] + ": " + ev["subject"], "Owner", ev["displayname"], "Description", ev["description"]));
        }
        else if (parts.Length == 2 && parts[0] == "hpt" && int.TryParse(parts[1], out id))
        {
            object text = DB.ExecuteScalar("SELECT text FROM tsyshelptexts WHERE helptopicid = @id", DB.NewDBParameter("@id", id));
            // The help text is written HTML-encoded inside a bare div, without the picture table;
            // when the query yields null, nothing is written.
            if (text != null) writer.Write("<div class=\"hoverpopup\">" + HttpUtility.HtmlEncode(text) + "</div>\n");
        }
    }

    /// <summary>The popup: the picture (Thumbnail.aspx with the query given), the title and each label with its value,
    /// leaving out the empty ones.</summary>
    static string Popup(string picture, object title, params object[] facts)
    {
        var rows = new StringBuilder();
        // Starts at 1 for the title row and gains one for each fact that is written, so it becomes
        // the picture cell's rowspan; three non-empty facts give rowspan 4.
        int count = 1;
        // facts must alternate label and value; with an odd length, facts[i + 1] would be read
        // past the end.
        for (int i = 0; i < facts.Length; i += 2)
        {
            object value = facts[i + 1];
            // Dates use the current user's DateTimeFormat; DBNull converts to "" and is skipped by
            // the next line.
            string text = value is DateTime ? ((DateTime)value).ToString(LS.User.Current().DateTimeFormat) : Convert.ToString(value);
            if (string.IsNullOrEmpty(text)) continue;
            // The label is appended as given, while the value is HTML-encoded.
            rows.Append("<tr><td class=\"lg\">").Append(facts[i]).Append(":</td><td>").Append(HttpUtility.HtmlEncode(text)).Append("</td></tr>\n");
            count++;
        }
        // The picture is requested at size 64 to match the fixed 64 by 64 img, and the title is
        // HTML-encoded like the values.
        return "<table class=\"hoverpopup\" cellpadding=\"3\" cellspacing=\"0\">\n<tr><td rowspan=\"" + count + "\" valign=\"top\"><img src=\"" +
            General.PathPrefix() + "Thumbnail.aspx?" + picture + "&amp;size=64\" width=\"64\" height=\"64\" alt=\"\" /></td><td colspan=\"2\"><b>" +
            HttpUtility.HtmlEncode(title) + "</b></td></tr>\n" + rows + "</table>\n";
    }
}
