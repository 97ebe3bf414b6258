/*
 * Checks the current user's report-page permission, then fills the public view model from a shared
 * report loader.
 */
using System;
using LS;
using Enums = LS.Enums;
using LS.WS;

public partial class reporttest : NoViewStatePage
{
	public LS.Models.ViewModels.ReportLoadViewModel ViewModel;

	protected void Page_Load(object sender, EventArgs e)
	{
		LS.User.Current().CheckRoleRedirect(Enums.Permission.ReportPage);
		// Passes the page's own sender and event arguments straight through to the loader.
		ViewModel = Reportaspx.Report_Load(sender, e);
	}
}
