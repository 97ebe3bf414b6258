// Stand-in for IIS Windows authentication, which these machines lack: sets the request's user from the
// X-Remote-User header (DOMAIN\name), else from the appSetting SignInStandInUser.
using System.Configuration;
using System.Security.Principal;
using System.Web;

namespace SignInStandIn
{
    public class RemoteUserModule : IHttpModule
    {
        public void Init(HttpApplication application)
        {
            application.AuthenticateRequest += (sender, e) =>
            {
                var context = ((HttpApplication)sender).Context;
                string name = context.Request.Headers["X-Remote-User"];
                if (string.IsNullOrEmpty(name)) name = ConfigurationManager.AppSettings["SignInStandInUser"];
                if (!string.IsNullOrEmpty(name))
                    context.User = new GenericPrincipal(new GenericIdentity(name, "Negotiate"), new string[0]);
            };
        }

        public void Dispose()
        {
        }
    }
}
