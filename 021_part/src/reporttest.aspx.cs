/*
 * On load, the page checks the current user against the VIEW_HOME permission, then fills the
 * public ViewModel field from Reportaspx.Report_Load, passing on the sender and event arguments.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using LS;
using LS.Enums;
using LS.Models.ViewModels;
using LS.Ninject;
using LS.WS;
using UI;
using Page = System.Web.UI.Page;

public partial class reporttest : NoViewStatePage
{
    public ReportLoadViewModel ViewModel;
    protected new System.Web.Profile.DefaultProfile Profile { get { return (System.Web.Profile.DefaultProfile)Context.Profile; } }
    protected new ASP.global_asax ApplicationInstance { get { return ((ASP.global_asax)(Context.ApplicationInstance)); } }
    protected void Page_Load(object sender, EventArgs e)
    {
      // The check comes before Report_Load, so the view model is built only after this call
      // returns.
      LS.User.Current().CheckRoleRedirect(Permission.VIEW_HOME);
      
      ViewModel = Reportaspx.Report_Load(sender, e);
    }
}
