using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;

/// <summary>What the helpdesk e-mail setup handler (part 058) needs beside its first-commit pieces: the form fields
/// of its designer file, the tooltip of the Microsoft Graph choice, and the form builders and renderers that the
/// compiled page (ASP.configuration_helpdeskemail_helpdeskemailactions_aspx) calls under their generated names. The
/// class is abstract: only that compiled page is served, and it supplies the edit-rule renderer.</summary>
public abstract partial class configuration_HelpdeskEmail_HelpdeskEmailActions
{
    protected HtmlForm addemailaccountfrm;
    protected HtmlForm Form2;
    protected HtmlForm addtemplatefrm;
    protected HtmlForm frmchangetemplatetext;
    protected HtmlForm frmchangetemptt;
    protected HtmlForm frmAddRule;
    protected HtmlForm editrulefrm;
    protected HtmlForm autoclosefrm;
    protected HtmlForm autoclosetypesfrm;

    /// <summary>Tooltip of the Microsoft Graph protocol choice: what that choice asks for.</summary>
    protected string GraphTooltipContent = "Microsoft Graph (REST): enter the application (client) ID, directory (tenant) ID and client secret of an app registration that may read and send this mailbox's mail.";

    /// <summary>The add-mailbox form (#addemailaccountfrm): its 17 fields, in the order RenderAddemailaccountfrm
    /// places them, with the ids that the dialog's script uses.</summary>
    protected HtmlForm __BuildControladdemailaccountfrm()
    {
        HtmlForm form = new HtmlForm();
        addemailaccountfrm = form;
        form.ID = "addemailaccountfrm";
        form.Method = "post";
        form.Attributes["class"] = "frmConfigPopup";
        form.Attributes["style"] = "width:520px; height: auto;  min-height: 450px;";
        form.Controls.Add(new LiteralControl(@"<input type=""text"" id=""displayname"" name=""displayname"" class=""required"" style=""width:240px""/>"));
        form.Controls.Add(new LiteralControl(@"<input type=""text"" id=""address"" name=""address"" class=""required email"" style=""width:240px""/>"));
        form.Controls.Add(new LiteralControl(@"<input type=""text"" id=""mailserver"" name=""mailserver"" style=""width:240px"" class=""required""/>"));
        form.Controls.Add(new LiteralControl(@"<input type=""text"" id=""serverport"" name=""serverport"" class=""digits required"" style=""width: 60px; margin-left: 5px;""/>"));
        form.Controls.Add(new LiteralControl(@"<select class=""stylish"" id=""graphEndpointIncomingAdd"" name=""graphEndpointIncomingAdd"" style=""width: 330px""><option value=""1"">Default and Government Community Cloud (GCC)</option><option value=""2"">Department of Defense (DoD)</option><option value=""3"">Government Community Cloud High (GCC High)</option><option value=""4"">Germany</option><option value=""5"">China</option></select>"));
        form.Controls.Add(new LiteralControl(@"<label><input type=""checkbox"" id=""authentication"" name=""authentication""/>Server requires authentication</label>"));
        form.Controls.Add(new LiteralControl(@"<input type=""text"" id=""username"" name=""username"" class=""required""/>"));
        form.Controls.Add(new LiteralControl(@"<input type=""password"" id=""password"" name=""password"" class=""required"" autocomplete=""off""/>"));
        form.Controls.Add(new LiteralControl(@"<input type=""text"" id=""inboxfolders"" name=""inboxfolders"" style=""width:240px"" class=""required""/>"));
        form.Controls.Add(new LiteralControl(@"<input type=""text"" id=""archivefolder"" name=""archivefolder"" style=""width:240px"" class=""required""/>"));
        form.Controls.Add(new LiteralControl(@"<input type=""text"" id=""ignoredfolder"" name=""ignoredfolder"" style=""width:240px"" class=""required""/>"));
        form.Controls.Add(new LiteralControl(@"<input type=""text"" id=""SMTPserver"" name=""SMTPserver"" style=""width:240px"" class=""required""/>"));
        form.Controls.Add(new LiteralControl(@"<input type=""text"" id=""SMTPport"" name=""SMTPport"" class=""digits required"" style=""width: 60px; margin-left: 5px;""/>"));
        form.Controls.Add(new LiteralControl(@"<select class=""stylish"" id=""graphEndpointOutgoingAdd"" name=""graphEndpointOutgoingAdd"" style=""width: 330px""><option value=""1"">Default and Government Community Cloud (GCC)</option><option value=""2"">Department of Defense (DoD)</option><option value=""3"">Government Community Cloud High (GCC High)</option><option value=""4"">Germany</option><option value=""5"">China</option></select>"));
        form.Controls.Add(new LiteralControl(@"<label><input type=""checkbox"" id=""authentication2"" name=""authentication2""/>Server requires authentication</label>"));
        form.Controls.Add(new LiteralControl(@"<input type=""text"" id=""username2"" name=""username2"" class=""required""/>"));
        form.Controls.Add(new LiteralControl(@"<input type=""password"" id=""password2"" name=""password2"" class=""required"" autocomplete=""off""/>"));
        form.SetRenderMethodDelegate(new RenderMethod(RenderAddemailaccountfrm));
        return form;
    }

    protected HtmlForm __BuildControlForm2()
    {
        return BuildControlForm2();
    }

