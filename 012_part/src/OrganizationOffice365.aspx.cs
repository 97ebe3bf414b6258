/*
 * Loads one Office 365 organization's data into a public field the page can read. On load, website
 * access is checked first; a non-empty "tenantid" request value then replaces the default empty
 * organization with the controller's result, built over an Office 365 repository.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using LS;
using LS.Models.ViewModels;
using LS.WS.Service;
using LS.WS.ServiceAssetByLinkedId;
using System.Xml.Serialization;
using System.Xml.XPath;
using System.Web.Services.Protocols;
using System.Web.Configuration;
using LS.Controllers.License;
using LS.Models;
using LS.Models.License;
using LS.Models.ViewModels.Office365;
using  LS.Models.Office365;
using LS.Controllers.Office365;
    public partial class Software_OrganizationOffice365 : NoViewStatePage
    {
        public Office365Organization Organization = new Office365Organization();

        protected void Page_Load(object sender, EventArgs e)
        {
            var entityController = new Office365OrganizationController(new LS.DAL.Office365Repository());
            General.CheckWebsiteAccess();
            // The request indexer searches the query string, form, cookies and server variables,
            // so the tenant id may come from any of these.
            if (!string.IsNullOrEmpty(Request["tenantid"]))
            {
              Organization = entityController.GetAllOrganizationData(Request["tenantid"]);
            }
        }
    }
