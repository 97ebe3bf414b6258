using System;

namespace LS.Models.Sql
{
    /// <summary>The database of a scan server. Here one database serves every server, so selecting one changes nothing;
    /// SqlData's calls name the server themselves.</summary>
    public class ServerDb : IDisposable
    {
        public string Servername;

        public static ServerDb Select(string servername)
        {
            return new ServerDb { Servername = servername };
        }

        public void Dispose()
        {
        }
    }
}
