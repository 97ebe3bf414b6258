using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Web;
using System.Web.UI;

namespace LS.CustomControls
{
    /// <summary>A control that pages write with &lt;%= %&gt;, so ToString() gives its HTML; CypressAttribute is written as
    /// data-cy.</summary>
    public class LsControl : Control
    {
        public string CypressAttribute;

        public override string ToString()
        {
            var text = new StringWriter();
            Render(new HtmlTextWriter(text));
            return text.ToString();
        }
    }

    /// <summary>A link in a page's navigation frame: shown when SpecialRequirements holds and the user has Permission (when
    /// set). IsButton styles it as a button; ExtraAttributes are written as the link's attributes.</summary>
    public class NavigationLinkControl : LsControl
    {
        public string CssClass;
        public string Image;
        public string Text;
        public string Link;
        public bool IsButton;
        public Dictionary<string, string> ExtraAttributes;
        public LS.Enums.Permission? Permission;
        public bool SpecialRequirements = true;

        public bool IsShown => SpecialRequirements && (Permission == null || User.Current().IsInRole(Permission.Value));

        protected override void Render(HtmlTextWriter writer)
        {
            if (!IsShown) return;
            string cssClass = ((IsButton ? "btn " : "") + (CssClass ?? "")).Trim();
            writer.Write("<a" + (string.IsNullOrEmpty(ID) ? "" : " id=\"" + HttpUtility.HtmlAttributeEncode(ID) + "\"") +
                " href=\"" + HttpUtility.HtmlAttributeEncode(Link ?? "#") + "\"" +
                (cssClass == "" ? "" : " class=\"" + HttpUtility.HtmlAttributeEncode(cssClass) + "\""));
            if (ExtraAttributes != null)
                foreach (var attribute in ExtraAttributes)
                    writer.Write(" " + attribute.Key + "=\"" + HttpUtility.HtmlAttributeEncode(attribute.Value) + "\"");
            if (!string.IsNullOrEmpty(CypressAttribute)) writer.Write(" data-cy=\"" + HttpUtility.HtmlAttributeEncode(CypressAttribute) + "\"");
            writer.Write(">");
            if (!string.IsNullOrEmpty(Image))
                writer.Write("<img src=\"" + HttpUtility.HtmlAttributeEncode(General.PathPrefix() + "images/" + Image) + "\" width=\"16\" height=\"16\" alt=\"\" />&nbsp;");
            writer.Write(HttpUtility.HtmlEncode(Text) + "</a>");
        }
    }

    /// <summary>A titled frame of navigation links; shown when the user has Permission (when set) and any link is shown.</summary>
    public class NavigationFrameControl : LsControl
    {
        public string Text;
        public NavigationLinkControl[] Links = new NavigationLinkControl[0];
        public LS.Enums.Permission? Permission;

        protected override void Render(HtmlTextWriter writer)
        {
            if (Permission != null && !User.Current().IsInRole(Permission.Value)) return;
            if (!Links.Any(link => link.IsShown)) return;
            writer.Write("<div class=\"navigationframe\"><div class=\"navigationframetitle\">" + HttpUtility.HtmlEncode(Text) + "</div>");
            foreach (NavigationLinkControl link in Links)
                if (link.IsShown) writer.Write("<div class=\"navigationlink\">" + link + "</div>");
            writer.Write("</div>");
        }
    }
}
