using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using LS;
using LS.Models;

/// <summary>The chart widget's settings form (WidgetForm) and scripts. The form lists the reports that a chart may draw
/// (ChartHelper) and the chart types that its script draws, shows the chart's settings, and posts back to the widget's
/// own path, where the choice is read: the report is kept as this chart's (box_chart), and LoadData stores the rest
/// as the user's chart settings. The page loads Chart.js, its data-label plugin and the console's chart script
/// (js/charts.js: graphLineColors, htmlLegendPlugin) before its own script, which draws with them.</summary>
public partial class Controls_chart
{
    static readonly string[] ChartTypes = { "line", "bar", "column", "pie", "doughnut" };
    static readonly string[] ChartTypeNames = { "Line", "Bar", "Column", "Pie", "Doughnut" };

    /// <summary>The legend positions as the list posts them (n, e, s, w) and as the chart names them.</summary>
    static readonly string[] LegendLetters = { "n", "e", "s", "w" };
    static readonly string[] LegendSides = { "top", "right", "bottom", "left" };

    protected override void OnLoad(EventArgs e)
    {
        if (Request.HttpMethod == "POST" && TabControlID != 0) ReadChoice();
        base.OnLoad(e);
    }

    /// <summary>The posted settings become the view model's, and the posted report this chart's.</summary>
    private void ReadChoice()
    {
        ViewModel.Report = Request.Form[report.UniqueID] ?? "";
        ViewModel.ChartTypeSelected = Request.Form[charttype.UniqueID] ?? ViewModel.ChartTypeSelected;
        int number;
        if (int.TryParse(Request.Form[txtshowtop.UniqueID], out number)) ViewModel.Showtop = number;
        if (int.TryParse(Request.Form[txtheight.UniqueID], out number)) ViewModel.Height = number;
        ViewModel.Showdata = Request.Form[chkdatatable.UniqueID] != null;
        ViewModel.Showlegend = Request.Form[chkShowlegend.UniqueID] != null;
        int side = Array.IndexOf(LegendLetters, Request.Form[drplegendposition.UniqueID]);
        if (side >= 0) ViewModel.LegendPosition = LegendSides[side];

        DB.ExecuteSQL("DELETE FROM box_chart WHERE chartid = @chartid AND loginid = @loginid",
            DB.NewDBParameter("@chartid", TabControlID), DB.NewDBParameter("@loginid", LS.User.Current().LoginId));
        DB.ExecuteSQL("INSERT INTO box_chart (chartid, loginid, defaultreportid) VALUES (@chartid, @loginid, @report)",
            DB.NewDBParameter("@chartid", TabControlID), DB.NewDBParameter("@loginid", LS.User.Current().LoginId),
            DB.NewDBParameter("@report", ViewModel.Report));
    }

    /// <summary>The form shows the chart's settings; it posts to this widget's path, not to the dashboard's.</summary>
    private void FillForm()
    {
        foreach (ReportModel model in ChartHelper.GetReports()) report.Items.Add(new ListItem(model.Title, model.ReportId));
        if (report.Items.FindByValue(ViewModel.Report) != null) report.SelectedValue = ViewModel.Report;
        for (int i = 0; i < ChartTypes.Length; i++) charttype.Items.Add(new ListItem(Tr.Do(ChartTypeNames[i]), ChartTypes[i]));
        if (charttype.Items.FindByValue(ViewModel.ChartTypeSelected) != null) charttype.SelectedValue = ViewModel.ChartTypeSelected;
        txtshowtop.Text = ViewModel.Showtop.ToString();
        txtheight.Text = ViewModel.Height.ToString();
        chkdatatable.Checked = ViewModel.Showdata;
        chkShowlegend.Checked = ViewModel.Showlegend;
        int side = Array.IndexOf(LegendSides, ViewModel.LegendPosition);
        drplegendposition.SelectedValue = LegendLetters[side < 0 ? 0 : side];
        save.Text = Tr.Do("Save");
        WidgetForm.Action = Request.Path + "?TabControlID=" + TabControlID;
    }

    protected override void Render(HtmlTextWriter writer)
    {
        string prefix = General.PathPrefix(), version = HttpUtility.UrlEncode(General.GetWebversion(false));
        foreach (string script in new[] { "js/chart.umd.min.js", "js/chartjs-plugin-datalabels.min.js", "js/charts.js" })
            writer.Write("<script src=\"" + prefix + script + "?" + version + "\" type=\"text/javascript\"></script>\n");
        base.Render(writer);
    }
}
