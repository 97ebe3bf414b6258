/*
 * Builds the navigation bar's HTML: a top entry link, and a drop-down menu box whose frames sit in
 * a left column and whose flyout lists sit in columns to the right. Each Render writes raw HTML
 * with text and attribute values encoded. ToString goes through NavBarHtml.Of, so pages can write
 * a control inline. The menu box renders its frames, and each frame its links, into one shared
 * writer. Visibility is decided at render time from SpecialRequirements and, for frames, the
 * current user's role for Permission, and a flyout list appears only when a shown frame names it.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Web;
using System.Web.UI;

namespace LS.CustomControls.NavBar
{
    /// <summary>A top entry of the navigation bar (li.maindropdown). Pages write it with &lt;%= %&gt;, so ToString()
    /// gives its HTML.</summary>
    public class NavBarLinkControl : Control
    {
        public string Image;
        public string Text;
        public string Link;
        /// <summary>
        /// Adds the is-new class to the link and a translated "New" badge after the text.
        /// </summary>
        public bool IsNew;
        /// <summary>
        /// Adds an empty cloudMenuItem span after the text (and after the badge when both are set).
        /// </summary>
        public bool IsCloud;

        public NavBarLinkControl(string image, string text, string link, bool isNew, bool isCloud)
        {
            Image = image;
            Text = text;
            Link = link;
            IsNew = isNew;
            IsCloud = isCloud;
        }

        protected override void Render(HtmlTextWriter writer)
        {
            writer.Write("<a href=\"" + HttpUtility.HtmlAttributeEncode(Link) + "\"" + (IsNew ? " class=\"is-new\"" : "") + "><span class=\"wspan\">");
            // Image is a file name under images/ below the site's path prefix; the whole path is
            // encoded together.
            writer.Write("<img src=\"" + HttpUtility.HtmlAttributeEncode(General.PathPrefix() + "images/" + Image) + "\" width=\"16\" height=\"16\" alt=\"\" />");
            writer.Write("<span>" + HttpUtility.HtmlEncode(Text) + "</span>");
            if (IsNew) writer.Write("<span class=\"newMenuItem\">" + HttpUtility.HtmlEncode(Tr.Do("New")) + "</span>");
            if (IsCloud) writer.Write("<span class=\"cloudMenuItem\"></span>");
            writer.Write("</span></a>");
        }

        public override string ToString() => NavBarHtml.Of(this);
    }

    /// <summary>A link in a frame of the menu box, or in a flyout list.</summary>
    public class NavBarFrameLinkControl : Control
    {
        public string Text;
        public string Link;
        public string Image;
        /// <summary>Whether the link is shown.</summary>
        public bool SpecialRequirements = true;
        /// <summary>A count shown to the right of the text; -1 shows none.</summary>
        public int AmountOfRowsInReport = -1;

        protected override void Render(HtmlTextWriter writer)
        {
            // A hidden link writes nothing, not even its wrapper div.
            if (!SpecialRequirements) return;
            writer.Write("<div class=\"navbar-link\"><a href=\"" + HttpUtility.HtmlAttributeEncode(Link) + "\"><table cellpadding=\"0\" cellspacing=\"0\"><tr>");
            writer.Write("<td><img src=\"" + HttpUtility.HtmlAttributeEncode(General.PathPrefix() + "images/" + Image) + "\" width=\"16\" height=\"16\" alt=\"\" /></td>");
            writer.Write("<td>" + HttpUtility.HtmlEncode(Text) + "</td>");
            // The count cell is always written so the columns line up; -1 leaves it empty, while 0
            // shows "0".
            writer.Write("<td class=\"navigation-amount\">" + (AmountOfRowsInReport >= 0 ? AmountOfRowsInReport.ToString() : "") + "</td>");
            writer.Write("</tr></table></a></div>");
        }

        public override string ToString() => NavBarHtml.Of(this);
    }

    /// <summary>A titled group of the menu box: a search box (SearchId), a link that opens a flyout list (FlyoutId),
    /// or its links.</summary>
    public class NavBarFrameControl : Control
    {
        public string Text;
        public string SearchId;
        public string SearchLabelId;
        public string FlyoutId;
        public int AmountOfRowsInReport = -1;
        /// <summary>Whether the frame is shown.</summary>
        public bool SpecialRequirements = true;
        /// <summary>The permission that the user needs to see the frame; none when null.</summary>
        public LS.Enums.Permission? Permission;
        public List<NavBarFrameLinkControl> Links = new List<NavBarFrameLinkControl>();

        /// <summary>
        /// The role check runs only when SpecialRequirements holds and a Permission is set.
        /// NavBarMenuBoxControl also reads this property to decide which flyout lists to write.
        /// </summary>
        public bool IsShown => SpecialRequirements && (Permission == null || User.Current().IsInRole(Permission.Value));

        protected override void Render(HtmlTextWriter writer)
        {
            if (!IsShown) return;
            writer.Write("<div class=\"navbar-frame\">");
            // With a FlyoutId the frame becomes a single link whose data-flyout names the flyout
            // column's id; its search box and Links are then not written.
            if (!string.IsNullOrEmpty(FlyoutId))
            {
                writer.Write("<a href=\"#\" data-flyout=\"" + HttpUtility.HtmlAttributeEncode(FlyoutId) + "\"><table cellpadding=\"0\" cellspacing=\"0\"><tr>");
                writer.Write("<td>" + HttpUtility.HtmlEncode(Text) + "</td>");
                writer.Write("<td class=\"navigation-amount\">" + (AmountOfRowsInReport >= 0 ? AmountOfRowsInReport.ToString() : "") + "</td>");
                writer.Write("<td><img src=\"" + HttpUtility.HtmlAttributeEncode(General.PathPrefix() + "images/arrow-000-small.png") + "\" width=\"16\" height=\"16\" alt=\"\" /></td>");
                writer.Write("</tr></table></a>");
            }
            else
            {
                writer.Write("<span>" + HttpUtility.HtmlEncode(Text) + "</span>");
                if (!string.IsNullOrEmpty(SearchId))
                {
                    writer.Write("<input type=\"text\" class=\"navbar-search\" id=\"" + HttpUtility.HtmlAttributeEncode(SearchId) + "\" placeholder=\"" + HttpUtility.HtmlAttributeEncode(Tr.Do("Search")) + "\" />");
                    // The label span is written only together with the search box, because it sits
                    // inside the SearchId test.
                    if (!string.IsNullOrEmpty(SearchLabelId))
                        writer.Write("<span class=\"navbar-search-label\" id=\"" + HttpUtility.HtmlAttributeEncode(SearchLabelId) + "\"></span>");
                }
                // Each link decides for itself whether it shows, so a frame can render with its
                // title and no links.
                foreach (NavBarFrameLinkControl link in Links) link.RenderControl(writer);
            }
            writer.Write("</div>");
        }

        public override string ToString() => NavBarHtml.Of(this);
    }

    /// <summary>The drop-down box of a navigation bar entry (div.menubox): the frames on the left, the flyout lists
    /// (by FlyoutId) on the right.</summary>
    public class NavBarMenuBoxControl : Control
    {
        /// <summary>
        /// The left column's min-height in pixels; 0 by default.
        /// </summary>
        public int MinimumListHeight;
        public List<NavBarFrameControl> Frames = new List<NavBarFrameControl>();
        /// <summary>
        /// Each key is a flyout id, written as the id of its column, which a frame's data-flyout
        /// points to.
        /// </summary>
        public Dictionary<string, List<NavBarFrameLinkControl>> FlyoutLists = new Dictionary<string, List<NavBarFrameLinkControl>>();

        protected override void Render(HtmlTextWriter writer)
        {
            writer.Write("<div class=\"menubox\"><table cellpadding=\"0\" cellspacing=\"0\"><tr>");
            writer.Write("<td class=\"left-navbar-column\"><div class=\"navbar-frames-holder\" style=\"min-height: " + MinimumListHeight + "px;\">");
            foreach (NavBarFrameControl frame in Frames) frame.RenderControl(writer);
            writer.Write("</div></td>");
            foreach (var list in FlyoutLists)
            {
                // For example, a list keyed "x" is written only if some frame has FlyoutId "x" and
                // IsShown. Hiding that frame, by SpecialRequirements or Permission, also drops its
                // list.
                if (!Frames.Any(frame => frame.FlyoutId == list.Key && frame.IsShown)) continue;
                writer.Write("<td class=\"right-navbar-column\" id=\"" + HttpUtility.HtmlAttributeEncode(list.Key) + "\"><div class=\"navigation-popup-list\">");
                // A null entry is an item the user may not see.
                foreach (NavBarFrameLinkControl link in list.Value.Where(link => link != null)) link.RenderControl(writer);
                writer.Write("</div></td>");
            }
            writer.Write("</tr></table></div>");
        }

        public override string ToString() => NavBarHtml.Of(this);
    }

    internal static class NavBarHtml
    {
        /// <summary>
        /// Uses RenderControl rather than Render, so a control whose Visible is false yields an
        /// empty string.
        /// </summary>
        public static string Of(Control control)
        {
            var text = new StringWriter();
            control.RenderControl(new HtmlTextWriter(text));
            return text.ToString();
        }
    }
}
