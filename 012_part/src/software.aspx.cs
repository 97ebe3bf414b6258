/*
 * Builds the report view model for the software report page once the current user's role check has
 * run.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using LS;
using LS.WS;
using LS.WS.Service;
using LS.Models.ViewModels;
using LS.Enums;

    public partial class reportSoftware : NoViewStatePage
    {
        public ReportLoadViewModel ViewModel;

        protected void Page_Load(object sender, EventArgs e)
        {
            LS.User.Current().CheckRoleRedirect(Permission.Full);
            // Sender and event arguments pass straight through, so the shared report loader sees
            // this page's load event.
            ViewModel = Reportaspx.Report_Load(sender, e);
        }
    }
