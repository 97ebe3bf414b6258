using LS;

public partial class DashBoard
{
    protected global::System.Web.UI.WebControls.DropDownList SelectPage;

    protected global::System.Web.UI.WebControls.Button save;

    protected global::System.Web.UI.HtmlControls.HtmlForm WidgetForm;
}
