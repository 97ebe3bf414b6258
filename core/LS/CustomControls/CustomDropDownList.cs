/*
 * Renders a select element whose options come from Items, each written as raw option HTML with an
 * encoded value and text, a selected flag and, for UseDiscovery items, a data-usediscovery="1"
 * marker.
 */
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace LS.CustomControls
{
    /// <summary>A select list whose options (CustomListItem) carry more than text and value.</summary>
    public class CustomDropDownList : WebControl
    {
        public List<CustomListItem> Items = new List<CustomListItem>();

        public CustomDropDownList() : base(HtmlTextWriterTag.Select)
        {
        }

        protected override void AddAttributesToRender(HtmlTextWriter writer)
        {
            // The select needs a name to be posted with its form; UniqueID makes the posted value
            // come back under this control's key.
            writer.AddAttribute(HtmlTextWriterAttribute.Name, UniqueID);
            base.AddAttributesToRender(writer);
        }

        protected override void RenderContents(HtmlTextWriter writer)
        {
            // Options follow list order; an empty list gives a select with no options.
            foreach (CustomListItem item in Items)
                writer.Write("<option value=\"" + HttpUtility.HtmlAttributeEncode(item.Value) + "\"" + (item.Selected ? " selected=\"selected\"" : "") +
                    (item.UseDiscovery ? " data-usediscovery=\"1\"" : "") + ">" + HttpUtility.HtmlEncode(item.Text) + "</option>");
        }
    }
}