    protected HtmlForm __BuildControleditrulefrm()
    {
        return buildEditRuleForm();
    }

    protected void __RenderfrmAddRule(HtmlTextWriter __w, Control parameterContainer)
    {
        renderfrmAddRule(__w, parameterContainer);
    }

    protected abstract void __Rendereditrulefrm(HtmlTextWriter __w, Control parameterContainer);

    /// <summary>The edit-mailbox form (#Form2) for the mailbox ?id= names: the form of the first commit's markup
    /// (app/configuration/HelpdeskEmail/HelpdeskEmailActions.aspx), written out as the page compiler would.</summary>
    private void RenderForm2(HtmlTextWriter __w, Control parameterContainer)
    {
        __w.Write(@"       
       <div class=""scanningblock"" style=""width:100%; padding: 0px; margin-top: 6px;"">
        <div id=""SelectServerTab"" style=""margin-top: 0px;width:100%"">
            <div class=""menubar"">
                <div id=""menuheader"">
                    <div>
                        ");
        __w.Write(new LS.CustomControls.LsTabsControl() {
                            ID = "addemailaccountTabs",
                            Selected = "General settings",
                            CustomStyle = "float: left;",
                            Names = new System.Collections.Generic.List<string>() {
                                "General settings",
                                "Incoming",
                                "Outgoing"
                            },
                            Icons = new System.Collections.Generic.List<string>() {
                                "email_edit.png",
                                "email_come.png",
                                "email_go.png"
                            },
                            Ids = new System.Collections.Generic.List<string>() {
                                "emailacctab1",
                                "emailacctab2",
                                "emailacctab3"
                            }
                        });
        __w.Write(@"
                        <div>
                            <img align=""absmiddle"" class=""infoImageBalloon2"" style=""cursor: help; margin-top: 2px; margin-left: 5px;"" src=""");
        __w.Write(LS.General.PathPrefix());
        __w.Write(@"images/unknown16.png"" width=""16"" height=""16"" rel=""1<table class='configtable' style='white-space: nowrap;'><thead><tr><th>Protocol</th><th>No encryption port</th><th>TLS/SSL Explicit port</th><th>TLS/SSL Implicit port</th></tr></thead><tbody><tr><td>POP3</td><td>110</td><td>110</td><td>995</td></tr><tr><td>IMAP</td><td>143</td><td>143</td><td>993</td></tr><tr><td>SMTP</td><td>25 or 587</td><td>25 or 587</td><td>465</td></tr></tbody></table>""/>
                        </div>
                    </div>
                    <div class=""clearall"">
                    </div>
                </div>
            </div>
        </div>
    </div>
    <br class=""clear""/>
    <br/>

    ");
        System.Data.DataRow drow = LS.DB.ExecuteDataset("SELECT * FROM htblemailaccounts WHERE accountid = @p1", LS.DB.NewDBParameter("@p1", Request["id"])).Rows[0];
        System.Data.DataTable tblAliases = LS.DB.ExecuteDataset("SELECT * FROM htblemailaccountaliases WHERE accountid = @p1 ORDER BY displayname, email", LS.DB.NewDBParameter("@p1", Request["id"]));

        LS.Models.Helpdesk.IncomingMailProtocol incomingProtocol = (LS.Models.Helpdesk.IncomingMailProtocol)(byte)drow["protocol"];
        LS.Models.Helpdesk.OutgoingMailProtocol outgoingProtocol = (LS.Models.Helpdesk.OutgoingMailProtocol)(byte)drow["protocoloutgoing"];
        __w.Write(@"

    <div class=""emailacctabdiv"" id=""emailacctab1div"" rel=""emailacctab1"" style=""margin-left: 10px;"">
        <table cellpadding=""1"" cellspacing=""0"">
            <tr>
                <td><label>Displayname:&nbsp;</label></td>
                <td><input type=""text"" id=""displayname2"" name=""displayname2"" class=""required"" style=""width:240px"" value=""");
        __w.Write(HttpUtility.HtmlEncode(drow["displayname"]));
        __w.Write(@"""/></td>
            </tr>
            <tr>
                <td><label>E-mail address:&nbsp;</label></td>
                <td><input type=""text"" id=""address2"" name=""address2"" class=""required email"" style=""width:240px"" value=""");
        __w.Write(HttpUtility.HtmlEncode(drow["address"]));
        __w.Write(@"""/></td>
            </tr>
        </table>
    </div>
        
    <div class=""emailacctabdiv"" id=""emailacctab2div"" rel=""emailacctab2"" style=""position: absolute; left: -9999px; margin-left: 10px;"">    
        <table>
            <tr>
                <td><input type=""checkbox"" id=""noincomingmail"" name=""noincomingmail"" ");
        if ((bool)drow["noincoming"]) {
        __w.Write(@"checked=""checked""");
        }
        __w.Write(@"/></td>
                <td><label for=""noincomingmail"">No incoming mailserver</label></td>
            </tr>
        </table>
        <table id=""noincomingmailmsg"" style=""");
        if (!(bool)drow["noincoming"]) {
        __w.Write(@"display: none;");
        }
        __w.Write(@" padding: 7px;"" class=""ui-state-highlight ui-corner-all"">
            <tr>
                <td><img alt="""" src=""");
        __w.Write(LS.General.PathPrefix());
        __w.Write(@"images/warning.gif"" width=""16"" height=""16""/></td>
                <td>Mails to this E-mail account won't be processed.</td>
            </tr>
        </table>
        <br/>
        <div id=""incomingmaildata"" ");
        if ((bool)drow["noincoming"]) {
        __w.Write(@"style=""display: none;""");
        }
        __w.Write(@">
            <a href=""#"" id=""standardconfigparent"" class=""btn""><img alt="""" src=""");
        __w.Write(LS.General.PathPrefix());
        __w.Write(@"images/spanner_email.png"" align=""absbottom"" width=""16"" height=""16""/>&nbsp;Select standard configuration</a>
            <img id=""gmaillesssecure"" align=""absmiddle"" class=""infoImageBalloon2"" style=""cursor: help; margin-top: 2px; margin-left: 5px; display: none;"" src=""");
        __w.Write(LS.General.PathPrefix());
        __w.Write(@"images/unknown16.png"" width=""16"" height=""16"" rel=""1When using Gmail, 2-Step Verification needs to be enabled and you need to use an app password.<br/>Please follow <a href='https://www.vendor.example/knowledgebase/gmail-configuration' target='_blank'>this link</a> to learn more.<br/><br/><img width='600' alt='' src='");
        __w.Write(LS.General.PathPrefix());
        __w.Write(@"images/google-app-password.png'/>""/>
            <br/>
            <br class=""clear""/>

            <div style=""position: relative;"">
                <div id=""standardconfig"" style=""display: none;"">
                    <ul style=""list-style: none; padding: 0px; margin: 0px;"">
                        <li data-id=""1""><img alt="""" src=""");
        __w.Write(LS.General.PathPrefix());
        __w.Write(@"images/gmail.png"" align=""absbottom"" width=""16"" height=""16""/>&nbsp;Gmail</li>
                        <li data-id=""5""><img alt="""" src=""");
        __w.Write(LS.General.PathPrefix());
        __w.Write(@"images/Exchange.jpg"" align=""absbottom"" width=""16"" height=""16""/>&nbsp;Local Exchange (EWS)</li>
                        <li data-id=""4""><img alt="""" src=""");
        __w.Write(LS.General.PathPrefix());
        __w.Write(@"images/office365.png"" align=""absbottom"" width=""16"" height=""16""/>&nbsp;");
        __w.Write(HttpUtility.HtmlEncode("Microsoft 365"));
        __w.Write(@" / Outlook</li>
                        <li data-id=""3""><img alt="""" src=""");
        __w.Write(LS.General.PathPrefix());
        __w.Write(@"images/yahoo.png"" align=""absbottom"" width=""16"" height=""16""/>&nbsp;Yahoo! Mail</li>
                        <li data-id=""6""><img alt="""" src=""");
        __w.Write(LS.General.PathPrefix());
        __w.Write(@"images/yahoo.png"" align=""absbottom"" width=""16"" height=""16""/>&nbsp;Yahoo! Mail Plus</li>
                    </ul>
                </div>
            </div>
            <table cellpadding=""1"" cellspacing=""0"">
                <tr>
                    <td valign=""top""><label>Protocol:</label></td>
                    <td valign=""top"">
                        <select id=""protocol3"" name=""protocol3"">
                            <option value=""1"" ");
        if (incomingProtocol == LS.Models.Helpdesk.IncomingMailProtocol.POP3) {
        __w.Write(@"selected=""selected""");
        }
        __w.Write(@">POP3</option>
                            <option value=""2"" ");
        if (incomingProtocol == LS.Models.Helpdesk.IncomingMailProtocol.IMAP) {
        __w.Write(@"selected=""selected""");
        }
        __w.Write(@">IMAP</option>
                            <option value=""3"" ");
        if (incomingProtocol == LS.Models.Helpdesk.IncomingMailProtocol.ExchangeEWS) {
        __w.Write(@"selected=""selected""");
        }
        __w.Write(@">Exchange (EWS)</option>
                            <option value=""4"" ");
        if (incomingProtocol == LS.Models.Helpdesk.IncomingMailProtocol.MicrosoftGraph) {
        __w.Write(@"selected=""selected""");
        }
        __w.Write(@">Microsoft Graph (REST)</option>
                        </select>
                        <img id=""graphTooltipIncoming"" class=""graphTooltip""  width=""16"" height=""16"" align=""absmiddle"" title=""");
        __w.Write(GraphTooltipContent);
        __w.Write(@""" src=""");
        __w.Write(LS.General.PathPrefix());
        __w.Write(@"images/unknown16.png"" style=""");
        if (incomingProtocol != LS.Models.Helpdesk.IncomingMailProtocol.MicrosoftGraph) {
        __w.Write(@"display: none;");
        }
        __w.Write(@" cursor: help;"" >
                    </td>
                </tr>
                <tr id=""incomingMailServerRow"" ");
        if (incomingProtocol == LS.Models.Helpdesk.IncomingMailProtocol.MicrosoftGraph) {
        __w.Write(@"style=""display: none;""");
        }
        __w.Write(@">
                    <td><label>Incoming mail server:</label></td>
                    <td>
                        <input type=""text"" id=""mailserver2"" name=""mailserver2"" style=""width:240px"" value=""");
        __w.Write(HttpUtility.HtmlEncode(drow["incomingmailserver"]));
        __w.Write(@""" class=""required""/>
                        <input type=""text"" id=""serverport2"" name=""serverport2"" class=""digits required"" style=""width: 60px; margin-left: 5px;"" value=""");
        __w.Write(HttpUtility.HtmlEncode(drow["serverport"]));
        __w.Write(@"""/>
                        <img align=""absmiddle"" class=""infoImageBalloon2"" id=""exchangeIMAPedit"" style=""cursor: help; margin-top: 2px; margin-left: 5px; display: none"" src=""");
        __w.Write(LS.General.PathPrefix());
        __w.Write(@"images/unknown16.png"" width=""16"" height=""16"" rel=""1This field requires one of these values:<ul><li>Server name</li><li>Server IP</li></ul>""/>
                    </td>
                </tr>
                <tr id=""securityRow3"" ");
        if (incomingProtocol == LS.Models.Helpdesk.IncomingMailProtocol.MicrosoftGraph) {
        __w.Write(@"style=""display: none;""");
        }
        __w.Write(@">
                    <td valign=""top""><label>Security:</label></td>
                    <td valign=""top"" style=""height: 30px"">
                        <select id=""ssl3"" name=""ssl3"">
                            <option value=""0"" ");
        if (drow["sslincoming"].ToString() == "0") {
        __w.Write(@"selected=""selected""");
        }
        __w.Write(@">No security</option>
                            <option value=""1"" ");
        if (drow["sslincoming"].ToString() == "1") {
        __w.Write(@"selected=""selected""");
        }
        __w.Write(@">Explicit TLS/SSL</option>
                            <option value=""2"" ");
        if (drow["sslincoming"].ToString() == "2") {
        __w.Write(@"selected=""selected""");
        }
        __w.Write(@">Implicit TLS/SSL</option>
                        </select>
                    </td>
                </tr>
                <tr class=""msGraphEndpointRow"" ");
        if (incomingProtocol != LS.Models.Helpdesk.IncomingMailProtocol.MicrosoftGraph) {
        __w.Write(@"style=""display: none;""");
        }
        __w.Write(@">
                    <td valign=""top""><label>Graph endpoint:</label></td>
                    <td valign=""top"" style=""height: 30px"">
                        <select class=""stylish"" name=""graphEndpointIncomingEdit"" style=""width: 330px"">
                            <option value=""1"" ");
        if (drow["graphendpointincoming"].ToString() == "1") {
        __w.Write(@"selected=""selected""");
        }
        __w.Write(@">Default and Government Community Cloud (GCC)</option>
                            <option value=""2"" ");
        if (drow["graphendpointincoming"].ToString() == "2") {
        __w.Write(@"selected=""selected""");
        }
        __w.Write(@">Department of Defense (DoD)</option>
                            <option value=""3"" ");
        if (drow["graphendpointincoming"].ToString() == "3") {
        __w.Write(@"selected=""selected""");
        }
        __w.Write(@">Government Community Cloud High (GCC High)</option>
                            <option value=""4"" ");
        if (drow["graphendpointincoming"].ToString() == "4") {
        __w.Write(@"selected=""selected""");
        }
        __w.Write(@">Germany</option>
                            <option value=""5"" ");
        if (drow["graphendpointincoming"].ToString() == "5") {
        __w.Write(@"selected=""selected""");
        }
        __w.Write(@">China</option>
                        </select>
                    </td>
                </tr>
                <tr class=""basicAuthenticationIncomingRow"" ");
        if (incomingProtocol == LS.Models.Helpdesk.IncomingMailProtocol.MicrosoftGraph) {
        __w.Write(@"style=""display: none;""");
        }
        __w.Write(@">
                    <td valign=""top""><label>Authentication:</label></td>
                    <td>
                        <label><input type=""checkbox"" id=""authentication3"" name=""authentication3"" ");
        if (drow["authenticationincoming"].ToString() == "1" || drow["authenticationincoming"].ToString() == "True") {
        __w.Write(@"checked=""checked""");
        }
        __w.Write(@"/>Server requires authentication</label>
                    </td>
                </tr>
                <tr class=""basicAuthenticationIncomingRow"" ");
        if (incomingProtocol == LS.Models.Helpdesk.IncomingMailProtocol.MicrosoftGraph) {
        __w.Write(@"style=""display: none;""");
        }
        __w.Write(@">
                    <td></td>
                    <td><table border=""0"" cellspacing=""2"" cellpadding=""0"" id=""tblauth3"">
                        <tr>
                            <td>User:</td>
                            <td><input type=""text"" id=""username3"" name=""username3"" class=""required"" value=""");
        __w.Write(HttpUtility.HtmlEncode(drow["usernameincoming"]));
        __w.Write(@""" ");
        if (drow["authenticationincoming"].ToString() != "1" && drow["authenticationincoming"].ToString() != "True") {
        __w.Write(@"disabled=""disabled""");
        }
        __w.Write(@"/></td>
                            <td>&nbsp;</td>
                        </tr>
                        <tr>
                            <td>Password:&nbsp;</td>
                            <td><input type=""password"" id=""password3"" name=""password3"" class=""required"" autocomplete=""off"" value=""");
        __w.Write(drow["passwordincoming"].ToString() == "" ? "" : "*****");
        __w.Write(@""" ");
        if (drow["authenticationincoming"].ToString() != "1" && drow["authenticationincoming"].ToString() != "True") {
        __w.Write(@"disabled=""disabled""");
        }
        __w.Write(@"/></td>
                            <td class=""frmerrorcontainer"" ");
        if (drow["authenticationincoming"].ToString() != "1" && drow["authenticationincoming"].ToString() != "True") {
        __w.Write(@"style=""display: none;""");
        }
        __w.Write(@">
                                <input type=""checkbox"" class=""togglePasswordMode3"" id=""togglepassword3""/>
                                <label for=""togglepassword3"">Show password</label>
                            </td>
                        </tr>
                    </table></td>
                </tr>
                <tr class=""msGraphIncomingRow"" ");
        if (incomingProtocol != LS.Models.Helpdesk.IncomingMailProtocol.MicrosoftGraph) {
        __w.Write(@"style=""display: none;""");
        }
        __w.Write(@">
                    <td valign=""top"" class=""padding-top-8"">Authentication:&nbsp;</td>
                    <td valign=""top"">
                        <table border=""0"" cellspacing=""2"" cellpadding=""0"">
                            <tr>
                                <td>Application (client) ID:&nbsp;</td>
                                <td><input type=""text"" name=""clientIdIncoming"" class=""required"" value=""");
        __w.Write(HttpUtility.HtmlEncode(drow["ClientIdIncoming"]));
        __w.Write(@"""/></td>
                                <td></td>
                            </tr>
                            <tr>
                                <td>Directory (tenant) ID:&nbsp;</td>
                                <td><input type=""text"" name=""tenantIdIncoming"" class=""required"" value=""");
        __w.Write(HttpUtility.HtmlEncode(drow["TenantIdIncoming"]));
        __w.Write(@"""/></td>
                                <td></td>
                            </tr>
                            <tr>
                                <td>Client Secret:&nbsp;</td>
                                <td><input type=""password"" id=""clientSecretIncoming"" name=""clientSecretIncoming"" class=""required"" autocomplete=""off"" value=""");
        __w.Write(drow["ClientSecretIncoming"].ToString() == "" ? "" : "*****");
        __w.Write(@"""/></td>
                                <td>
                                    <input type=""checkbox"" class=""togglePasswordModeMsGraph"" id=""togglepassword""/>
                                    <label for=""togglepassword"">Show password</label>
                                </td>
                            </tr>
                        </table>
                    </td>
                </tr>
                <tr class=""extraimapconfig"" ");
        if (incomingProtocol == LS.Models.Helpdesk.IncomingMailProtocol.POP3) {
        __w.Write(@"style=""display: none;""");
        }
        __w.Write(@">
                    <td><label>Inbox folders&nbsp;<br/>(separated with ';')</label></td>
                    <td>
                        <input type=""text"" ID=""inboxfolders2"" name=""inboxfolders2"" style=""width:240px"" value=""");
        __w.Write(HttpUtility.HtmlEncode(drow["inboxfolders"]));
        __w.Write(@""" class=""required""/>
                        <img id=""inboxFoldersInfo"" class=""infoImageBalloon2"" style=""cursor: help; margin-top: 2px; margin-left: 5px; ");
        if (drow["incomingmailserver"].ToString() != "imap.gmail.com") {
        __w.Write(@"display: none;");
        }
        __w.Write(@""" src=""/images/unknown16.png"" rel=""1Use a normal slash to declare subfolders (not a backslash), ex: <b>Inbox/Subfolder</b>."" align=""absmiddle"" width=""16"" height=""16"">
                    </td>
                </tr>
                <tr class=""extraimapconfig"" ");
        if (incomingProtocol == LS.Models.Helpdesk.IncomingMailProtocol.POP3) {
        __w.Write(@"style=""display: none;""");
        }
        __w.Write(@">
                    <td><label>Archive folder:&nbsp;</label></td>
                    <td>
                        <input type=""text"" ID=""archivefolder2"" name=""archivefolder2"" style=""width:240px"" value=""");
        __w.Write(HttpUtility.HtmlEncode(drow["archivefolder"]));
        __w.Write(@""" class=""required""/>
                    </td>
                </tr>
                <tr class=""extraimapconfig"" ");
        if (incomingProtocol == LS.Models.Helpdesk.IncomingMailProtocol.POP3) {
        __w.Write(@"style=""display: none;""");
        }
        __w.Write(@">
                    <td><label>Ignored folder:&nbsp;</label></td>
                    <td>
                        <input type=""text"" ID=""ignoredfolder2"" name=""ignoredfolder2"" style=""width:240px"" value=""");
        __w.Write(HttpUtility.HtmlEncode(drow["trashfolder"]));
        __w.Write(@""" class=""required""/>
                    </td>
                </tr>
                <tr>
                    <td valign=""top"">
                        <label>Aliases:&nbsp;</label>
                        <br />
                        <a href=""#"" class=""btn"" id=""addalias"" style=""margin-left: -3px; margin-top: 7px;""><img alt="""" src=""");
        __w.Write(LS.General.PathPrefix());
        __w.Write(@"images/plus.png"" align=""absbottom"" width=""10"" height=""10"" style=""padding-top: 2px;""/>&nbsp;Add</a>
                    </td>
                    <td valign=""top"">
                        <table id=""aliasestable"">
	                        <thead>
		                        <tr>
			                        <th>Displayname</th>
			                        <th>Email address</th>
		                        </tr>
	                        </thead>
	                        <tbody>
		                        <tr>
			                        <td>
				                        <input class=""emaildisplayname"" type=""text"" style=""width: 160px; float: left;"" name=""aliasemailname0"" id=""aliasemailname0"" value=""");
        __w.Write(HttpUtility.HtmlEncode(tblAliases.Rows.Count > 0 ? tblAliases.Rows[0]["displayname"].ToString() : ""));
        __w.Write(@"""/>
			                        </td>
			                        <td>
				                        <input class=""email"" type=""text"" style=""width: 160px; float: left;"" name=""aliasemail0"" id=""aliasemail0"" value=""");
        __w.Write(HttpUtility.HtmlEncode(tblAliases.Rows.Count > 0 ? tblAliases.Rows[0]["email"].ToString() : ""));
        __w.Write(@"""/>
			                        </td>
		                        </tr>
                                ");
        for (int i = 1; i < tblAliases.Rows.Count; i++) {
        __w.Write(@"
                                    <tr>
			                            <td>
				                            <input class=""emaildisplayname"" type=""text"" style=""width: 160px; float: left;"" name=""aliasemailname");
        __w.Write(i);
        __w.Write(@""" id=""aliasemailname");
        __w.Write(i);
        __w.Write(@""" value=""");
        __w.Write(HttpUtility.HtmlEncode(tblAliases.Rows[i]["displayname"].ToString()));
        __w.Write(@"""/>
			                            </td>
			                            <td>
				                            <input class=""email"" type=""text"" style=""width: 160px; float: left;"" name=""aliasemail");
        __w.Write(i);
        __w.Write(@""" id=""aliasemail");
        __w.Write(i);
        __w.Write(@""" value=""");
        __w.Write(HttpUtility.HtmlEncode(tblAliases.Rows[i]["email"].ToString()));
        __w.Write(@"""/>
			                            </td>
                                        <td>
                                            <a href=""#"" class=""delalias""><img alt="""" src=""");
        __w.Write(LS.General.PathPrefix());
        __w.Write(@"images/minus.png"" align=""absbottom"" width=""10"" height=""10""/></a>
                                        </td>
		                            </tr>
                                ");
        }
        __w.Write(@"
	                        </tbody>
                        </table>
                        <br class=""clear""/>
                        <input type=""hidden"" id=""aliasteller"" name=""aliasteller"" value=""");
        __w.Write(tblAliases.Rows.Count);
        __w.Write(@"""/>
                    </td>
                </tr>
            </table>
        </div>
    </div>
        
    <div class=""emailacctabdiv"" id=""emailacctab3div"" rel=""emailacctab3"" style=""position: absolute; left: -9999px; margin-left: 10px;"">
        <table>
            <tr>
                <td><input type=""checkbox"" id=""nooutgoingmail"" name=""nooutgoingmail"" ");
        if ((bool)drow["nooutgoing"]) {
        __w.Write(@"checked=""checked""");
        }
        __w.Write(@"/></td>
                <td><label for=""nooutgoingmail"">No outgoing mailserver</label></td>
            </tr>
        </table>
        <table id=""nooutgoingmailmsg"" style=""");
        if (!(bool)drow["nooutgoing"]) {
        __w.Write(@"display: none;");
        }
        __w.Write(@" padding: 7px;"" class=""ui-state-highlight ui-corner-all"">
            <tr>
                <td><img alt="""" src=""");
        __w.Write(LS.General.PathPrefix());
        __w.Write(@"images/warning.gif"" width=""16"" height=""16""/></td>
                <td>No mails will be sent from this E-mail account.</td>
            </tr>
        </table>
        <br/>
        <div id=""outgoingmaildata"" ");
        if ((bool)drow["nooutgoing"]) {
        __w.Write(@"style=""display: none;""");
        }
        __w.Write(@">
            <a href=""#"" id=""standardconfigparent2"" class=""btn""><img alt="""" src=""");
        __w.Write(LS.General.PathPrefix());
        __w.Write(@"images/spanner_email.png"" align=""absbottom"" width=""16"" height=""16""/>&nbsp;Select standard configuration</a>
            <br/>
            <br class=""clear""/>

            <div style=""position: relative;"">
                <div id=""standardconfig2"" style=""display: none;"">
                    <ul style=""list-style: none; padding: 0px; margin: 0px;"">
                        <li data-id=""1""><img alt="""" src=""");
        __w.Write(LS.General.PathPrefix());
        __w.Write(@"images/gmail.png"" align=""absbottom"" width=""16"" height=""16""/>&nbsp;Gmail</li>
                        <li data-id=""5""><img alt="""" src=""");
        __w.Write(LS.General.PathPrefix());
        __w.Write(@"images/Exchange.jpg"" align=""absbottom"" width=""16"" height=""16""/>&nbsp;Local Exchange (EWS)</li>
                        <li data-id=""4""><img alt="""" src=""");
        __w.Write(LS.General.PathPrefix());
        __w.Write(@"images/office365.png"" align=""absbottom"" width=""16"" height=""16""/>&nbsp;");
        __w.Write(HttpUtility.HtmlEncode("Microsoft 365"));
        __w.Write(@" / Outlook</li>
                        <li data-id=""3""><img alt="""" src=""");
        __w.Write(LS.General.PathPrefix());
        __w.Write(@"images/yahoo.png"" align=""absbottom"" width=""16"" height=""16""/>&nbsp;Yahoo! Mail</li>
                        <li data-id=""6""><img alt="""" src=""");
        __w.Write(LS.General.PathPrefix());
        __w.Write(@"images/yahoo.png"" align=""absbottom"" width=""16"" height=""16""/>&nbsp;Yahoo! Mail Plus</li>
                    </ul>
                </div>
            </div>
            <table cellspacing=""0"" cellpadding=""1"">
                <tr>
                    <td valign=""top""><label>Protocol:</label></td>
                    <td valign=""top"">
                         <select id=""protocol4"" name=""protocol4"">
                             <option value=""1"" ");
        if (outgoingProtocol == LS.Models.Helpdesk.OutgoingMailProtocol.Smtp) {
        __w.Write(@"selected=""selected""");
        }
        __w.Write(@">SMTP</option>
                             <option value=""2"" ");
        if (outgoingProtocol == LS.Models.Helpdesk.OutgoingMailProtocol.ExchangeEWS) {
        __w.Write(@"selected=""selected""");
        }
        __w.Write(@">Exchange (EWS)</option>
                             <option value=""3"" ");
        if (outgoingProtocol == LS.Models.Helpdesk.OutgoingMailProtocol.MicrosoftGraph) {
        __w.Write(@"selected=""selected""");
        }
        __w.Write(@">Microsoft Graph (REST)</option>
                         </select>
                        <img id=""graphTooltipOutgoing"" class=""graphTooltip""  width=""16"" height=""16"" align=""absmiddle"" title=""");
        __w.Write(GraphTooltipContent);
        __w.Write(@""" src=""");
        __w.Write(LS.General.PathPrefix());
        __w.Write(@"images/unknown16.png"" style=""");
        if (outgoingProtocol != LS.Models.Helpdesk.OutgoingMailProtocol.MicrosoftGraph) {
        __w.Write(@"display: none;");
        }
        __w.Write(@" cursor: help;"">
                    </td>
                </tr>
                <tr id=""smtpServerRow"" ");
        if (outgoingProtocol == LS.Models.Helpdesk.OutgoingMailProtocol.MicrosoftGraph) {
        __w.Write(@"style=""display: none;""");
        }
        __w.Write(@">
                    <td><label>SMTP server:</label></td>
                    <td>
                        <input type=""text"" id=""SMTPserver2"" name=""SMTPserver2"" style=""width:240px"" value=""");
        __w.Write(HttpUtility.HtmlEncode(drow["SMTPserver"]));
        __w.Write(@""" class=""required""/>
                        <input type=""text"" id=""SMTPport2"" name=""SMTPport2"" class=""digits required"" style=""width: 60px; margin-left: 5px;"" value=""");
        __w.Write(HttpUtility.HtmlEncode(drow["SMTPport"]));
        __w.Write(@""" />
                        <img align=""absmiddle"" class=""infoImageBalloon2"" id=""exchangeSMTPedit"" style=""cursor: help; margin-top: 2px; margin-left: 5px; display: none"" src=""");
        __w.Write(LS.General.PathPrefix());
        __w.Write(@"images/unknown16.png"" width=""16"" height=""16"" rel=""1This field requires one of these values:<ul><li>Server name</li><li>Server IP</li></ul>""/>
                    </td>
                </tr>
                <tr><td></td>
                <tr id=""securityRow4"" ");
        if (outgoingProtocol == LS.Models.Helpdesk.OutgoingMailProtocol.MicrosoftGraph) {
        __w.Write(@"style=""display: none;""");
        }
        __w.Write(@">
                    <td valign=""top""><label>Security:</label></td>
                    <td valign=""top"" style=""height: 30px"">
                        <select id=""ssl4"" name=""ssl4"">
                            <option value=""0"" ");
        if (drow["ssloutgoing"].ToString() == "0") {
        __w.Write(@"selected=""selected""");
        }
        __w.Write(@">No security</option>
                            <option value=""1"" ");
        if (drow["ssloutgoing"].ToString() == "1") {
        __w.Write(@"selected=""selected""");
        }
        __w.Write(@">Explicit TLS/SSL</option>
                            <option value=""2"" ");
        if (drow["ssloutgoing"].ToString() == "2") {
        __w.Write(@"selected=""selected""");
        }
        __w.Write(@">Implicit TLS/SSL</option>
                        </select>
                    </td>
                </tr>
                <tr class=""msGraphEndpointOutgoingRow"" ");
        if (outgoingProtocol != LS.Models.Helpdesk.OutgoingMailProtocol.MicrosoftGraph) {
        __w.Write(@"style=""display: none;""");
        }
        __w.Write(@">
                    <td valign=""top""><label>Graph endpoint:</label></td>
                    <td valign=""top"" style=""height: 30px"">
                        <select class=""stylish"" id=""graphEndpointOutgoingEdit"" name=""graphEndpointOutgoingEdit"" style=""width: 330px"">
                            <option value=""1"" ");
        if (drow["graphendpointoutgoing"].ToString() == "1") {
        __w.Write(@"selected=""selected""");
        }
        __w.Write(@">Default and Government Community Cloud (GCC)</option>
                            <option value=""2"" ");
        if (drow["graphendpointoutgoing"].ToString() == "2") {
        __w.Write(@"selected=""selected""");
        }
        __w.Write(@">Department of Defense (DoD)</option>
                            <option value=""3"" ");
        if (drow["graphendpointoutgoing"].ToString() == "3") {
        __w.Write(@"selected=""selected""");
        }
        __w.Write(@">Government Community Cloud High (GCC High)</option>
                            <option value=""4"" ");
        if (drow["graphendpointoutgoing"].ToString() == "4") {
        __w.Write(@"selected=""selected""");
        }
        __w.Write(@">Germany</option>
                            <option value=""5"" ");
        if (drow["graphendpointoutgoing"].ToString() == "5") {
        __w.Write(@"selected=""selected""");
        }
        __w.Write(@">China</option>
                        </select>
                    </td>
                </tr>
                <tr  class=""basicAuthenticationOutgoingRow"" ");
        if (outgoingProtocol == LS.Models.Helpdesk.OutgoingMailProtocol.MicrosoftGraph) {
        __w.Write(@"style=""display: none;""");
        }
        __w.Write(@">
                    <td valign=""top""><label>Authentication:</label></td>
                    <td>
                        <label><input type=""checkbox"" id=""authentication4"" name=""authentication4"" ");
        if (drow["authenticationoutgoing"].ToString() == "1" || drow["authenticationoutgoing"].ToString() == "True") {
        __w.Write(@"checked=""checked""");
        }
        __w.Write(@"/>Server requires authentication</label>
                    </td>
                </tr>
                <tr class=""basicAuthenticationOutgoingRow"" ");
        if (outgoingProtocol == LS.Models.Helpdesk.OutgoingMailProtocol.MicrosoftGraph) {
        __w.Write(@"style=""display: none;""");
        }
        __w.Write(@">
                    <td></td>
                    <td>
                        <table border=""0"" cellspacing=""2"" cellpadding=""0"" id=""tblauth4"">
                        <tr>
                            <td>User:</td>
                            <td><input type=""text"" id=""username4"" name=""username4"" class=""required"" value=""");
        __w.Write(HttpUtility.HtmlEncode(drow["usernameoutgoing"]));
        __w.Write(@""" ");
        if (drow["authenticationoutgoing"].ToString() != "1" && drow["authenticationoutgoing"].ToString() != "True") {
        __w.Write(@"disabled=""disabled""");
        }
        __w.Write(@"/></td>
                            <td>&nbsp;</td>
                        </tr>
                        <tr>
                            <td>Password:&nbsp;</td>
                            <td><input type=""password"" id=""password4"" name=""password4"" class=""required"" autocomplete=""off"" value=""");
        __w.Write(drow["passwordoutgoing"].ToString() == "" ? "" : "*****");
        __w.Write(@""" ");
        if (drow["authenticationoutgoing"].ToString() != "1" && drow["authenticationoutgoing"].ToString() != "True") {
        __w.Write(@"disabled=""disabled""");
        }
        __w.Write(@"/></td>
                            <td class=""frmerrorcontainer"" ");
        if (drow["authenticationoutgoing"].ToString() != "1" && drow["authenticationoutgoing"].ToString() != "True") {
        __w.Write(@"style=""display: none;""");
        }
        __w.Write(@">
                                <input type=""checkbox"" class=""togglePasswordMode4"" id=""togglepassword4""/>
                                <label for=""togglepassword4"">Show password</label>
                            </td>
                        </tr>
                    </table>
                    </td>
                </tr>
                <tr class=""msGraphOutgoingRow"" ");
        if (outgoingProtocol != LS.Models.Helpdesk.OutgoingMailProtocol.MicrosoftGraph) {
        __w.Write(@"style=""display: none;""");
        }
        __w.Write(@">
                    <td valign=""top"" class=""padding-top-8""><label>Authentication:</label></td>
                    <td valign=""top"">
                        <table border=""0"" cellspacing=""2"" cellpadding=""0"">
                            <tr>
                                <td>Application (client) ID:&nbsp;</td>
                                <td><input type=""text"" name=""clientIdOutgoing"" class=""required"" value=""");
        __w.Write(HttpUtility.HtmlEncode(drow["ClientIdOutgoing"]));
        __w.Write(@"""/></td>
                                <td></td>
                            </tr>
                            <tr>
                                <td>Directory (tenant) ID:&nbsp;</td>
                                <td><input type=""text"" name=""tenantIdOutgoing"" class=""required"" value=""");
        __w.Write(HttpUtility.HtmlEncode(drow["TenantIdOutgoing"]));
        __w.Write(@"""/></td>
                                <td></td>
                            </tr>
                            <tr>
                                <td>Client Secret:&nbsp;</td>
                                <td><input type=""password"" id=""clientSecretOutgoing"" name=""clientSecretOutgoing"" class=""required"" autocomplete=""off"" value=""");
        __w.Write(HttpUtility.HtmlEncode(drow["ClientSecretOutgoing"].ToString() == "" ? "" : "*****"));
        __w.Write(@""" /></td>
                                <td>
                                    <input type=""checkbox"" class=""togglePasswordModeMsGraph"" id=""togglepassword2""/>
                                    <label for=""togglepassword"">Show password</label>
                                </td>
                            </tr>
                        </table>
                    </td>
                </tr>
            </table>
        </div>
    </div>
        <input type=""hidden"" id=""teams"" name=""teams""/>  
");
    }
}
