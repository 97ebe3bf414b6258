/*
 * The tasks widget page calls SetClassic on every page load.
 */
using System;
using System.Web;
using LS;
using LS.Enums;
using LS.Models.Helpdesk;

public partial class Widgets_Tasks : WidgetPage
{
    protected void Page_Load(object sender, EventArgs e)
    {
        SetClassic();
    }
}
