/*
 * Saves the edit-mailbox dialog during the actions page's OnLoad. The handler checks that an
 * address was posted and that the account row exists. It then updates every column of that row
 * from the form, rebuilds the account's aliases, writes a JSON reply and ends the response. Three
 * small converters turn form fields into parameter values. Each masked secret field leaves its
 * stored column untouched.
 */
namespace ASP
{
    using System;
    using LS;

    /// <summary>The save of the edit-mailbox dialog (?action=editemailaccount&amp;id=, the form of EditEmailAccount.aspx): the
    /// mailbox's fields into its htblemailaccounts row (a password or secret shown as ***** stays as stored) and its
    /// aliases into htblemailaccountaliases. Answers JSON {Error, Emsg}.</summary>
    public partial class configuration_helpdeskemail_helpdeskemailactions_aspx
    {
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Only a POST with action=editemailaccount and no isLoad field is handled here. Every
            // other request continues through the page's normal processing.
            if (Request.QueryString["action"] != "editemailaccount" || Request.HttpMethod != "POST" || Request["isLoad"] != null) return;
            int id;
            // A missing or non-numeric id leaves id at 0, which the existence check below then
            // rejects.
            int.TryParse(Request.QueryString["id"], out id);
            if (string.IsNullOrWhiteSpace(Request.Form["address2"]) || DB.ExecuteScalar("SELECT accountid FROM htblemailaccounts WHERE accountid = @id", DB.NewDBParameter("@id", id)) == null)
            {
                Response.Write(Newtonsoft.Json.JsonConvert.SerializeObject(new { Error = true, Emsg = "The mailbox needs an e-mail address." }));
                // Response.End stops the request here, so neither the update nor the alias rewrite
                // runs after an error.
                Response.End();
            }
            // A field that was not posted is stored as an empty string.
            Func<string, object> text = name => (object)Request.Form[name] ?? "";
            // A value that does not parse becomes SQL NULL. For example, serverport "abc" clears
            // the port column.
            Func<string, object> number = name => { int n; return int.TryParse(Request.Form[name], out n) ? (object)n : DBNull.Value; };
            // A checkbox is posted only when it is ticked, so its presence alone gives true.
            Func<string, object> check = name => Request.Form[name] != null;
            // A field still holding the mask "*****" produces "column = column", which keeps the
            // stored value. Its parameter is still added but goes unused. Any other value, an
            // empty one included, replaces the stored secret.
            Func<string, string, string> secret = (name, column) => Request.Form[name] == "*****" ? column : "@" + name;
            // The two protocol parameters fall back to 1 when their fields are missing or not
            // numbers. The other numeric columns take NULL in that case.
            DB.ExecuteSQL(@"UPDATE htblemailaccounts SET displayname = @displayname2, address = @address2, noincoming = @noincomingmail, nooutgoing = @nooutgoingmail,
                protocol = @protocol3, protocoloutgoing = @protocol4, incomingmailserver = @mailserver2, serverport = @serverport2, sslincoming = @ssl3,
                graphendpointincoming = @graphEndpointIncomingEdit, authenticationincoming = @authentication3, usernameincoming = @username3,
                passwordincoming = " + secret("password3", "passwordincoming") + @", ClientIdIncoming = @clientIdIncoming, TenantIdIncoming = @tenantIdIncoming,
                ClientSecretIncoming = " + secret("clientSecretIncoming", "ClientSecretIncoming") + @", inboxfolders = @inboxfolders2, archivefolder = @archivefolder2,
                trashfolder = @ignoredfolder2, SMTPserver = @SMTPserver2, SMTPport = @SMTPport2, ssloutgoing = @ssl4, graphendpointoutgoing = @graphEndpointOutgoingEdit,
                authenticationoutgoing = @authentication4, usernameoutgoing = @username4, passwordoutgoing = " + secret("password4", "passwordoutgoing") + @",
                ClientIdOutgoing = @clientIdOutgoing, TenantIdOutgoing = @tenantIdOutgoing, ClientSecretOutgoing = " + secret("clientSecretOutgoing", "ClientSecretOutgoing") + @"
                WHERE accountid = @id",
                DB.NewDBParameter("@displayname2", text("displayname2")), DB.NewDBParameter("@address2", text("address2")),
                DB.NewDBParameter("@noincomingmail", check("noincomingmail")), DB.NewDBParameter("@nooutgoingmail", check("nooutgoingmail")),
                DB.NewDBParameter("@protocol3", number("protocol3") == DBNull.Value ? 1 : number("protocol3")), DB.NewDBParameter("@protocol4", number("protocol4") == DBNull.Value ? 1 : number("protocol4")),
                DB.NewDBParameter("@mailserver2", text("mailserver2")), DB.NewDBParameter("@serverport2", number("serverport2")), DB.NewDBParameter("@ssl3", number("ssl3")),
                DB.NewDBParameter("@graphEndpointIncomingEdit", number("graphEndpointIncomingEdit")), DB.NewDBParameter("@authentication3", check("authentication3")),
                DB.NewDBParameter("@username3", text("username3")), DB.NewDBParameter("@password3", text("password3")),
                DB.NewDBParameter("@clientIdIncoming", text("clientIdIncoming")), DB.NewDBParameter("@tenantIdIncoming", text("tenantIdIncoming")),
                DB.NewDBParameter("@clientSecretIncoming", text("clientSecretIncoming")), DB.NewDBParameter("@inboxfolders2", text("inboxfolders2")),
                DB.NewDBParameter("@archivefolder2", text("archivefolder2")), DB.NewDBParameter("@ignoredfolder2", text("ignoredfolder2")),
                DB.NewDBParameter("@SMTPserver2", text("SMTPserver2")), DB.NewDBParameter("@SMTPport2", number("SMTPport2")), DB.NewDBParameter("@ssl4", number("ssl4")),
                DB.NewDBParameter("@graphEndpointOutgoingEdit", number("graphEndpointOutgoingEdit")), DB.NewDBParameter("@authentication4", check("authentication4")),
                DB.NewDBParameter("@username4", text("username4")), DB.NewDBParameter("@password4", text("password4")),
                DB.NewDBParameter("@clientIdOutgoing", text("clientIdOutgoing")), DB.NewDBParameter("@tenantIdOutgoing", text("tenantIdOutgoing")),
                DB.NewDBParameter("@clientSecretOutgoing", text("clientSecretOutgoing")), DB.NewDBParameter("@id", id));
            // Aliases are replaced as a whole. Every existing row is deleted, and only the posted
            // aliases are inserted again.
            DB.ExecuteSQL("DELETE FROM htblemailaccountaliases WHERE accountid = @id", DB.NewDBParameter("@id", id));
            int aliases;
            int.TryParse(Request.Form["aliasteller"], out aliases);
            // The loop runs from 0 to aliasteller inclusive. For example, aliasteller 2 reads
            // aliasemail0 to aliasemail2, skips any blank address and trims the rest.
            for (int i = 0; i <= aliases; i++)
                if (!string.IsNullOrWhiteSpace(Request.Form["aliasemail" + i]))
                    DB.ExecuteSQL("INSERT INTO htblemailaccountaliases (accountid, displayname, email) VALUES (@id, @name, @email)", DB.NewDBParameter("@id", id),
                        DB.NewDBParameter("@name", text("aliasemailname" + i)), DB.NewDBParameter("@email", Request.Form["aliasemail" + i].Trim()));
            Response.Write(Newtonsoft.Json.JsonConvert.SerializeObject(new { Error = false, Emsg = "" }));
            // Ends the request after the JSON reply, so no page markup follows it.
            Response.End();
        }
    }
}
