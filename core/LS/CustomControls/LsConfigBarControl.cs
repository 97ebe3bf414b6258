using System.IO;
using System.Web;
using System.Web.UI;

namespace LS.CustomControls
{
    /// <summary>The title bar over a section of a configuration page, with an optional link to online help. Pages
    /// write it with &lt;%= %&gt;, so ToString() gives its HTML.</summary>
    public class LsConfigBarControl : Control
    {
        public string Title;
        /// <summary>The first bar of a page, which sits without a top margin.</summary>
        public bool Top;
        public string OnlineHelp;
        /// <summary>The bar's data-cy attribute, which names it for browser tests.</summary>
        public string CypressAttribute;
        public string CustomStyle;
        /// <summary>An anchor before the bar that links (#GotoId) lead to, with its style (e.g. an offset).</summary>
        public string GotoId;
        public string GotoStyle;

        protected override void Render(HtmlTextWriter writer)
        {
            if (!string.IsNullOrEmpty(GotoId))
                writer.Write("<a id=\"" + HttpUtility.HtmlAttributeEncode(GotoId) + "\" style=\"" + HttpUtility.HtmlAttributeEncode(GotoStyle) + "\"></a>");
            writer.Write("<div class=\"" + (Top ? "configbartop" : "configbar") + "\"" +
                (string.IsNullOrEmpty(CustomStyle) ? "" : " style=\"" + HttpUtility.HtmlAttributeEncode(CustomStyle) + "\"") +
                (string.IsNullOrEmpty(CypressAttribute) ? "" : " data-cy=\"" + HttpUtility.HtmlAttributeEncode(CypressAttribute) + "\"") + ">" + HttpUtility.HtmlEncode(Title));
            if (!string.IsNullOrEmpty(OnlineHelp))
                writer.Write("<a class=\"onlinehelp\" href=\"" + HttpUtility.HtmlAttributeEncode(OnlineHelp) + "\" target=\"_blank\">Online help</a>");
            writer.Write("</div>");
        }

        public override string ToString()
        {
            var text = new StringWriter();
            Render(new HtmlTextWriter(text));
            return text.ToString();
        }
    }
}
