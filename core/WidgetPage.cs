using LS.Models.Helpdesk;

/// <summary>The base of the dashboard widgets of part 055 that read the helpdesk's data for the signed-in user
/// (Tasks.aspx: hdcache.EventReminders). SetClassic loads it as the classic (on-premises) console keeps it.</summary>
public class WidgetPage : PageBase
{
    protected HelpdeskCache hdcache;

    protected void SetClassic()
    {
        hdcache = HelpdeskCache.ForCurrentUser();
    }
}
