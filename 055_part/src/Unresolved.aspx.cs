/*
 * Holds public state for a PageBase page: a tab id, title, ticket DataTable, two checkboxes, a
 * height text box, save button and form.
 */
#region

using System.Data;
using System.Web;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using LS;

#endregion

/// <summary>
///     Unresolved incidents widget
/// </summary>
public partial class Widgets_Unresolved : PageBase
{
    public int TabControlID;
    public string title;
    public DataTable tickets;
    public HtmlInputCheckBox initial;
    public HtmlInputCheckBox resolved;
    public HtmlInputText slawidgetheight;
    public Button save;
    public HtmlForm WidgetForm;
}
