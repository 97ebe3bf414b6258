using System.Collections.Generic;
using System.IO;
using System.Web.UI;

namespace LS
{
    /// <summary>The tree of items that a dashboard widget shows (ChromeOsOUOverview.aspx: the Chrome OS organisational
    /// units). Each item is a control whose child controls are its sub-items.</summary>
    public class WidgetBuilder
    {
        public int TabControlID;

        public WidgetBuilder(int tabControlId)
        {
            TabControlID = tabControlId;
        }

        /// <summary>The items under the root, their paths split at the separator, for the user. Where the Chrome OS
        /// organisational units come from is in no code or table of the first commit, so the tree is empty; the widget
        /// shows it only under a licence with features, which is never had here.</summary>
        public List<Control> LoadDisplayItemsAsTree(string separator, string root, string user)
        {
            return new List<Control>();
        }

        /// <summary>The items as HTML, at the given depth of the tree.</summary>
        public static string RenderDisplayPrintItems(List<Control> items, int level)
        {
            var html = new StringWriter();
            var writer = new HtmlTextWriter(html);
            foreach (Control item in items) item.RenderControl(writer);
            return html.ToString();
        }
    }
}
