/*
 * Auto-update landing page: each request replaces the public view model with a freshly loaded one.
 */
using LS.Models.ViewModels.AutoUpdate;
using LS.WS.AutoUpdate;
using System;

public partial class configuration_AutoUpdate_Default : LS.NoViewStatePage
{
    public AutoUpdateViewModel ViewModel;

    protected void Page_Load(object sender, EventArgs e)
    {
        ViewModel = AutoUpdate.Load();
    }
}
