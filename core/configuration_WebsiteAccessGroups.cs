using System.Data;
using System.Web;
using System.Web.UI;
using LS;

/// <summary>~/configuration/WebsiteAccessGroups.aspx, which the website access page (part 047) runs in-process and
/// reloads: with includewebsiteaccess=1 the groups and custom names that may open the website (tsyswebsiteaccess; none
/// means everyone), each with a check box (the selection is kept in .selectedAccesGroups) and a delete link; with
/// includewebsiteaccess=0 the directory's groups (tblADGroups) that have no access yet, to choose from.</summary>
public class configuration_WebsiteAccessGroups : System.Web.UI.Page
{
    public configuration_WebsiteAccessGroups()
    {
        AppRelativeVirtualPath = "~/configuration/WebsiteAccessGroups.aspx";
    }

    protected override void Render(HtmlTextWriter writer)
    {
        bool included = Request["includewebsiteaccess"] != "0";
        DataTable groups = included
            ? DB.ExecuteDataset("SELECT groupid, name, (SELECT COUNT(*) FROM tblADGroups WHERE tblADGroups.Name = tsyswebsiteaccess.name) AS found FROM tsyswebsiteaccess ORDER BY name")
            : DB.ExecuteDataset("SELECT ADObjectID AS groupid, Name AS name, 1 AS found FROM tblADGroups WHERE Name NOT IN (SELECT name FROM tsyswebsiteaccess) ORDER BY Name");
        writer.Write("<div class=\"websiteAccessGroupsContainer\">\n<input type=\"hidden\" class=\"selectedAccesGroups\" value=\"\" />\n" +
            "<table class=\"websiteAccessGroupsTable configtable\" cellspacing=\"0\" cellpadding=\"0\">\n" +
            "<thead><tr><th></th><th></th><th>" + Tr.Do("Name") + "</th><th>" + Tr.Do("Directory group") + "</th><th></th><th></th></tr></thead>\n<tbody>\n");
        if (included && groups.Rows.Count == 0)
            writer.Write("<tr><td></td><td></td><td>" + Tr.Do("Access to everyone") + "</td><td></td><td></td><td></td></tr>\n");
        foreach (DataRow group in groups.Rows)
            writer.Write("<tr data-groupid=\"" + group["groupid"] + "\"><td><input type=\"checkbox\" class=\"websiteAccessGroupsCheckbox\" name=\"groups\" value=\"" +
                group["groupid"] + "\" /></td><td><img src=\"" + General.PathPrefix() + "images/group.png\" width=\"16\" height=\"16\" alt=\"\" /></td><td>" +
                HttpUtility.HtmlEncode(group["name"]) + "</td><td>" + (System.Convert.ToInt32(group["found"]) > 0 ? Tr.Do("Yes") : Tr.Do("No")) + "</td><td></td><td>" +
                (included ? "<a href=\"#\" class=\"deleteWebsiteAccessGroup\"><img src=\"" + General.PathPrefix() + "images/delete16.png\" width=\"16\" height=\"16\" alt=\"\" /></a>" : "") +
                "</td></tr>\n");
        writer.Write("</tbody>\n</table>\n</div>\n");
    }
}
