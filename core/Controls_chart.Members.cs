using System.Data;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using LS;

/// <summary>The chart widget's controls, which its page ASP.widgets_chart_aspx (part 043) builds, and the placed
/// widget that it draws (?TabControlID=, box_chart.chartid) with the report that the user's chart shows by default; a
/// placed chart's first load gives it its box_chart row.</summary>
public partial class Controls_chart
{
    protected RadioButtonList charttype;
    protected DropDownList report;
    protected TextBox txtshowtop;
    protected TextBox txtheight;
    protected CheckBox chkdatatable;
    protected CheckBox chkShowlegend;
    protected DropDownList drplegendposition;
    protected Button save;
    protected HtmlForm WidgetForm;
    protected DataGrid tabledata;

    public int TabControlID
    {
        get
        {
            int id;
            int.TryParse(Request.QueryString["TabControlID"], out id);
            return id;
        }
    }

    private string tabControlReportID;

    public string TabControlReportID
    {
        get
        {
            if (tabControlReportID != null) return tabControlReportID;
            object stored = DB.ExecuteScalar("SELECT defaultreportid FROM box_chart WHERE loginid = @loginid AND chartid = @chartid",
                DB.NewDBParameter("@loginid", LS.User.Current().LoginId), DB.NewDBParameter("@chartid", TabControlID));
            // A placed chart without its row yet gets one with the login's report, as a Save keeps it for all its charts
            // (else LoadData would clear the report of the login's other charts).
            if (stored == null && TabControlID != 0)
            {
                stored = System.Convert.ToString(DB.ExecuteScalar("SELECT TOP 1 defaultreportid FROM box_chart WHERE loginid = @loginid AND defaultreportid <> '' ORDER BY chartid DESC",
                    DB.NewDBParameter("@loginid", LS.User.Current().LoginId)));
                DB.ExecuteSQL("INSERT INTO box_chart (chartid, loginid, defaultreportid) VALUES (@chartid, @loginid, @report)",
                    DB.NewDBParameter("@chartid", TabControlID), DB.NewDBParameter("@loginid", LS.User.Current().LoginId), DB.NewDBParameter("@report", stored));
            }
            return tabControlReportID = System.Convert.ToString(stored);
        }
        set { tabControlReportID = value; }
    }

    /// <summary>The settings form shows the chart's settings, and the data table under the chart the report's rows.</summary>
    protected override void OnPreRender(System.EventArgs e)
    {
        base.OnPreRender(e);
        FillForm();
        if (ViewModel.Error == "" && ViewModel.Showdata)
        {
            tabledata.DataSource = ViewModel.Data;
            tabledata.DataBind();
        }
    }
}
