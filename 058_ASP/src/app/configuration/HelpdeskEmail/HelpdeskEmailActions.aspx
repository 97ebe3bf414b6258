<%@ Page Title="" Language="C#" MasterPageFile="~/DefaultNoLogo.Master" AutoEventWireup="true" Inherits="configuration_HelpdeskEmail_HelpdeskEmailActions" %>

<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <form id="form2" runat="server">
       
       <div class="scanningblock" style="width:100%; padding: 0px; margin-top: 6px;">
        <div id="SelectServerTab" style="margin-top: 0px;width:100%">
            <div class="menubar">
                <div id="menuheader">
                    <div>
                        <%= new LS.CustomControls.LsTabsControl() {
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
                        }%>
                        <div>
                            <img align="absmiddle" class="infoImageBalloon2" style="cursor: help; margin-top: 2px; margin-left: 5px;" src="<%=LS.General.PathPrefix()%>images/unknown16.png" width="16" height="16" rel="1<table class='configtable' style='white-space: nowrap;'><thead><tr><th>Protocol</th><th>No encryption port</th><th>TLS/SSL Explicit port</th><th>TLS/SSL Implicit port</th></tr></thead><tbody><tr><td>POP3</td><td>110</td><td>110</td><td>995</td></tr><tr><td>IMAP</td><td>143</td><td>143</td><td>993</td></tr><tr><td>SMTP</td><td>25 or 587</td><td>25 or 587</td><td>465</td></tr></tbody></table>"/>
                        </div>
                    </div>
                    <div class="clearall">
                    </div>
                </div>
            </div>
        </div>
    </div>
    <br class="clear"/>
    <br/>

    <%
        System.Data.DataRow drow = LS.DB.ExecuteDataset("SELECT * FROM htblemailaccounts WHERE accountid = @p1", LS.DB.NewDBParameter("@p1", Request["id"])).Rows[0];
        System.Data.DataTable tblAliases = LS.DB.ExecuteDataset("SELECT * FROM htblemailaccountaliases WHERE accountid = @p1 ORDER BY displayname, email", LS.DB.NewDBParameter("@p1", Request["id"]));

        LS.Models.Helpdesk.IncomingMailProtocol incomingProtocol = (LS.Models.Helpdesk.IncomingMailProtocol)(byte)drow["protocol"];
        LS.Models.Helpdesk.OutgoingMailProtocol outgoingProtocol = (LS.Models.Helpdesk.OutgoingMailProtocol)(byte)drow["protocoloutgoing"];
    %>

    <div class="emailacctabdiv" id="emailacctab1div" rel="emailacctab1" style="margin-left: 10px;">
        <table cellpadding="1" cellspacing="0">
            <tr>
                <td><label>Displayname:&nbsp;</label></td>
                <td><input type="text" id="displayname2" name="displayname2" class="required" style="width:240px" value="<%=HttpUtility.HtmlEncode(drow["displayname"])%>"/></td>
            </tr>
            <tr>
                <td><label>E-mail address:&nbsp;</label></td>
                <td><input type="text" id="address2" name="address2" class="required email" style="width:240px" value="<%=HttpUtility.HtmlEncode(drow["address"])%>"/></td>
            </tr>
        </table>
    </div>
        
    <div class="emailacctabdiv" id="emailacctab2div" rel="emailacctab2" style="position: absolute; left: -9999px; margin-left: 10px;">    
        <table>
            <tr>
                <td><input type="checkbox" id="noincomingmail" name="noincomingmail" <%if ((bool)drow["noincoming"]) {%>checked="checked"<%}%>/></td>
                <td><label for="noincomingmail">No incoming mailserver</label></td>
            </tr>
        </table>
        <table id="noincomingmailmsg" style="<%if (!(bool)drow["noincoming"]) {%>display: none;<%}%> padding: 7px;" class="ui-state-highlight ui-corner-all">
            <tr>
                <td><img alt="" src="<%=LS.General.PathPrefix()%>images/warning.gif" width="16" height="16"/></td>
                <td>Mails to this E-mail account won't be processed.</td>
            </tr>
        </table>
        <br/>
        <div id="incomingmaildata" <%if ((bool)drow["noincoming"]) {%>style="display: none;"<%}%>>
            <a href="#" id="standardconfigparent" class="btn"><img alt="" src="<%=LS.General.PathPrefix()%>images/spanner_email.png" align="absbottom" width="16" height="16"/>&nbsp;Select standard configuration</a>
            <img id="gmaillesssecure" align="absmiddle" class="infoImageBalloon2" style="cursor: help; margin-top: 2px; margin-left: 5px; display: none;" src="<%=LS.General.PathPrefix()%>images/unknown16.png" width="16" height="16" rel="1When using Gmail, 2-Step Verification needs to be enabled and you need to use an app password.<br/>Please follow <a href='https://www.vendor.example/knowledgebase/gmail-configuration' target='_blank'>this link</a> to learn more.<br/><br/><img width='600' alt='' src='<%=LS.General.PathPrefix()%>images/google-app-password.png'/>"/>
            <br/>
            <br class="clear"/>

            <div style="position: relative;">
                <div id="standardconfig" style="display: none;">
                    <ul style="list-style: none; padding: 0px; margin: 0px;">
                        <li data-id="1"><img alt="" src="<%=LS.General.PathPrefix()%>images/gmail.png" align="absbottom" width="16" height="16"/>&nbsp;Gmail</li>
                        <li data-id="5"><img alt="" src="<%=LS.General.PathPrefix()%>images/Exchange.jpg" align="absbottom" width="16" height="16"/>&nbsp;Local Exchange (EWS)</li>
                        <li data-id="4"><img alt="" src="<%=LS.General.PathPrefix()%>images/office365.png" align="absbottom" width="16" height="16"/>&nbsp;<%=HttpUtility.HtmlEncode("Microsoft 365")%> / Outlook</li>
                        <li data-id="3"><img alt="" src="<%=LS.General.PathPrefix()%>images/yahoo.png" align="absbottom" width="16" height="16"/>&nbsp;Yahoo! Mail</li>
                        <li data-id="6"><img alt="" src="<%=LS.General.PathPrefix()%>images/yahoo.png" align="absbottom" width="16" height="16"/>&nbsp;Yahoo! Mail Plus</li>
                    </ul>
                </div>
            </div>
            <table cellpadding="1" cellspacing="0">
                <tr>
                    <td valign="top"><label>Protocol:</label></td>
                    <td valign="top">
                        <select id="protocol3" name="protocol3">
                            <option value="1" <%if (incomingProtocol == LS.Models.Helpdesk.IncomingMailProtocol.POP3) {%>selected="selected"<%}%>>POP3</option>
                            <option value="2" <%if (incomingProtocol == LS.Models.Helpdesk.IncomingMailProtocol.IMAP) {%>selected="selected"<%}%>>IMAP</option>
                            <option value="3" <%if (incomingProtocol == LS.Models.Helpdesk.IncomingMailProtocol.ExchangeEWS) {%>selected="selected"<%}%>>Exchange (EWS)</option>
                            <option value="4" <%if (incomingProtocol == LS.Models.Helpdesk.IncomingMailProtocol.MicrosoftGraph) {%>selected="selected"<%}%>>Microsoft Graph (REST)</option>
                        </select>
                        <img id="graphTooltipIncoming" class="graphTooltip"  width="16" height="16" align="absmiddle" title="<%=GraphTooltipContent%>" src="<%=LS.General.PathPrefix()%>images/unknown16.png" style="<%if (incomingProtocol != LS.Models.Helpdesk.IncomingMailProtocol.MicrosoftGraph) {%>display: none;<%}%> cursor: help;" >
                    </td>
                </tr>
                <tr id="incomingMailServerRow" <%if (incomingProtocol == LS.Models.Helpdesk.IncomingMailProtocol.MicrosoftGraph) {%>style="display: none;"<%}%>>
                    <td><label>Incoming mail server:</label></td>
                    <td>
                        <input type="text" id="mailserver2" name="mailserver2" style="width:240px" value="<%=HttpUtility.HtmlEncode(drow["incomingmailserver"])%>" class="required"/>
                        <input type="text" id="serverport2" name="serverport2" class="digits required" style="width: 60px; margin-left: 5px;" value="<%=HttpUtility.HtmlEncode(drow["serverport"])%>"/>
                        <img align="absmiddle" class="infoImageBalloon2" id="exchangeIMAPedit" style="cursor: help; margin-top: 2px; margin-left: 5px; display: none" src="<%=LS.General.PathPrefix()%>images/unknown16.png" width="16" height="16" rel="1This field requires one of these values:<ul><li>Server name</li><li>Server IP</li></ul>"/>
                    </td>
                </tr>
                <tr id="securityRow3" <%if (incomingProtocol == LS.Models.Helpdesk.IncomingMailProtocol.MicrosoftGraph) {%>style="display: none;"<%}%>>
                    <td valign="top"><label>Security:</label></td>
                    <td valign="top" style="height: 30px">
                        <select id="ssl3" name="ssl3">
                            <option value="0" <%if (drow["sslincoming"].ToString() == "0") {%>selected="selected"<%}%>>No security</option>
                            <option value="1" <%if (drow["sslincoming"].ToString() == "1") {%>selected="selected"<%}%>>Explicit TLS/SSL</option>
                            <option value="2" <%if (drow["sslincoming"].ToString() == "2") {%>selected="selected"<%}%>>Implicit TLS/SSL</option>
                        </select>
                    </td>
                </tr>
                <tr class="msGraphEndpointRow" <%if (incomingProtocol != LS.Models.Helpdesk.IncomingMailProtocol.MicrosoftGraph) {%>style="display: none;"<%}%>>
                    <td valign="top"><label>Graph endpoint:</label></td>
                    <td valign="top" style="height: 30px">
                        <select class="stylish" name="graphEndpointIncomingEdit" style="width: 330px">
                            <option value="1" <%if (drow["graphendpointincoming"].ToString() == "1") {%>selected="selected"<%}%>>Default and Government Community Cloud (GCC)</option>
                            <option value="2" <%if (drow["graphendpointincoming"].ToString() == "2") {%>selected="selected"<%}%>>Department of Defense (DoD)</option>
                            <option value="3" <%if (drow["graphendpointincoming"].ToString() == "3") {%>selected="selected"<%}%>>Government Community Cloud High (GCC High)</option>
                            <option value="4" <%if (drow["graphendpointincoming"].ToString() == "4") {%>selected="selected"<%}%>>Germany</option>
                            <option value="5" <%if (drow["graphendpointincoming"].ToString() == "5") {%>selected="selected"<%}%>>China</option>
                        </select>
                    </td>
                </tr>
                <tr class="basicAuthenticationIncomingRow" <%if (incomingProtocol == LS.Models.Helpdesk.IncomingMailProtocol.MicrosoftGraph) {%>style="display: none;"<%}%>>
                    <td valign="top"><label>Authentication:</label></td>
                    <td>
                        <label><input type="checkbox" id="authentication3" name="authentication3" <%if (drow["authenticationincoming"].ToString() == "1" || drow["authenticationincoming"].ToString() == "True") {%>checked="checked"<%}%>/>Server requires authentication</label>
                    </td>
                </tr>
                <tr class="basicAuthenticationIncomingRow" <%if (incomingProtocol == LS.Models.Helpdesk.IncomingMailProtocol.MicrosoftGraph) {%>style="display: none;"<%}%>>
                    <td></td>
                    <td><table border="0" cellspacing="2" cellpadding="0" id="tblauth3">
                        <tr>
                            <td>User:</td>
                            <td><input type="text" id="username3" name="username3" class="required" value="<%=HttpUtility.HtmlEncode(drow["usernameincoming"])%>" <%if (drow["authenticationincoming"].ToString() != "1" && drow["authenticationincoming"].ToString() != "True") {%>disabled="disabled"<%}%>/></td>
                            <td>&nbsp;</td>
                        </tr>
                        <tr>
                            <td>Password:&nbsp;</td>
                            <td><input type="password" id="password3" name="password3" class="required" autocomplete="off" value="<%=drow["passwordincoming"].ToString() == "" ? "" : "*****" %>" <%if (drow["authenticationincoming"].ToString() != "1" && drow["authenticationincoming"].ToString() != "True") {%>disabled="disabled"<%}%>/></td>
                            <td class="frmerrorcontainer" <%if (drow["authenticationincoming"].ToString() != "1" && drow["authenticationincoming"].ToString() != "True") {%>style="display: none;"<%}%>>
                                <input type="checkbox" class="togglePasswordMode3" id="togglepassword3"/>
                                <label for="togglepassword3">Show password</label>
                            </td>
                        </tr>
                    </table></td>
                </tr>
                <tr class="msGraphIncomingRow" <%if (incomingProtocol != LS.Models.Helpdesk.IncomingMailProtocol.MicrosoftGraph) {%>style="display: none;"<%}%>>
                    <td valign="top" class="padding-top-8">Authentication:&nbsp;</td>
                    <td valign="top">
                        <table border="0" cellspacing="2" cellpadding="0">
                            <tr>
                                <td>Application (client) ID:&nbsp;</td>
                                <td><input type="text" name="clientIdIncoming" class="required" value="<%=HttpUtility.HtmlEncode(drow["ClientIdIncoming"])%>"/></td>
                                <td></td>
                            </tr>
                            <tr>
                                <td>Directory (tenant) ID:&nbsp;</td>
                                <td><input type="text" name="tenantIdIncoming" class="required" value="<%=HttpUtility.HtmlEncode(drow["TenantIdIncoming"])%>"/></td>
                                <td></td>
                            </tr>
                            <tr>
                                <td>Client Secret:&nbsp;</td>
                                <td><input type="password" id="clientSecretIncoming" name="clientSecretIncoming" class="required" autocomplete="off" value="<%=drow["ClientSecretIncoming"].ToString() == "" ? "" : "*****" %>"/></td>
                                <td>
                                    <input type="checkbox" class="togglePasswordModeMsGraph" id="togglepassword"/>
                                    <label for="togglepassword">Show password</label>
                                </td>
                            </tr>
                        </table>
                    </td>
                </tr>
                <tr class="extraimapconfig" <%if (incomingProtocol == LS.Models.Helpdesk.IncomingMailProtocol.POP3) {%>style="display: none;"<%}%>>
                    <td><label>Inbox folders&nbsp;<br/>(separated with ';')</label></td>
                    <td>
                        <input type="text" ID="inboxfolders2" name="inboxfolders2" style="width:240px" value="<%=HttpUtility.HtmlEncode(drow["inboxfolders"])%>" class="required"/>
                        <img id="inboxFoldersInfo" class="infoImageBalloon2" style="cursor: help; margin-top: 2px; margin-left: 5px; <%if (drow["incomingmailserver"].ToString() != "imap.gmail.com") {%>display: none;<%}%>" src="/images/unknown16.png" rel="1Use a normal slash to declare subfolders (not a backslash), ex: <b>Inbox/Subfolder</b>." align="absmiddle" width="16" height="16">
                    </td>
                </tr>
                <tr class="extraimapconfig" <%if (incomingProtocol == LS.Models.Helpdesk.IncomingMailProtocol.POP3) {%>style="display: none;"<%}%>>
                    <td><label>Archive folder:&nbsp;</label></td>
                    <td>
                        <input type="text" ID="archivefolder2" name="archivefolder2" style="width:240px" value="<%=HttpUtility.HtmlEncode(drow["archivefolder"])%>" class="required"/>
                    </td>
                </tr>
                <tr class="extraimapconfig" <%if (incomingProtocol == LS.Models.Helpdesk.IncomingMailProtocol.POP3) {%>style="display: none;"<%}%>>
                    <td><label>Ignored folder:&nbsp;</label></td>
                    <td>
                        <input type="text" ID="ignoredfolder2" name="ignoredfolder2" style="width:240px" value="<%=HttpUtility.HtmlEncode(drow["trashfolder"])%>" class="required"/>
                    </td>
                </tr>
                <tr>
                    <td valign="top">
                        <label>Aliases:&nbsp;</label>
                        <br />
                        <a href="#" class="btn" id="addalias" style="margin-left: -3px; margin-top: 7px;"><img alt="" src="<%=LS.General.PathPrefix()%>images/plus.png" align="absbottom" width="10" height="10" style="padding-top: 2px;"/>&nbsp;Add</a>
                    </td>
                    <td valign="top">
                        <table id="aliasestable">
	                        <thead>
		                        <tr>
			                        <th>Displayname</th>
			                        <th>Email address</th>
		                        </tr>
	                        </thead>
	                        <tbody>
		                        <tr>
			                        <td>
				                        <input class="emaildisplayname" type="text" style="width: 160px; float: left;" name="aliasemailname0" id="aliasemailname0" value="<%=HttpUtility.HtmlEncode(tblAliases.Rows.Count > 0 ? tblAliases.Rows[0]["displayname"].ToString() : "")%>"/>
			                        </td>
			                        <td>
				                        <input class="email" type="text" style="width: 160px; float: left;" name="aliasemail0" id="aliasemail0" value="<%=HttpUtility.HtmlEncode(tblAliases.Rows.Count > 0 ? tblAliases.Rows[0]["email"].ToString() : "")%>"/>
			                        </td>
		                        </tr>
                                <%for (int i = 1; i < tblAliases.Rows.Count; i++) {%>
                                    <tr>
			                            <td>
				                            <input class="emaildisplayname" type="text" style="width: 160px; float: left;" name="aliasemailname<%=i%>" id="aliasemailname<%=i%>" value="<%=HttpUtility.HtmlEncode(tblAliases.Rows[i]["displayname"].ToString())%>"/>
			                            </td>
			                            <td>
				                            <input class="email" type="text" style="width: 160px; float: left;" name="aliasemail<%=i%>" id="aliasemail<%=i%>" value="<%=HttpUtility.HtmlEncode(tblAliases.Rows[i]["email"].ToString())%>"/>
			                            </td>
                                        <td>
                                            <a href="#" class="delalias"><img alt="" src="<%=LS.General.PathPrefix()%>images/minus.png" align="absbottom" width="10" height="10"/></a>
                                        </td>
		                            </tr>
                                <%}%>
	                        </tbody>
                        </table>
                        <br class="clear"/>
                        <input type="hidden" id="aliasteller" name="aliasteller" value="<%=tblAliases.Rows.Count%>"/>
                    </td>
                </tr>
            </table>
        </div>
    </div>
        
    <div class="emailacctabdiv" id="emailacctab3div" rel="emailacctab3" style="position: absolute; left: -9999px; margin-left: 10px;">
        <table>
            <tr>
                <td><input type="checkbox" id="nooutgoingmail" name="nooutgoingmail" <%if ((bool)drow["nooutgoing"]) {%>checked="checked"<%}%>/></td>
                <td><label for="nooutgoingmail">No outgoing mailserver</label></td>
            </tr>
        </table>
        <table id="nooutgoingmailmsg" style="<%if (!(bool)drow["nooutgoing"]) {%>display: none;<%}%> padding: 7px;" class="ui-state-highlight ui-corner-all">
            <tr>
                <td><img alt="" src="<%=LS.General.PathPrefix()%>images/warning.gif" width="16" height="16"/></td>
                <td>No mails will be sent from this E-mail account.</td>
            </tr>
        </table>
        <br/>
        <div id="outgoingmaildata" <%if ((bool)drow["nooutgoing"]) {%>style="display: none;"<%}%>>
            <a href="#" id="standardconfigparent2" class="btn"><img alt="" src="<%=LS.General.PathPrefix()%>images/spanner_email.png" align="absbottom" width="16" height="16"/>&nbsp;Select standard configuration</a>
            <br/>
            <br class="clear"/>

            <div style="position: relative;">
                <div id="standardconfig2" style="display: none;">
                    <ul style="list-style: none; padding: 0px; margin: 0px;">
                        <li data-id="1"><img alt="" src="<%=LS.General.PathPrefix()%>images/gmail.png" align="absbottom" width="16" height="16"/>&nbsp;Gmail</li>
                        <li data-id="5"><img alt="" src="<%=LS.General.PathPrefix()%>images/Exchange.jpg" align="absbottom" width="16" height="16"/>&nbsp;Local Exchange (EWS)</li>
                        <li data-id="4"><img alt="" src="<%=LS.General.PathPrefix()%>images/office365.png" align="absbottom" width="16" height="16"/>&nbsp;<%=HttpUtility.HtmlEncode("Microsoft 365")%> / Outlook</li>
                        <li data-id="3"><img alt="" src="<%=LS.General.PathPrefix()%>images/yahoo.png" align="absbottom" width="16" height="16"/>&nbsp;Yahoo! Mail</li>
                        <li data-id="6"><img alt="" src="<%=LS.General.PathPrefix()%>images/yahoo.png" align="absbottom" width="16" height="16"/>&nbsp;Yahoo! Mail Plus</li>
                    </ul>
                </div>
            </div>
            <table cellspacing="0" cellpadding="1">
                <tr>
                    <td valign="top"><label>Protocol:</label></td>
                    <td valign="top">
                         <select id="protocol4" name="protocol4">
                             <option value="1" <%if (outgoingProtocol == LS.Models.Helpdesk.OutgoingMailProtocol.Smtp) {%>selected="selected"<%}%>>SMTP</option>
                             <option value="2" <%if (outgoingProtocol == LS.Models.Helpdesk.OutgoingMailProtocol.ExchangeEWS) {%>selected="selected"<%}%>>Exchange (EWS)</option>
                             <option value="3" <%if (outgoingProtocol == LS.Models.Helpdesk.OutgoingMailProtocol.MicrosoftGraph) {%>selected="selected"<%}%>>Microsoft Graph (REST)</option>
                         </select>
                        <img id="graphTooltipOutgoing" class="graphTooltip"  width="16" height="16" align="absmiddle" title="<%=GraphTooltipContent%>" src="<%=LS.General.PathPrefix()%>images/unknown16.png" style="<%if (outgoingProtocol != LS.Models.Helpdesk.OutgoingMailProtocol.MicrosoftGraph) {%>display: none;<%}%> cursor: help;">
                    </td>
                </tr>
                <tr id="smtpServerRow" <%if (outgoingProtocol == LS.Models.Helpdesk.OutgoingMailProtocol.MicrosoftGraph) {%>style="display: none;"<%}%>>
                    <td><label>SMTP server:</label></td>
                    <td>
                        <input type="text" id="SMTPserver2" name="SMTPserver2" style="width:240px" value="<%=HttpUtility.HtmlEncode(drow["SMTPserver"])%>" class="required"/>
                        <input type="text" id="SMTPport2" name="SMTPport2" class="digits required" style="width: 60px; margin-left: 5px;" value="<%=HttpUtility.HtmlEncode(drow["SMTPport"])%>" />
                        <img align="absmiddle" class="infoImageBalloon2" id="exchangeSMTPedit" style="cursor: help; margin-top: 2px; margin-left: 5px; display: none" src="<%=LS.General.PathPrefix()%>images/unknown16.png" width="16" height="16" rel="1This field requires one of these values:<ul><li>Server name</li><li>Server IP</li></ul>"/>
                    </td>
                </tr>
                <tr><td></td>
                <tr id="securityRow4" <%if (outgoingProtocol == LS.Models.Helpdesk.OutgoingMailProtocol.MicrosoftGraph) {%>style="display: none;"<%}%>>
                    <td valign="top"><label>Security:</label></td>
                    <td valign="top" style="height: 30px">
                        <select id="ssl4" name="ssl4">
                            <option value="0" <%if (drow["ssloutgoing"].ToString() == "0") {%>selected="selected"<%}%>>No security</option>
                            <option value="1" <%if (drow["ssloutgoing"].ToString() == "1") {%>selected="selected"<%}%>>Explicit TLS/SSL</option>
                            <option value="2" <%if (drow["ssloutgoing"].ToString() == "2") {%>selected="selected"<%}%>>Implicit TLS/SSL</option>
                        </select>
                    </td>
                </tr>
                <tr class="msGraphEndpointOutgoingRow" <%if (outgoingProtocol != LS.Models.Helpdesk.OutgoingMailProtocol.MicrosoftGraph) {%>style="display: none;"<%}%>>
                    <td valign="top"><label>Graph endpoint:</label></td>
                    <td valign="top" style="height: 30px">
                        <select class="stylish" id="graphEndpointOutgoingEdit" name="graphEndpointOutgoingEdit" style="width: 330px">
                            <option value="1" <%if (drow["graphendpointoutgoing"].ToString() == "1") {%>selected="selected"<%}%>>Default and Government Community Cloud (GCC)</option>
                            <option value="2" <%if (drow["graphendpointoutgoing"].ToString() == "2") {%>selected="selected"<%}%>>Department of Defense (DoD)</option>
                            <option value="3" <%if (drow["graphendpointoutgoing"].ToString() == "3") {%>selected="selected"<%}%>>Government Community Cloud High (GCC High)</option>
                            <option value="4" <%if (drow["graphendpointoutgoing"].ToString() == "4") {%>selected="selected"<%}%>>Germany</option>
                            <option value="5" <%if (drow["graphendpointoutgoing"].ToString() == "5") {%>selected="selected"<%}%>>China</option>
                        </select>
                    </td>
                </tr>
                <tr  class="basicAuthenticationOutgoingRow" <%if (outgoingProtocol == LS.Models.Helpdesk.OutgoingMailProtocol.MicrosoftGraph) {%>style="display: none;"<%}%>>
                    <td valign="top"><label>Authentication:</label></td>
                    <td>
                        <label><input type="checkbox" id="authentication4" name="authentication4" <%if (drow["authenticationoutgoing"].ToString() == "1" || drow["authenticationoutgoing"].ToString() == "True") {%>checked="checked"<%}%>/>Server requires authentication</label>
                    </td>
                </tr>
                <tr class="basicAuthenticationOutgoingRow" <%if (outgoingProtocol == LS.Models.Helpdesk.OutgoingMailProtocol.MicrosoftGraph) {%>style="display: none;"<%}%>>
                    <td></td>
                    <td>
                        <table border="0" cellspacing="2" cellpadding="0" id="tblauth4">
                        <tr>
                            <td>User:</td>
                            <td><input type="text" id="username4" name="username4" class="required" value="<%=HttpUtility.HtmlEncode(drow["usernameoutgoing"])%>" <%if (drow["authenticationoutgoing"].ToString() != "1" && drow["authenticationoutgoing"].ToString() != "True") {%>disabled="disabled"<%}%>/></td>
                            <td>&nbsp;</td>
                        </tr>
                        <tr>
                            <td>Password:&nbsp;</td>
                            <td><input type="password" id="password4" name="password4" class="required" autocomplete="off" value="<%=drow["passwordoutgoing"].ToString() == "" ? "" : "*****" %>" <%if (drow["authenticationoutgoing"].ToString() != "1" && drow["authenticationoutgoing"].ToString() != "True") {%>disabled="disabled"<%}%>/></td>
                            <td class="frmerrorcontainer" <%if (drow["authenticationoutgoing"].ToString() != "1" && drow["authenticationoutgoing"].ToString() != "True") {%>style="display: none;"<%}%>>
                                <input type="checkbox" class="togglePasswordMode4" id="togglepassword4"/>
                                <label for="togglepassword4">Show password</label>
                            </td>
                        </tr>
                    </table>
                    </td>
                </tr>
                <tr class="msGraphOutgoingRow" <%if (outgoingProtocol != LS.Models.Helpdesk.OutgoingMailProtocol.MicrosoftGraph) {%>style="display: none;"<%}%>>
                    <td valign="top" class="padding-top-8"><label>Authentication:</label></td>
                    <td valign="top">
                        <table border="0" cellspacing="2" cellpadding="0">
                            <tr>
                                <td>Application (client) ID:&nbsp;</td>
                                <td><input type="text" name="clientIdOutgoing" class="required" value="<%=HttpUtility.HtmlEncode(drow["ClientIdOutgoing"])%>"/></td>
                                <td></td>
                            </tr>
                            <tr>
                                <td>Directory (tenant) ID:&nbsp;</td>
                                <td><input type="text" name="tenantIdOutgoing" class="required" value="<%=HttpUtility.HtmlEncode(drow["TenantIdOutgoing"])%>"/></td>
                                <td></td>
                            </tr>
                            <tr>
                                <td>Client Secret:&nbsp;</td>
                                <td><input type="password" id="clientSecretOutgoing" name="clientSecretOutgoing" class="required" autocomplete="off" value="<%=HttpUtility.HtmlEncode(drow["ClientSecretOutgoing"].ToString() == "" ? "" : "*****")%>" /></td>
                                <td>
                                    <input type="checkbox" class="togglePasswordModeMsGraph" id="togglepassword2"/>
                                    <label for="togglepassword">Show password</label>
                                </td>
                            </tr>
                        </table>
                    </td>
                </tr>
            </table>
        </div>
    </div>
        <input type="hidden" id="teams" name="teams"/>  
   </form>
</asp:Content>
