/*
 * Builds status filter options from all known statuses minus hidden ones, sorted by description,
 * and loads the history view model using the same hidden list.
 */
using LS.Enums;
using LS.Models.AutoUpdate;
using LS.Models.ViewModels.AutoUpdate;
using LS.WS.AutoUpdate;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;

public partial class configuration_AutoUpdate_AutoUpdateHistory : LS.NoViewStatePage
{
    /// <summary>
    /// Read once at type initialization: any value other than "1", including a missing setting,
    /// hides None and Downloaded.
    /// </summary>
    private static List<string> HiddenStatuses = ConfigurationManager.AppSettings[AppSettings.ShowAllAutoUpdateHistory] == "1"
            ? new List<string>()
            : new List<string> { "None", "Downloaded" };

    public AutoUpdateHistoryViewModel ViewModel;
    /// <summary>
    /// Static initializers run in textual order, so HiddenStatuses must stay declared above this
    /// field, or it would still be null here.
    /// </summary>
    public static readonly List<AutoUpdateStatusObject> Statuses = AutoUpdateStatusMethods.GetAllStatuses()
        .Where(status => !HiddenStatuses.Contains(status))
        .Select(x => new AutoUpdateStatusObject
        {
            Id = x,
            Name = AutoUpdateStatusMethods.GetDescription(x),
            Color = AutoUpdateStatusMethods.GetColor(x)
        })
        .OrderBy(x => x.Name)
        .ToList();

    protected void Page_Load(object sender, EventArgs e)
    {
        ViewModel = AutoUpdateHistoryPage.Load(HiddenStatuses);
    }
}
