/*
 * On load, checks the current user's role against report read permission, then passes the load
 * event to a shared report loader and keeps its result as the page's view model.
 */
using System;
using System.Web.UI.WebControls;
using System.Web.UI;
using LS;
using LS.Enums;
using LS.BLL;
using LS.Models;
using LS.Data;
using LS.Managers;
using LS.WS;
using DevExpress.Utils;
using DevExpress.Web.ASPxPivotGrid;
using LS.DAL;
using LS.Models.ViewModels;
using LS.Modules.License;
using LS.Controllers;
using LS.Models.DTO;
using LS.Models.Entities;
using LS.Repositories;
using System.Security.Principal;
using WindowsAuth = LS.WindowsAuth;

public partial class reportSoftware : NoViewStatePage
{
    /// <summary>
    /// Assigned only in Page_Load, after the permission check; it is null until then.
    /// </summary>
    public ReportLoadViewModel ViewModel;

    protected void Page_Load(object sender, EventArgs e)
    {
        User.Current().CheckRoleRedirect(Permission.ReportRead); //for report
        ViewModel = Reportaspx.Report_Load(sender, e);
    }
}
