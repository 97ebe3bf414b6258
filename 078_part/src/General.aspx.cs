/*
 * Code-behind for an ASP.NET Web Forms page whose load handler does nothing.
 */
using System;
using LS;
using LS.Controllers;
using LS.Enums;
using LS.Models.Office365;
using System.Web.UI;

public partial class User_Tabs_Office365_General : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
    }
}
