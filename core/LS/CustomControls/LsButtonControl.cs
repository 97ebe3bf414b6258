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

        protected override void Render(HtmlTextWriter writer)
        {
            writer.Write("<a id=\"" + HttpUtility.HtmlAttributeEncode(ID) + "\" href=\"#\" class=\"btn\"");
            if (IsDisabled) writer.Write(" disabled=\"disabled\"");
            if (!string.IsNullOrEmpty(CustomStyle)) writer.Write(" style=\"" + HttpUtility.HtmlAttributeEncode(CustomStyle) + "\"");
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
