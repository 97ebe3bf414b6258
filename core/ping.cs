using System;
using System.Net.NetworkInformation;
using LS;
using LS.Enums;

/// <summary>~/ping.aspx?assetid=N, which the asset list's "Ping assets" asks for each shown asset: pings the asset's IP
/// address once and answers {Status}: 1 when it answers, 2 when it does not, 0 when the asset has no address or this machine cannot ping.</summary>
public class ping : System.Web.UI.Page
{
    protected override void OnLoad(EventArgs e)
    {
        base.OnLoad(e);
        LS.User.Current().CheckRoleRedirect(Permission.ViewAssets);
        string address = Convert.ToString(DB.ExecuteScalar("SELECT IPAddress FROM tblAssets WHERE AssetID = @asset",
            DB.NewDBParameter("@asset", Request["assetid"])) ?? "");
        int status = 0;
        if (address != "")
        {
            try
            {
                using (var pinger = new Ping())
                    status = pinger.Send(address, 1000).Status == IPStatus.Success ? 1 : 2;
            }
            catch (PingException)
            {
                status = 2;
            }
            catch (System.ComponentModel.Win32Exception)
            {
                // This machine cannot send pings (no raw sockets and no ping program): no answer either way.
            }
        }
        Response.ContentType = "application/json";
        Response.Write("{\"Status\":" + status + "}");
        Response.End();
    }
}
