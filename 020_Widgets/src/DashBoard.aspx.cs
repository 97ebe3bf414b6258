/*
 * Renders a dashboard tab: a dropdown of report pages and the reports of the selected page,
 * filtered by the user's rights and ordered by priority, then title. The page list is bound only
 * on first load; on postbacks the dropdown's own state supplies the selected page. When no page is
 * selected or no reports remain, the edit form is shown and a script opens the edit panel.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using LS;
using System.Data.OleDb;
using LsUtility = LS.Utility;

public partial class DashBoard : PageBase
{
    public DataTable dspages = new DataTable();
    public DataTable dsreports = new DataTable();
    /// <summary>
    /// Both settings come from the tab's config; without one, AlertReportRefresh is -1 and the
    /// preselected page is 1.
    /// </summary>
    public int AlertReportRefresh
    {
        get { return Config.ValueExists("AlertReportRefresh", Convert.ToInt32(TabControlID)) ? Config.Value("AlertReportRefresh", Convert.ToInt32(TabControlID)).ToInt() : -1; }
    }
    public int id
    {
        get { return Config.ValueExists("Selectpage", Convert.ToInt32(TabControlID)) ? Config.Value("Selectpage", Convert.ToInt32(TabControlID)).ToInt() : 1; }
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        // These three settings stop browsers and proxies from reusing a stale copy, so each visit
        // reloads the dashboard.
        Response.CacheControl = "no-cache";
        Response.AddHeader("Pragma", "no-cache");
        Response.Expires = -1;

        LS.User.Current().CheckRoleRedirect(LS.Enums.Permission.general_LsOnline);
            
        if (!IsPostBack)
        {
            //-----load pages-----

            DataTable ds = LsUtility.CacheGetData("LS_WidgetDashBoardPages", "SELECT pageid,pagename from alertReportPages order by pageid", LsAppKeys.GetKey(LsAppKeys.Key.LongCacheTime).ToInt());
            if (ds.Rows.Count > 0)
            {
                dspages = ds;
                SelectPage.DataSource = dspages;
                SelectPage.DataBind();

                // Preselects the configured page only if it exists; otherwise the dropdown's
                // default selection, its first item, stays. Example: with Selectpage unset, id is
                // 1, so page 1 is chosen when present.
                if (ds.Select("pageid=" + id).Length > 0)
                {
                    try
                    {
                        SelectPage.Items.FindByValue(id.ToString()).Selected = true;
                    }
                    catch
                    {
                        SelectPage.ClearSelection();
                    }
                }
            }

            LsUtility.ValidateString(ds);
        }
        //-----load reports for selected page-----

        if (SelectPage.SelectedIndex > -1)
        {
            string customWhere = LS.User.Current().SqlRightsFilter("home");

            int selectedPageId = Convert.ToInt32(SelectPage.SelectedValue);
            // The cache key holds the page ID but not the user; the user's rights filter is
            // applied afterwards in memory.
            DataTable ds = LsUtility.CacheGetData("LS_WidgetDashBoardReports_" + selectedPageId, "select homeid, hreq as homepagequery, htitle as homepagetitle, ltrim(hshowcolor) as showcolor, homePagePriority as priority from home where homepagePage=" + selectedPageId, LsAppKeys.GetKey(LsAppKeys.Key.LongCacheTime).ToInt());
            if (ds.Rows.Count > 0)
            {
                // The rights filter is used as a DataView row filter, and ToTable copies just the
                // matching rows in the given order. If the query returned nothing, dsreports stays
                // the empty initial table.
                dsreports = (new DataView(ds, customWhere, "priority ASC, homepagetitle ASC", DataViewRowState.CurrentRows)).ToTable();
            }

            if (dsreports.Rows.Count < 1)
            {
                WidgetForm.Visible = true;
                Page.RegisterClientScriptBlock("nopagefound", "<script>$(document).ready(function (){$('.editpanel').show();});</script>");
            }
            else
            {
                WidgetForm.Visible = false;
            }

            LsUtility.ValidateString(ds);
        }else{
            Page.RegisterClientScriptBlock("nopagefound", "<script>$(document).ready(function (){$('.editpanel').show();});</script>");
            WidgetForm.Visible = true;
        }

    }
}
