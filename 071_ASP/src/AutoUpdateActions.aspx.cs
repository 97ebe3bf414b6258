/*
 * Loads the auto-update configuration on every request and exposes it, along with a Monday-first
 * list of weekdays, as public fields for the markup.
 */
using LS.Models.AutoUpdate;
using System;
using System.Web.UI.HtmlControls;
using LS.CF;
using LS.CustomControls;
using LS.Enums;
using System.Web;

public partial class configuration_AutoUpdate_AutoUpdateActions : LS.NoViewStatePage
{
    public AutoUpdateConfig AutoUpdateConfig;

    public DayOfWeek[] Days = { DayOfWeek.Monday, DayOfWeek.Tuesday, DayOfWeek.Wednesday, DayOfWeek.Thursday, DayOfWeek.Friday, DayOfWeek.Saturday, DayOfWeek.Sunday };

    protected void Page_Load(object sender, EventArgs e)
    {
        LS.CF.AutoUpdateActions.Load(ref AutoUpdateConfig);
    }
}
