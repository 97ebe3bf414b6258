using System;
using System.Web;
using System.Web.UI;
using LS;
using LS.Controllers.Helpdesk;

/// <summary>~/GlobalActions.aspx?action=shortcutinfo: the user settings page's "Helpdesk shortcuts info" dialog, the
/// helpdesk's keyboard shortcuts (htblshortcuts) with what each does.</summary>
public class GlobalActions : NoViewStatePage
{
    public GlobalActions()
    {
        AppRelativeVirtualPath = "~/GlobalActions.aspx";
    }

    protected override void Render(HtmlTextWriter writer)
    {
        if (Request["action"] != "shortcutinfo") return;
        writer.Write("<table class=\"configtable\"><thead><tr><th>" + Tr.Do("Key") + "</th><th>" + Tr.Do("Effect") + "</th></tr></thead><tbody>");
        foreach (var shortcut in HDShortcutController.GetClonedCachedShortcuts().Values)
            writer.Write("<tr><td>" + HttpUtility.HtmlEncode(shortcut.Key) + "</td><td>" + HttpUtility.HtmlEncode(Tr.Do(shortcut.Effect)) + "</td></tr>");
        writer.Write("</tbody></table>");
    }
}
