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
    }
}

namespace ASP
{
    public class global_asax : global::global_asax
    {
    }
}
