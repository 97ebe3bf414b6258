using System.IO;
using System.Web;
using System.Web.UI;

namespace LS.CustomControls
{
    /// <summary>A square icon from the site's image folders. Pages write it with &lt;%= %&gt;, so ToString() gives its
    /// HTML.</summary>
    public class LsIconControl : Control
    {
        public string Image;
        /// <summary>The folder of the image, under the site's root.</summary>
        public string ImageLocation = "images/";
        /// <summary>Width and height in pixels.</summary>
        public int Size = 16;
        public string CustomStyle;
        public string CustomClass;
        public string Tooltip;
        /// <summary>Leaves the icon on the text's baseline instead of aligning it to the bottom of the line.</summary>
        public bool NoBottomFix;

        public LsIconControl()
        {
        }

        public LsIconControl(string image, string customStyle, int size)
        {
            Image = image;
            CustomStyle = customStyle;
            Size = size;
        }

        protected override void Render(HtmlTextWriter writer)
        {
            string style = (NoBottomFix ? "" : "vertical-align: bottom; ") + CustomStyle;
            writer.Write("<img src=\"" + HttpUtility.HtmlAttributeEncode(General.PathPrefix() + ImageLocation + Image) + "\" width=\"" + Size + "\" height=\"" + Size + "\"");
            if (!string.IsNullOrEmpty(CustomClass)) writer.Write(" class=\"" + HttpUtility.HtmlAttributeEncode(CustomClass) + "\"");
            if (style.Trim() != "") writer.Write(" style=\"" + HttpUtility.HtmlAttributeEncode(style.Trim()) + "\"");
            if (!string.IsNullOrEmpty(Tooltip)) writer.Write(" title=\"" + HttpUtility.HtmlAttributeEncode(Tooltip) + "\"");
            writer.Write(" />");
        }

        public override string ToString()
        {
            var text = new StringWriter();
            Render(new HtmlTextWriter(text));
            return text.ToString();
        }
    }
}
