namespace LS
{
    /// <summary>Base page of the helpdesk news widget (~/Widgets/HelpdeskNews.aspx): a dashboard widget page, loaded with
    /// ?TabControlID=N (PageBase).</summary>
    public class BaseControl : PageBase
    {
    }
}
