using System;
using System.Web.UI.HtmlControls;

/// <summary>Code-behind of ~/helpdesk/HelpdeskActions2.aspx (the compiled page is in part 044): the forms that its
/// builders set, and the saves that its dialogs post back.</summary>
public partial class helpdesk_HelpdeskActions2 : System.Web.UI.Page
{
    protected HtmlForm customticketsfilterfrm;
    protected HtmlForm frmmergetickets;
    protected HtmlForm mergefrm;
}
