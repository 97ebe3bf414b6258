/*
 * Page class with an empty Page_Load, deriving from LS.NoViewStatePage.
 */
using System;
using System.Web.UI;

public partial class Cache_TicketType : LS.NoViewStatePage
{
    protected void Page_Load(object sender, EventArgs e)
    {
    }
}
