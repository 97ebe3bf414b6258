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

        protected override void Render(HtmlTextWriter writer)
        {
            writer.Write("<div class=\"" + (Top ? "configbartop" : "configbar") + "\"" +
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
