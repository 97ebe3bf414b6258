/*
 * Shows cached knowledge-base articles to configuration viewers. With id 0 or absent it writes a
 * table of up to 50 articles with the kb.png icon. A non-zero id writes a two-part detail view for
 * that article, or "Item not found". The detail view first lists every property except five named
 * ones, then, after a rule, lists those five, each value read by reflection and encoded.
 */
using System;
using System.Linq;
using System.Web;
using LS.Controllers;
using LS.Enums;
using LS.Models.Alerting;
using LS;

namespace ASP
{
    public class configuration_cache_kbarticle_aspx : System.Web.UI.Page, System.Web.SessionState.IRequiresSessionState
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            LS.User.Current().CheckRoleRedirect(Permission.VIEW_CONFIGURATION);
            int id = int.Parse(Request["id"] ?? "0");

            var items = HDKBArticleController.GetClonedCachedHDKBArticles();

            if (id == 0)
            {
                Response.Write("<table class=\"configtable\">");

                Response.Write("<thead><tr>");

                Response.Write("<th>&nbsp;</th>");

                foreach (string name in HDKBArticle.GetToStringPropertyNames())
                {
                    Response.Write("<th>" + HttpUtility.HtmlEncode(name) + "</th>");
                }

                Response.Write("</tr></thead>");

                Response.Write("<tbody>");
                foreach (var item in items.Values.Take(50))
                {
                    Response.Write("<tr>");

                    Response.Write("<td><img width=\"16\" height=\"16\" alt=\"\" src=\""
                        + LS.General.PathPrefix() + "images/"
                        + "kb" + ".png"
                        + "\" /></td>");

                    foreach (string value in item.GetToStringPropertyValues())
                    {
                        Response.Write("<td>" + HttpUtility.HtmlEncode(value) + "</td>");
                    }

                    Response.Write("</tr>");
                }
                Response.Write("</tbody>");

                Response.Write("</table>");

            }
            else
            {
                if (items.ContainsKey(id))
                {

                    // some columns we won't show because they are "big" (content, etc)
                    Response.Write("<table style=\"width:100%;\">");
                    // The array passed here is an exclusion list, and the second loop repeats the
                    // same five names. Keep the two lists identical so the lower table shows
                    // exactly what the upper one left out.
                    foreach (string name in HDKBArticle.GetToStringPropertyNames( new[] { "Content", "PlainContent", "Replace", "QueryString" , "LinkData" }))
                    {
                        // Each value passes through General.SQLGetString before HtmlEncode, so the
                        // cell text is encoded whatever the property's type.
                        Response.Write("<tr><th>" + HttpUtility.HtmlEncode(name) + "</th><td>" + HttpUtility.HtmlEncode(General.SQLGetString(items[id].GetType().GetProperty(name).GetValue(items[id], null))) + "</td></tr>");
                    }
                    Response.Write("</table>");

                    Response.Write("<br /><hr><br /><table style=\"width:100%;\">");
                    foreach (string name in new[] { "Content", "PlainContent", "Replace", "QueryString", "LinkData" })
                    {
                        // These properties are looked up by fixed name; if the article type lacked
                        // one, GetProperty would return null and GetValue would throw.
                        Response.Write("<tr><th>" + HttpUtility.HtmlEncode(name) + "</th><td>" + HttpUtility.HtmlEncode(General.SQLGetString(items[id].GetType().GetProperty(name).GetValue(items[id], null))) + "</td></tr>");
                    }
                    Response.Write("</table>");

                }
                else
                {
                    Response.Write("Item not found");
                }
            }
        }

    }
}
