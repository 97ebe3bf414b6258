using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using LS;

/// <summary>Base of the ticket-content popups (~/configuration/TicketContent/TicketContentActions.aspx, part 003):
/// the form fields that the compiled page's builders set, and the data its renderers read. The first commit makes no
/// permission check here, so none is added.</summary>
public abstract class configuration_TicketContent_TicketContentActions : System.Web.UI.Page
{
    protected HtmlForm frmchangetypes;
    protected HtmlForm addtickettype;
    protected HtmlForm Form1;
    protected HtmlForm Form2;
    protected HtmlForm Form3;
    protected HtmlForm typefieldform;
    protected HtmlForm frmchangetemplatetext;
    protected HtmlForm addtemplatefrm;
    protected HtmlForm addvaluefrm;
    protected HtmlForm deltickettypefrm;

    private DataTable dsCustomFields;
    private DataTable customFieldTypes;

    /// <summary>Every custom field, by name, with linkcount: how many ticket types use it.</summary>
    protected DataTable DsCustomFields
    {
        get
        {
            return dsCustomFields ??= DB.ExecuteDataset("SELECT htblcustomfields.*, (SELECT COUNT(*) FROM htbltickettypecustomfield WHERE htbltickettypecustomfield.fieldid = htblcustomfields.fieldid) AS linkcount FROM htblcustomfields ORDER BY name");
        }
    }

    /// <summary>The custom field types (typeid, typename).</summary>
    protected DataTable CustomFieldTypes
    {
        get { return customFieldTypes ??= LS.Controllers.Helpdesk.HDCustomFieldController.LoadCustomFieldTypes(); }
    }

    /// <summary>The file names of the ticket icons under ~/helpdesk/icons/.</summary>
    protected IEnumerable<string> icons
    {
        get
        {
            string folder = Server.MapPath("~/helpdesk/icons");
            if (!Directory.Exists(folder)) return new string[0];
            return Directory.GetFiles(folder).Select(Path.GetFileName).OrderBy(f => f);
        }
    }
}
