using System.Data;
using System.Web;
using System.Web.UI;
using LS;

/// <summary>~/InfoBlock.aspx?display=1&amp;type=T&amp;static=ID: the info block (a notice or help text) that pages run
/// in-process beside their content. The blocks' texts are in tsysinfoblocks; a block with no row writes nothing.</summary>
public class InfoBlock : System.Web.UI.Page
{
    protected override void Render(HtmlTextWriter writer)
    {
        if (Request["display"] != "1") return;
        DataRow block = DB.GetFirstDataRow("SELECT title, text FROM tsysinfoblocks WHERE infoblockid = @id", DB.NewDBParameter("@id", Request["static"]));
        if (block == null) return;
        writer.Write("<div class=\"infoblock\" data-type=\"" + HttpUtility.HtmlAttributeEncode(Request["type"]) + "\"><b>" +
            HttpUtility.HtmlEncode(block["title"].ToString()) + "</b> " + HttpUtility.HtmlEncode(block["text"].ToString()) + "</div>");
    }
}
