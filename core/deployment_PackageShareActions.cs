/*
 * Edits a package share: the default share in tsysconfig, or one IP range location's share in
 * tsysIPLocations, chosen by the action. OnLoad loads the current share and user name first. A GET
 * then writes the form filled with them; a POST validates share and username, stores them and
 * answers through Answer. Both targets follow one flow, and only the row read and the UPDATE
 * differ. Any other action returns with an empty body.
 */
using System;
using System.Data;
using System.Web;
using System.Web.UI;
using LS;
using LS.Enums;
using Newtonsoft.Json;

/// <summary>~/deployment/PackageShareActions.aspx: the package shares page's dialogs (part 069). editshare edits the
/// default package share (tsysconfig DefaultPackageShare, DefaultShareUsername); editShareLocation&amp;locationId edits
/// an IP range location's share (tsysIPLocations Share, ShareName). A GET shows the form; its post stores it and answers
/// JSON {Error, Emsg, AddedRows[[share, username, passwordSet, locationId]]}. Passwords are stored encrypted, and this
/// build has no credential encryption key (LS.CredentialEncryption), so a password is refused and the one stored stays.</summary>
public class deployment_PackageShareActions : NoViewStatePage
{
    public deployment_PackageShareActions()
    {
        AppRelativeVirtualPath = "~/deployment/PackageShareActions.aspx";
    }

    protected override void OnLoad(EventArgs e)
    {
        base.OnLoad(e);
        string action = Request["action"];
        // location selects tsysIPLocations keyed by locationId; editshare works on the tsysconfig
        // row.
        bool location = action == "editShareLocation";
        if (!location && action != "editshare") return;
        if (!LS.User.Current().IsInRole(Permission.EditDeploymentSecurity))
        {
            Answer(true, Tr.Do("You do not have the permissions to change the package shares."), null);
            return;
        }
        int locationId;
        // A missing or non-numeric locationId leaves locationId at 0, and that value is what the
        // location query then looks up.
        int.TryParse(Request["locationId"], out locationId);
        DataRow current = location
            ? DB.GetFirstDataRow("SELECT Share, ShareName FROM tsysIPLocations WHERE LocationID = @id", DB.NewDBParameter("@id", locationId))
            : DB.GetFirstDataRow("SELECT DefaultPackageShare AS Share, DefaultShareUsername AS ShareName FROM tsysconfig WHERE Config = 'LSW'");
        // For editShareLocation this covers an id that matches no row. The same message is also
        // the answer when the tsysconfig row is absent for editshare.
        if (current == null)
        {
            Answer(true, Tr.Do("The IP range location does not exist."), null);
            return;
        }
        if (Request.HttpMethod != "POST")
        {
            // Stored values are attribute-encoded into the inputs. The password box always starts
            // empty, so no stored password is written into the form.
            Response.Write("<form method=\"post\" action=\"#\">" + General.GetCsrfHtml() + "<table><tr><td>" + Tr.Do("Package share") +
                ":</td><td><input type=\"text\" id=\"txtshare\" name=\"share\" class=\"required\" value=\"" + HttpUtility.HtmlAttributeEncode(current["Share"].ToString()) +
                "\" /></td></tr><tr><td>" + Tr.Do("Share username") + ":</td><td><input type=\"text\" id=\"txtshareusername\" name=\"username\" value=\"" +
                HttpUtility.HtmlAttributeEncode(current["ShareName"].ToString()) + "\" /></td></tr><tr><td>" + Tr.Do("Share password") +
                ":</td><td><input type=\"password\" id=\"password\" name=\"password\" value=\"\" /></td></tr></table></form>");
            return;
        }
        string share = (Request.Form["share"] ?? "").Trim(), username = (Request.Form["username"] ?? "").Trim();
        if (share == "")
        {
            Answer(true, Tr.Do("The package share is required."), null);
            return;
        }
        // This check runs before the UPDATE, so a post carrying any password changes nothing at
        // all, share and username included.
        if (!string.IsNullOrEmpty(Request.Form["password"]))
        {
            Answer(true, Tr.Do("The password cannot be stored: this website has no credential encryption key."), null);
            return;
        }
        if (location)
            DB.ExecuteSQL("UPDATE tsysIPLocations SET Share = @share, ShareName = @username WHERE LocationID = @id",
                DB.NewDBParameter("@share", share), DB.NewDBParameter("@username", username), DB.NewDBParameter("@id", locationId));
        else
            DB.ExecuteSQL("UPDATE tsysconfig SET DefaultPackageShare = @share, DefaultShareUsername = @username WHERE Config = 'LSW'",
                DB.NewDBParameter("@share", share), DB.NewDBParameter("@username", username));
        // The third cell is always "0", since this save never sets a password. The fourth cell is
        // the location id, or empty for the default share.
        Answer(false, "", new[] { new[] { share, username, "0", location ? locationId.ToString() : "" } });
    }

    private void Answer(bool error, string message, string[][] rows)
    {
        // A null rows value becomes an empty array, so AddedRows is always a JSON array, error
        // answers included.
        Response.Write(JsonConvert.SerializeObject(new { Error = error, Emsg = message, AddedRows = rows ?? new string[0][] }));
    }

    protected override void Render(HtmlTextWriter writer)
    {
    }
}
