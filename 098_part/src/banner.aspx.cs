/*
 * On every page load, calls the current user's website access check.
 */
using System;
using LS;


public partial class customdata_banner : NoViewStatePage
{
    protected void Page_Load(object sender, EventArgs e)
    {
    	LS.User.Current().CheckUserWebsiteAccess();
    }
}
