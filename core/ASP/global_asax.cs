using System.Configuration;
using System.Web;

/// <summary>The application class; ASP.global_asax derives from it, so pages may cast to either.</summary>
public class global_asax : HttpApplication
{
    protected void Application_Start()
    {
        // The console's pages print the database server only when it is SQL Server.
        var connection = ConfigurationManager.ConnectionStrings["WebConsole"];
        Application["IsSqlServer"] = connection != null && connection.ProviderName.IndexOf("SqlServerCe", System.StringComparison.OrdinalIgnoreCase) < 0;
        // The helpdesk setup (one row) that the pages read on every request.
        var setup = LS.DB.ExecuteDataset("SELECT * FROM htblsetup");
        Application["hdsetup"] = setup;
        Application["personalfooter"] = System.Convert.ToBoolean(setup.Rows[0]["personalfooter"]);
        // The helpdesk's look (one row) that the helpdesk frame reads; LanguageUpdate marks the texts' version in its
        // script links, and the texts do not change while the site runs.
        Application["hdlook"] = LS.DB.ExecuteDataset("SELECT * FROM htbllook");
        Application["LanguageUpdate"] = System.DateTime.UtcNow.Ticks;
    }

    /// <summary>The running sessions that pages list (Application["runningSessions"]).</summary>
    protected void Session_Start()
    {
        LS.Models.WebUser.Register(Context, LS.User.Current());
    }

    protected void Session_End(object sender, System.EventArgs e)
    {
        LS.Models.WebUser.Unregister(Application, Session.SessionID);
    }
}

namespace ASP
{
    public class global_asax : global::global_asax
    {
    }
}
