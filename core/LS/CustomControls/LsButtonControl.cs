using System.IO;
using System.Web;
using System.Web.UI;

namespace LS.CustomControls
{
    /// <summary>A link styled as a button, with an icon before its text; the page's script handles its clicks. A
    /// disabled button carries disabled="disabled", which the scripts test. Pages write it with &lt;%= %&gt;, so
    /// ToString() gives its HTML.</summary>
    public class LsButtonControl : Control
    {
        public string Text;
        public LsIconControl Icon;
        public bool IsDisabled;
        public string CustomStyle;
        public string CypressAttribute;
        /// <summary>The address the button leads to ("#" when none); Title, Class (classes besides btn) and Rel are
        /// written as the link's attributes when set.</summary>
        public string Link;
        public string Title;
        public string Class;
        public string Rel;

        protected override void Render(HtmlTextWriter writer)
        {
            writer.Write("<a id=\"" + HttpUtility.HtmlAttributeEncode(ID) + "\" href=\"" + HttpUtility.HtmlAttributeEncode(string.IsNullOrEmpty(Link) ? "#" : Link) +
                "\" class=\"btn" + (string.IsNullOrEmpty(Class) ? "" : " " + HttpUtility.HtmlAttributeEncode(Class)) + "\"");
            if (!string.IsNullOrEmpty(Title)) writer.Write(" title=\"" + HttpUtility.HtmlAttributeEncode(Title) + "\"");
            if (!string.IsNullOrEmpty(Rel)) writer.Write(" rel=\"" + HttpUtility.HtmlAttributeEncode(Rel) + "\"");
            if (IsDisabled) writer.Write(" disabled=\"disabled\"");
            if (!string.IsNullOrEmpty(CustomStyle)) writer.Write(" style=\"" + HttpUtility.HtmlAttributeEncode(CustomStyle) + "\"");
            if (!string.IsNullOrEmpty(CypressAttribute)) writer.Write(" data-cy=\"" + HttpUtility.HtmlAttributeEncode(CypressAttribute) + "\"");
            writer.Write(">" + (Icon == null ? "" : Icon.ToString() + "&nbsp;") + HttpUtility.HtmlEncode(Text) + "</a>");
        }

        public override string ToString()
        {
            var text = new StringWriter();
            Render(new HtmlTextWriter(text));
            return text.ToString();
        }
    }
}
