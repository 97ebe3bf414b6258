/*
 * Code-behind for a chart page that turns a saved report into chart data held in ViewModel for the
 * markup to render. Page_Load sets no-cache response headers and calls LoadData on every request.
 * LoadData checks the stored default report, picks the report, and either loads or saves the
 * display settings. It then validates the report and chart type, builds and runs the report query,
 * and turns the result columns into JSON series in ViewModel.DataList. BtnSave_Click runs after
 * Page_Load in the ASP.NET lifecycle, so it only stores the default report for later requests, and
 * the chart already built on that request is unaffected.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.UI.WebControls;
using LS.Models;

public partial class Controls_chart : System.Web.UI.Page
{
    /// <summary>
    /// Page ViewModel
    /// </summary>
    public class PageViewModel
    {
        /// <summary>
        /// Values the markup reads; LoadData overwrites most of them, from stored settings or from
        /// the report query.
        /// </summary>
        public string Title { get; set; } = "Chart";
        public string Error { get; set; } = "";
        public DataTable Data { get; set; } = new DataTable();
        public string ChartTypeSelected { get; set; } = "line";
        public string Report { get; set; } = "";
        public bool Showlegend { get; set; } = true;
        /// <summary>
        /// Used only until LoadData reads settings; when no setting is stored, that path falls back
        /// to "top" instead of this value.
        /// </summary>
        public string LegendPosition { get; set; } = "n";
        public bool Showdata { get; set; } = true;
        public int Showtop { get; set; } = 50;
        public int Height { get; set; } = 200;
        public int LegendFontSize { get; set; } = 10;
        public int AxisFontSize { get; set; } = 10;
        public List<string> DataList { get; set; } = new List<string>();
        public List<string> CustomColors { get; set; } = new List<string>();
        public int? Max { get; set; } = null;
        public int? Min { get; set; } = null;
    }
    /// <summary>
    /// A page instance is created per request, so this model starts from the defaults above on each
    /// request.
    /// </summary>
    public PageViewModel ViewModel = new PageViewModel();

    /// <summary>
    /// Fill in the viewmodel and update database
    /// </summary>
    private void LoadData()
    {
        List<ReportModel> Reports = ChartHelper.GetReports();

        if (Reports.Count == 0)
        {
            // Error is set here but execution continues; any later error message overwrites this
            // one.
            ViewModel.Error = LS.Tr.Do("No reports found.", LS.Tr.TranslationEncoding.HTML);
        }

        string reportid = "";
        //Clear default report
        if (Reports.Where(d => d.ReportId == TabControlReportID).FirstOrDefault() == null)
        {
            // Resets the remembered report when it is no longer among the available reports, and
            // persists the empty value for the current login so it is not chosen again next time.
            TabControlReportID = "";
            const string sql = @"UPDATE box_chart SET defaultreportid = @defaultreportid WHERE loginid = @loginid";

            LS.Data.SqlExecute(sql, new Dictionary<string, object>
            {
                ["@loginid"] = LS.User.Current().LoginId,
                ["@defaultreportid"] = TabControlReportID
            });
        }

        //Select report
        if (!IsPostBack && !string.IsNullOrEmpty(Request.QueryString["ReportID"])) ViewModel.Report = Request.QueryString["ReportID"];

        // An empty report means nothing was chosen, so the stored settings are loaded, as they are
        // when no settings form was posted. Otherwise the current values are saved to box_chart
        // and to the settings.
        if (ViewModel.Report.IsNullOrEmpty() || Request.HttpMethod != "POST")
        {
            if (ViewModel.Report.IsNullOrEmpty()) ViewModel.Report = TabControlReportID;
            // bool.Parse and int.Parse throw when a stored setting is not a valid boolean or
            // integer, so the settings must hold exactly such text.
            ViewModel.Showlegend = bool.Parse(LS.Data.GetSetting("chart.showlegend", "true"));
            ViewModel.LegendPosition = LS.Data.GetSetting("chart.legendposition", "top");
            ViewModel.ChartTypeSelected = LS.Data.GetSetting("chart.charttype", "line");
            ViewModel.Showdata = bool.Parse(LS.Data.GetSetting("chart.showtable", "true"));
            ViewModel.Showtop = int.Parse(LS.Data.GetSetting("chart.showtoprows", "50"));
            ViewModel.Height = int.Parse(LS.Data.GetSetting("chart.height", "200"));
            ViewModel.LegendFontSize = int.Parse(LS.Data.GetSetting("chart.legendFontsize", "10"));
            ViewModel.AxisFontSize = int.Parse(LS.Data.GetSetting("chart.axisFontsize", "10"));
        }
        else
        {
            //Update Show top and Height
            const string sql = @"
                UPDATE box_chart SET chartshowtop = @chartshowtop, chartheight = @chartheight, 
                chartdatatable = @chartdatatable, chartShowlegend = @chartshowlegend WHERE loginid = @loginid
                AND chartid=@chartid
            ";

            LS.Data.SqlExecute(sql, new Dictionary<string, object>
            {
                ["@loginid"] = LS.User.Current().LoginId,
                ["@chartid"] = TabControlID,
                ["@chartshowtop"] = ViewModel.Showtop,
                ["@chartheight"] = ViewModel.Height,
                ["@chartdatatable"] = ViewModel.Showdata,
                ["@chartshowlegend"] = ViewModel.Showlegend
            });

            //Update legend
            const string legendsql = @"UPDATE box_chart SET chartlegendposition = @chartlegendposition WHERE loginid = @loginid AND chartid=@chartid";

            LS.Data.SqlExecute(legendsql, new Dictionary<string, object>
            {
                ["@loginid"] = LS.User.Current().LoginId,
                ["@chartid"] = TabControlID,
                ["@chartlegendposition"] = ViewModel.LegendPosition
            });

            // Writes the same values to the user settings so that the load branch above restores
            // them on later GET requests.
            LS.Data.SetSetting("chart.showlegend", ViewModel.Showlegend);
            LS.Data.SetSetting("chart.legendposition", ViewModel.LegendPosition);
            LS.Data.SetSetting("chart.charttype", ViewModel.ChartTypeSelected);
            LS.Data.SetSetting("chart.showtable", ViewModel.Showdata);
            LS.Data.SetSetting("chart.showtoprows", ViewModel.Showtop);
            LS.Data.SetSetting("chart.height", ViewModel.Height);
            LS.Data.SetSetting("chart.legendFontsize", ViewModel.LegendFontSize);
            LS.Data.SetSetting("chart.axisFontsize", ViewModel.AxisFontSize);
        }

        // Stops when the report value, which comes from the query string or the stored default, is
        // empty or fails LS.Data.IsNumeric, so reportid below is only used with numeric text.
        if (!LS.Data.IsNumeric(ViewModel.Report))
        {
            ViewModel.Error = LS.Tr.Do("Please select a report.", LS.Tr.TranslationEncoding.HTML);
            return;
        }

        reportid = ViewModel.Report;

        //Select chart type
        switch (ViewModel.ChartTypeSelected)
        {
            // Whitelist of supported chart types; any other stored value ends LoadData with an
            // error before any report SQL runs.
            case "pie":
            case "line":
            case "bar":
            case "doughnut":
            case "column":
                break;
            default:
                ViewModel.Error = LS.Tr.Do("Unknown chart type", LS.Tr.TranslationEncoding.HTML); 
                return;
        }


        //Get Subtotals Info
        DataTable st = LS.Data.SqlSelect("SELECT * FROM ReportWidget WHERE reportid = @reportid AND NOT Enabled = 'X'", new Dictionary<string, object>
        {
            ["@reportid"] = reportid
        });
        // Only the first enabled widget of the report is used below, and a report without one
        // cannot be charted.
        if (st.Rows.Count == 0)
        {
            ViewModel.Error = LS.Tr.Do("There are no widgets on this report.", LS.Tr.TranslationEncoding.HTML);
            return;
        }

        string subtotalinfo = st.Rows[0]["Query"].ToString();
        string scalerstring = "";
        // Takes the text between the first two "@@" markers and keeps the part before "=".
        // Example: "x @@AddTime=1 @@" splits into "x ", "AddTime=1 ", "" giving "@@AddTime=1 ",
        // then "@@AddTime". A query without "@@" leaves subtotalinfo empty.
        if (subtotalinfo.Contains("@@")) scalerstring = "@@" + subtotalinfo.Split(new string[] { "@@" }, StringSplitOptions.None)[1];
        subtotalinfo = scalerstring.Split('=').First();

        string orderby = "";
        switch (ViewModel.ChartTypeSelected)
        {
            case "pie":
            case "doughnut":
            case "column":
                // For these types any non-empty marker text is appended verbatim as the ORDER BY
                // expression.
                if (!subtotalinfo.IsNullOrEmpty())
                    orderby = " ORDER BY " + subtotalinfo;
                break;
            case "line":
            case "bar":
                // For line and bar, the "@@AddTime" marker sorts by the Date column instead, so
                // time-based series plot in order.
                if (subtotalinfo == "@@AddTime")
                    orderby = " ORDER BY Date";
                else if (!subtotalinfo.IsNullOrEmpty())
                    orderby = " ORDER BY " + subtotalinfo;
                break;
        }
        // The title is read from the report row with loginid 0.
        ViewModel.Title = LS.Data.SqlStringValue("SELECT Name FROM Report WHERE loginid=0 AND reportid=@reportid", new Dictionary<string, object>
        {
            ["@reportid"] = reportid
        });

        //Get report columns
        DataTable reportcolumns = LS.Data.SqlSelect("SELECT fieldid FROM reportfield WHERE reportid=@reportid AND fieldid NOT IN (SELECT fieldid FROM ReportGroup WHERE ReportID = @reportid) ORDER BY orderid", new Dictionary<string, object>
        {
            ["@reportid"] = reportid
        });
        if (reportcolumns.Rows.Count == 0)
        {
            ViewModel.Error = LS.Tr.Do("Report not found or no fields on report.", LS.Tr.TranslationEncoding.HTML);
            return;
        }
        // The first non-grouped field by orderid; it drives the color and category lookup further
        // down.
        string subtotalname = reportcolumns.Rows[0]["fieldid"].ToString();

        //Create static where from grouped fields
        string fixedWhere = "";
        // Builds " AND field>0" filters. Pie adds none, line, bar and column skip the last field,
        // and doughnut adds every field. Only the pie/doughnut branch below passes fixedWhere, so
        // in practice only doughnut gets a filter.
        for (int rownr = 0; rownr < reportcolumns.Rows.Count; rownr++)
        {
            switch (ViewModel.ChartTypeSelected)
            {
                case "pie":
                    break;
                case "line":
                case "bar":
                case "column":
                    if (rownr == reportcolumns.Rows.Count - 1)
                        break;
                    fixedWhere += " AND " + reportcolumns.Rows[rownr]["fieldid"].ToString() + ">0";
                    break;
                default:
                    fixedWhere += " AND " + reportcolumns.Rows[rownr]["fieldid"].ToString() + ">0";
                    break;
            }
        }
        string query;
        if (ViewModel.ChartTypeSelected != "pie" && ViewModel.ChartTypeSelected != "doughnut")
        {
            // Line, bar and column pass 0 in the row-count argument; their rows are instead capped
            // to Showtop later by LS.Data.Limit when each series is built.
            query = LS.Report.GetReportSQL(false, reportid, "", true, 0, false, "", false, true, false, true, 0, "", "", false) + " " + orderby;
        }
        else
        {
            // Pie and doughnut pass Showtop and fixedWhere directly to the report SQL builder.
            query = LS.Report.GetReportSQL(false, reportid, "", true, ViewModel.Showtop, true, fixedWhere) + " " + orderby;
        }

        ViewModel.Data = LS.Data.SQLNoWrite(query);

        if (ViewModel.Data.Rows.Count == 0)
        {
            ViewModel.Error = LS.Tr.Do("There are no results for the current query.", LS.Tr.TranslationEncoding.HTML);
            return;
        }


        //Get the color and description
        const string colorsql = "SELECT color, description FROM categories WHERE loginid=0 AND categoryid=(SELECT categoryid FROM field WHERE loginid=0 AND fieldid=@fieldid)";
        DataTable colorinfo = LS.Data.SqlSelect(colorsql, new Dictionary<string, object>
        {
            ["@fieldid"] = subtotalname
        });
        // Requires exactly one category row for the first field; zero or several matches end
        // processing with an error.
        if (colorinfo.Rows.Count != 1)
        {
            ViewModel.Error = LS.Tr.Do("Unable to load field", LS.Tr.TranslationEncoding.HTML);
            return;
        }


        //Chart
        switch (ViewModel.ChartTypeSelected)
        {
            // Pie and doughnut need exactly two columns. A mismatch sets Error but does not
            // return, and no series are added to DataList for these types.
            case "pie":
                {
                    //Pie Chart
                    if (ViewModel.Data.Columns.Count != 2) ViewModel.Error = LS.Tr.Do("Error", LS.Tr.TranslationEncoding.HTML);
                    break;
                }
            case "doughnut":
                {
                    //Doughnut Chart
                    if (ViewModel.Data.Columns.Count != 2) ViewModel.Error = LS.Tr.Do("Error", LS.Tr.TranslationEncoding.HTML);
                    break;
                }
            case "bar":
            case "column":
                // With fewer than two columns the loop below runs zero times, leaving DataList
                // empty.
                if (ViewModel.Data.Columns.Count < 2) ViewModel.Error = LS.Tr.Do("Error", LS.Tr.TranslationEncoding.HTML);
                for (int f = 1; f < ViewModel.Data.Columns.Count; f++)
                {
                    // Each value column from index 1 becomes one JSON series paired with column 0,
                    // limited to the first Showtop rows.
                    ViewModel.DataList.Add(LS.Data.GetDataTableAsJsonFromColumn(LS.Data.Limit(ViewModel.Data, ViewModel.Showtop, false), 0, f));
                }
                break;
            case "line":
                if (ViewModel.Data.Columns.Count < 2) ViewModel.Error = LS.Tr.Do("Error", LS.Tr.TranslationEncoding.HTML);
                {
                    //Line Chart
                    //Create scaled data list
                    for (int c = 1; c < ViewModel.Data.Columns.Count; c++)
                    {
                        // TimeSpan columns are converted to seconds. Example: 00:01:30 becomes 90,
                        // and zero or negative durations become 0. Rows with an empty value are
                        // skipped, and unlike the other columns this series is not capped to
                        // Showtop.
                        if (ViewModel.Data.Columns[c].DataType == typeof(TimeSpan))
                        {
                            List<double> dlist = new List<double>();
                            foreach (DataRow d in ViewModel.Data.Rows)
                            {
                                if (d[c].ToString() != "")
                                {
                                    TimeSpan t = (TimeSpan)d[c];
                                    if (t.TotalSeconds > 0)
                                        dlist.Add((t.TotalSeconds));
                                    else
                                        dlist.Add(0);
                                }
                            }

                            ViewModel.DataList.Add(LS.Data.GetDataTableAsJsonFromList(dlist));
                        }
                        else
                        {
                            ViewModel.DataList.Add(LS.Data.GetDataTableAsJsonFromColumn(LS.Data.Limit(ViewModel.Data, ViewModel.Showtop, false), 0, c));
                        }
                    }
                }
                break;
        }
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        // Sets UTF-8 output and headers that mark the response uncacheable and already expired, so
        // browsers and proxies fetch fresh chart data each time.
        Response.ContentEncoding = System.Text.Encoding.GetEncoding("utf-8");
        Response.Cache.SetCacheability(HttpCacheability.NoCache);
        Response.Cache.SetExpires(DateTime.UtcNow.AddYears(-1));
        Response.Cache.SetValidUntilExpires(true);
        Response.Cache.SetRevalidation(HttpCacheRevalidation.AllCaches);
        LoadData();
    }

    /// <summary>
    /// Save button clicked
    /// </summary>
    protected void BtnSave_Click(object sender, EventArgs e)
    {
        // Remembers the current report as the user's default in box_chart; LoadData on the next
        // request then selects it when no report is given.
        TabControlReportID = ViewModel.Report;

        //Update default report
        const string sql = @"UPDATE box_chart SET defaultreportid = @defaultreportid WHERE loginid = @loginid";

        LS.Data.SqlExecute(sql, new Dictionary<string, object>
        {
            ["@loginid"] = LS.User.Current().LoginId,
            ["@defaultreportid"] = TabControlReportID
        });
    }
}
