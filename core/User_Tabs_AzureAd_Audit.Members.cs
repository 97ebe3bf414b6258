using System;
using System.Collections.Generic;
using LS;
using LS.Models.AzureAd;

/// <summary>What Audit.aspx reads and its code-behind does not declare: the sign-in settings, one page (?page=, from 0)
/// of the user's sign-ins, newest first, the pager's numbers and the texts.</summary>
public partial class User_Tabs_AzureAd_Audit
{
    /// <summary>Sign-ins a page.</summary>
    protected const int AzureAdLogsPageSize = 20;

    protected ExchangeSetting _exchangeSetting;
    public List<AzureAdLog> AzureAdLogs = new List<AzureAdLog>();
    protected string yesText = "Yes";
    protected string noText = "No";

    /// <summary>The page shown, from 0.</summary>
    public int PageNumberUp;

    /// <summary>How many page links the pager shows at once.</summary>
    public int MaxPageNumberUp = 10;

    /// <summary>How many pages the user's sign-ins fill.</summary>
    public int AzureAdLogsPageCountUp;

    protected static class Messages
    {
        public const string SUCCESS = "Success";
        public const string FAILURE = "Failure";
        public const string EXCLUDED = "Excluded";
        public const string NO_SIGNINS_FOUND = "No sign-ins found";
    }

    // After Page_Load, which loads AzureAdUser.
    protected override void OnLoadComplete(EventArgs e)
    {
        base.OnLoadComplete(e);
        _exchangeSetting = ExchangeSetting.Load();
        if (AzureAdUser == null) return;
        int.TryParse(Request["page"], out PageNumberUp);
        AzureAdLogsPageCountUp = (_azureAdController.GetSignInCount(AzureAdUser.AzureAdUserId) + AzureAdLogsPageSize - 1) / AzureAdLogsPageSize;
        AzureAdLogs = _azureAdController.GetSignIns(AzureAdUser.AzureAdUserId, PageNumberUp, AzureAdLogsPageSize);
    }
}
