using LS;

public partial class Widgets_AllReports
{
    protected global::System.Web.UI.WebControls.Button save;

    protected global::System.Web.UI.HtmlControls.HtmlForm WidgetForm;
}
