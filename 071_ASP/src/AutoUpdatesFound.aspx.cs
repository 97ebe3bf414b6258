/*
 * Loads the found update versions and the auto-update configuration on every request through one
 * call that fills both public fields by reference for the markup.
 */
using System;
using System.Collections.Generic;
using System.Web.UI;
using System.Web.UI.WebControls;
using LS.Models.AutoUpdate;
using LS.CustomControls;
using LS.Enums;

public partial class configuration_AutoUpdate_AutoUpdatesFound : LS.NoViewStatePage
{
    public List<AutoUpdateVersion> Updates = new List<AutoUpdateVersion>();
    public AutoUpdateConfig AutoUpdateConfig;

    protected void Page_Load(object sender, EventArgs e)
    {
        LS.WS.AutoUpdate.AutoUpdatesFoundPage.Load(ref Updates, ref AutoUpdateConfig);
    }
}
