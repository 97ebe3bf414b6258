using System.Collections.Generic;
using System.Text;
using System.Web;

namespace LS.CustomControls
{
    /// <summary>A row of tabs (e.g. one for each scan server), the selected one marked. Pages write it with &lt;%= %&gt;,
    /// so ToString() gives its HTML: a block with the given id and style holding one tab a name, each a link with its
    /// icon (under ~/images/; the last icon serves the tabs that have none of their own).</summary>
    public class LsTabsControl
    {
        public string ID;
        public string Selected;
        public string CustomStyle;
        public List<string> Names = new List<string>();
        public List<string> Links;
        public List<string> Icons;
        /// <summary>Each tab's delete link (after its name, with the class DeleteClass, which the page's script handles).</summary>
        public List<string> DeleteLinks;
        /// <summary>Each tab's id (the page's script finds the tab's panel by it).</summary>
        public List<string> Ids;
        public string DeleteClass;

        public override string ToString()
        {
            string prefix = General.PathPrefix();
            var html = new StringBuilder();
            html.Append("<div id=\"" + HttpUtility.HtmlAttributeEncode(ID) + "\" style=\"" + HttpUtility.HtmlAttributeEncode(CustomStyle) + "\">");
            for (int i = 0; i < Names.Count; i++)
            {
                string link = Links != null && i < Links.Count ? Links[i] : "#";
                string icon = Icons == null || Icons.Count == 0 ? null : Icons[i < Icons.Count ? i : Icons.Count - 1];
                html.Append("<div" + (Ids != null && i < Ids.Count ? " id=\"" + HttpUtility.HtmlAttributeEncode(Ids[i]) + "\"" : "") + " style=\"display: inline-block;\" class=\"" + (Names[i] == Selected ? "selectedtab" : "unselectedtab") + "\">");
                html.Append("<a href=\"" + HttpUtility.HtmlAttributeEncode(link) + "\">");
                if (!string.IsNullOrEmpty(icon))
                    html.Append("<img src=\"" + prefix + "images/" + HttpUtility.HtmlAttributeEncode(icon) + "\" align=\"absbottom\" width=\"16\" height=\"16\"/>&nbsp;");
                html.Append(HttpUtility.HtmlEncode(Names[i]) + "</a>");
                if (DeleteLinks != null && i < DeleteLinks.Count)
                    html.Append("&nbsp;<a href=\"" + HttpUtility.HtmlAttributeEncode(DeleteLinks[i]) + "\" class=\"" + HttpUtility.HtmlAttributeEncode(DeleteClass) +
                        "\"><img src=\"" + prefix + "images/delete16.png\" align=\"absbottom\" width=\"16\" height=\"16\" alt=\"\"/></a>");
                html.Append("</div>");
            }
            html.Append("</div>");
            return html.ToString();
        }
    }
}
