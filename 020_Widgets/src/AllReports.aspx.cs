/*
 * Builds the report list for a tab's all-reports widget. Page_Load reads the tab's height setting
 * and its empty flag, then LoadReports loads every report title with its culture-specific query.
 * It replaces each query with a row count computed in SQL, filters the rows and copies them into
 * the public reports field. The empty flag must be read before LoadReports runs, because the
 * filter depends on it.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;
using System.Data.OleDb;
using LS;
using LsUtility = LS.Utility;

public partial class Widgets_AllReports : PageBase
{
    /// <summary>
    /// Null until LoadReports finds at least one report; after a full pass its Reportquery column
    /// holds counts as strings, not queries.
    /// </summary>
    public DataTable reports;
    public string height;
    public bool empty;

    protected void Page_Load(object sender, EventArgs e)
    {
        if (Config.ValueExists("AllReportHeight", Convert.ToInt32(TabControlID)))
        {
            height = Config.Value("AllReportHeight", Convert.ToInt32(TabControlID));
        }

        // The settings row is cached per tab ID; when no row exists, empty keeps its default
        // false.
        DataTable dsreport = LsUtility.CacheGetData("LS_WidgetAllReportSettings" + Convert.ToInt32(TabControlID), "select * from widgetallreports where id =" + Convert.ToInt32(TabControlID),
            LsAppKeys.GetKey(LsAppKeys.Key.StandardCacheTime).ToInt());

        if (dsreport.Rows.Count > 0)
        {
            empty = Convert.ToBoolean(dsreport.Rows[0]["empty"]);

        }

        this.LoadReports();

        Utility.ValidateString(height);
    }

    private void LoadReports()
    {

        // NameSuffix picks the language-specific query column and aliases it back to Reportquery,
        // so later code reads one column name.
        DataTable dsreport = LsUtility.CacheGetData("LS_WidgetAllReport", "SELECT ReportTitle, Reportquery" + CustomCulture.NameSuffix + " as Reportquery from report order by reporttitle asc",
            LsAppKeys.GetKey(LsAppKeys.Key.StandardCacheTime).ToInt());
        if (dsreport.Rows.Count > 0)
        {
            reports = dsreport;
        }

        string customWhere;
        if (empty)
        {
            customWhere = "where "; 
        }
        else
        {
            customWhere = "where Total > 0 ";  
        }

        DataTable dsEditReport;
        // If any step below throws, the empty catch leaves reports as the table assigned above,
        // with whatever counts were already written.
        try
        {
            foreach (DataRow r in dsreport.Rows)
            {
                // The database counts the rows each stored query yields, with select * swapped for
                // select id; the query text is the cache key, and its single quotes are doubled to
                // keep the SQL literal intact.
                dsEditReport = LsUtility.CacheGetData("LS_WidgetAllReport_" + r["Reportquery"].ToString(), @"select 
	                CAST((
                    select COUNT(*) from (' + replace(convert(nvarchar(max),dbo.GetReportData(Reportquery" + CustomCulture.NameSuffix + @")  ,1),'select * from ','select id from ') + ') a
                ) as nvarchar) cnt from report where Reportquery = N'" + r["Reportquery"].ToString().Replace("'", "''") + "'",
                                 LsAppKeys.GetKey(LsAppKeys.Key.StandardCacheTime).ToInt());

                if (dsEditReport.Rows.Count > 0)
                {
                    r.BeginEdit();
                    r["Reportquery"] = dsEditReport.Rows[0]["cnt"].ToString();
                    r.EndEdit();
                }
            }

            DataRow[] rows = dsreport.Select(customWhere + " isnumeric(Reportquery)=1 ");
            foreach (DataRow r in rows)
                r.Delete();

            DataTable appenddt = dsreport;
            // Clone copies only the schema, and Select with an empty filter returns current rows,
            // so rows marked deleted above are left out of the new table.
            dsreport = appenddt.Clone();
            foreach (DataRow dr in appenddt.Select("", ""))
            {
                dsreport.ImportRow(dr);
            }

            reports = dsreport;
        }
        catch
        {

        }
    }

}
