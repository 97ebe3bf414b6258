/*
 * Shows cached automatic closing rules as encoded text in the response. With no id, or id 0, every
 * rule is listed, each followed by a separator line. Any other id selects one rule by key, or
 * reports "Item not found".
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

using LS.Controllers;
using LS.Models.Helpdesk;

public partial class Cache_AutoClosingRule : LS.NoViewStatePage
{
    protected void Page_Load(object sender, EventArgs e)
    {
        // For example, ?id=5 yields 5 and a single lookup; omitting id yields 0 and the full list.
        int id = int.Parse(Request["id"] ?? "0");
        var colection = AutomaticClosingRuleController.GetClonedCachedAutomaticClosingRules();

        if (id == 0)
        {
            foreach (AutomaticClosingRule item in colection.Values)
            {
                // ToString is called explicitly, then escaped, then newlines become breaks.
                Response.Write(HttpUtility.HtmlEncode(item.ToString()).Replace("\n", "</br>"));
                Response.Write("__________________________________");
                Response.Write("</br></br>");
            }
        }
        else
        {
            if (colection.ContainsKey(id))
                Response.Write(HttpUtility.HtmlEncode(colection[id].ToString()).Replace("\n", "</br>"));
            else
                Response.Write("Item not found");
        }
    }
}
