using System;
using System.Data;
using System.Web;
using System.Web.UI;
using LS;
using LS.Enums;

/// <summary>~/configuration/Assetgroups/AssetgroupsActions.aspx?action=loadiplocations: the list of IP address range
/// locations that the asset groups page runs in-process and reloads with its filters, sorting and paging. The page's
/// other actions (forms, saves, imports, dynamic group filters) belong to the larger program.</summary>
public class configuration_Assetgroups_AssetgroupsActions : NoViewStatePage
{
    public configuration_Assetgroups_AssetgroupsActions()
    {
        AppRelativeVirtualPath = "~/configuration/Assetgroups/AssetgroupsActions.aspx";
    }

    protected void Page_Load(object sender, EventArgs e)
    {
    }

    protected override void Render(HtmlTextWriter writer)
    {
        if (Request["action"] != "loadiplocations") return;
        int total;
        DataTable locations = LS.CF.AssetGroups.IpLocations(Request, out total);
        string actions = General.PathPrefix() + "configuration/Assetgroups/AssetgroupsActions.aspx";

        // The asset groups page reads the count, sorts on the .iplocsorter headers (order = s + column index), filters
        // with the inputs iplocfilter1-5 and deletes with a row's Realstart and Realend.
        writer.Write("<input type=\"hidden\" id=\"iplocationscount\" value=\"" + total + "\" />\n");
        writer.Write("<table id=\"iprangelocations\" class=\"configtable\">\n<thead>\n<tr><th></th>");
        foreach (string title in new[] { "Location", "Start IP", "End IP", "Share", "Share name" })
            writer.Write("<th class=\"iplocsorter\">" + title + "</th>");
        writer.Write("<th style=\"display: none;\"></th><th style=\"display: none;\"></th><th></th><th></th></tr>\n<tr><th></th>");
        string[] filters = { "name", "start", "end", "share", "sharename" };
        for (int i = 0; i < filters.Length; i++)
            writer.Write("<th><input type=\"text\" id=\"iplocfilter" + (i + 1) + "\" value=\"" + HttpUtility.HtmlAttributeEncode(Request[filters[i]]) + "\" /></th>");
        writer.Write("<th style=\"display: none;\"></th><th style=\"display: none;\"></th><th></th><th></th></tr>\n</thead>\n<tbody>\n");
        foreach (DataRow location in locations.Rows)
        {
            writer.Write("<tr><td><img src=\"" + General.PathPrefix() + "images/network16.png\" width=\"16\" height=\"16\" alt=\"\" /></td>");
            foreach (string column in new[] { "IPLocation", "StartIP", "EndIP", "Share", "ShareName" })
                writer.Write("<td>" + HttpUtility.HtmlEncode(location[column]) + "</td>");
            writer.Write("<td axis=\"Realstart\" style=\"display: none;\">" + HttpUtility.HtmlEncode(location["StartIP"]) + "</td>");
            writer.Write("<td axis=\"Realend\" style=\"display: none;\">" + HttpUtility.HtmlEncode(location["EndIP"]) + "</td>");
            writer.Write("<td width=\"16\"><a class=\"editLocation\" title=\"Edit IP range location\" href=\"" + HttpUtility.HtmlAttributeEncode(actions +
                "?action=frmaddiprangelocation&Realstart=" + HttpUtility.UrlEncode(location["StartIP"].ToString()) + "&Realend=" +
                HttpUtility.UrlEncode(location["EndIP"].ToString())) + "\"><img src=\"" + General.PathPrefix() + "images/edit.png\" alt=\"\" /></a></td>");
            writer.Write("<td width=\"16\"><a class=\"deliplocation\" href=\"#\"><img src=\"" + General.PathPrefix() + "images/delete16.png\" alt=\"\" /></a></td></tr>\n");
        }
        writer.Write("</tbody>\n</table>\n");
    }
}
