using System.Data;
using System.Web;
using System.Web.UI;
using LS;
using LS.Enums;

/// <summary>~/configuration/WebsiteAccessGroups.aspx, which the website access page (part 047) runs in-process: who has
/// access to the website. Here that is every user of the console (htblusers, as LS.User.CheckUserWebsiteAccess
/// tests), with the user's role (tsysroles).</summary>
public class configuration_WebsiteAccessGroups : System.Web.UI.Page
{
    public configuration_WebsiteAccessGroups()
    {
        AppRelativeVirtualPath = "~/configuration/WebsiteAccessGroups.aspx";
    }

    protected override void Render(HtmlTextWriter writer)
    {
        DataTable users = DB.ExecuteDataset(@"SELECT htblusers.userid, htblusers.username, htblusers.userdomain, htblusers.displayname, tsysroles.name AS rolename
            FROM htblusers LEFT JOIN tsysroles ON tsysroles.roleid = htblusers.roleid ORDER BY htblusers.userdomain, htblusers.username");
        writer.Write("<div class=\"websiteAccessGroupsContainer\">\n<table class=\"websiteAccessGroupsTable configtable\" cellspacing=\"0\" cellpadding=\"0\">\n" +
            "<thead><tr><th></th><th></th><th>User</th><th>Displayname</th><th>Role</th><th></th></tr></thead>\n<tbody>\n");
        foreach (DataRow user in users.Rows)
            writer.Write("<tr data-groupid=\"" + user["userid"] + "\"><td></td><td><img src=\"" + General.PathPrefix() +
                "images/user-white.png\" width=\"16\" height=\"16\" alt=\"\" /></td><td>" +
                HttpUtility.HtmlEncode(user["userdomain"] + "\\" + user["username"]) + "</td><td>" + HttpUtility.HtmlEncode(user["displayname"]) +
                "</td><td>" + HttpUtility.HtmlEncode(user["rolename"]) + "</td><td></td></tr>\n");
        writer.Write("</tbody>\n</table>\n</div>\n");
    }
}
