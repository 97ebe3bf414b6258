/*
 * Builds the markup for a popup form that adds an e-mail account, with three tabs: general
 * settings, incoming mail and outgoing mail. RenderAddemailaccountfrm writes the whole form as one
 * HTML string. It fills in server-side controls taken by index from a container, and
 * RenderControlHtml turns each of those controls into a string. BuildControlForm2 creates the
 * HtmlForm that hosts the popup: it assigns the Form2 field, sets the form's class and size, and
 * hands its rendering to RenderForm2. The static layout and the containers must keep the same
 * control order, because the form matches every slot to a control by position.
 */
using System.Collections.Generic;
using System.IO;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using LS.CustomControls;

public partial class configuration_HelpdeskEmail_HelpdeskEmailActions
{
    /// <summary>
    /// Renders one control and its children into a string, so the result can be joined into a
    /// larger markup string instead of going straight to the response. The control's own Render
    /// logic produces the output, so any state it needs, such as Text or attributes, must be set
    /// before this is called. The string holds only what RenderControl emits for that control,
    /// nothing else.
    /// </summary>
    private static string RenderControlHtml(Control control)
    {
        // Both writers are disposed when the block ends. HtmlTextWriter wraps the StringWriter, so
        // the inner using block closes first and the StringWriter is still readable when ToString
        // runs inside it.
        using (StringWriter stringWriter = new StringWriter())
        using (HtmlTextWriter htmlWriter = new HtmlTextWriter(stringWriter))
        {
            // RenderControl writes the control's opening tag, attributes, children and closing tag
            // through the supplied writer. Nothing goes to the page response here.
            control.RenderControl(htmlWriter);
            // HtmlTextWriter can hold text it has not yet passed to the underlying StringWriter.
            // Flushing before reading makes sure the returned string holds the full markup rather
            // than a truncated piece.
            htmlWriter.Flush();
            // Taken inside the using block so the buffer is read before disposal. The result is
            // plain markup text that the caller concatenates as-is.
            return stringWriter.ToString();
        }
    }

    /// <summary>
    /// Writes the full add-account form in a single writer.Write call: a tab bar, a
    /// general-settings panel, an incoming-mail panel and an outgoing-mail panel.
    /// parameterContainer must hold at least seventeen child controls in a fixed order. Index 0 is
    /// the display name and 1 the e-mail address. Indexes 2 and 3 share the incoming-server cell, 4
    /// is the incoming Graph endpoint, 5 to 7 are incoming authentication, user and password, and 8
    /// to 10 are the inbox, archive and ignored folders. Indexes 11 and 12 share the SMTP-server
    /// cell, 13 is the outgoing Graph endpoint, and 14 to 16 are outgoing authentication, user and
    /// password. A shorter collection makes the indexer throw before anything is written.
    /// </summary>
    private void RenderAddemailaccountfrm(HtmlTextWriter writer, Control parameterContainer)
    {
        writer.Write(@"
       
       <div class=""scanningblock"" style=""width:100%;"">
        <div id=""SelectServerTab"" style=""margin-top: 0px;width:100%"">
            <div class=""menubar"">
                <div id=""menuheader"">
                    <div>
                        " + new LS.CustomControls.LsTabsControl()
         {
             // The tabs object is joined into the string directly, so what appears is whatever its
             // ToString returns. Names, Icons and Ids are parallel lists matched by index:
             // "General settings" goes with email_edit.png and emailacctab1. Selected uses the
             // first name, which matches the first panel being the only one placed on-screen at
             // load. Adding a tab means extending all three lists and adding a panel whose rel
             // equals the new id.
             ID = "addemailaccountTabs",
             Selected = "General settings",
             CustomStyle = "float: left;",
             Names = new List<string> { "General settings", "Incoming", "Outgoing" },
             Icons = new List<string> { "email_edit.png", "email_come.png", "email_go.png" },
             Ids = new List<string> { "emailacctab1", "emailacctab2", "emailacctab3" }
         }
         + @"
                        <div>
                            <img align=""absmiddle"" class=""infoImageBalloon2"" style=""cursor: help; margin-top: 2px; margin-left: 5px;"" src=""" + LS.General.PathPrefix() + @"images/unknown16.png"" width=""16"" height=""16"" rel=""1<table class='configtable' style='white-space: nowrap;'><thead><tr><th>Protocol</th><th>No encryption port</th><th>TLS/SSL Explicit port</th><th>TLS/SSL Implicit port</th></tr></thead><tbody><tr><td>POP3</td><td>110</td><td>110</td><td>995</td></tr><tr><td>IMAP</td><td>143</td><td>143</td><td>993</td></tr><tr><td>SMTP</td><td>25 or 587</td><td>25 or 587</td><td>465</td></tr></tbody></table>""/>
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
       
    <div class=""emailacctabdiv"" id=""emailacctab1div"" rel=""emailacctab1"" style=""margin-left: 10px;"">
        <table cellpadding=""1"" cellspacing=""0"">
            <tr>
                <td valign=""top""><label>Displayname:&nbsp;</label></td>
                <td valign=""top"">" + RenderControlHtml(parameterContainer.Controls[0]) + @"</td>
            </tr>
            <tr>
                <td valign=""top""><label>E-mail address:&nbsp;</label></td>
                <td valign=""top"">" + RenderControlHtml(parameterContainer.Controls[1]) + @"</td>
            </tr>
        </table>
    </div>
       
    <div class=""emailacctabdiv"" id=""emailacctab2div"" rel=""emailacctab2"" style=""position: absolute; left: -9999px; margin-left: 10px;"">
        <table>
            <tr>
                <td><input type=""checkbox"" id=""noincomingmail"" name=""noincomingmail""/></td>
                <td><label for=""noincomingmail"">No incoming mailserver</label></td>
            </tr>
        </table>
        <table id=""noincomingmailmsg"" style=""display: none; padding: 7px;"" class=""ui-state-highlight ui-corner-all"">
            <tr>
                <td><img alt="""" src=""" + LS.General.PathPrefix() + @"images/warning.gif"" width=""16"" height=""16""/></td>
                <td>Mails to this E-mail account won't be processed.</td>
            </tr>
        </table>
        <br/>
        <div id=""incomingmaildata"">
            <a href=""#"" id=""standardconfigparent"" class=""btn""><img alt="""" src=""" + LS.General.PathPrefix() + @"images/spanner_email.png"" align=""absbottom"" width=""16"" height=""16""/>&nbsp;Select standard configuration</a>
            <img id=""gmaillesssecure"" align=""absmiddle"" class=""infoImageBalloon2"" style=""cursor: help; margin-top: 2px; margin-left: 5px; display: none;"" src=""" + LS.General.PathPrefix() + @"images/unknown16.png"" width=""16"" height=""16"" rel=""1When using Gmail, 2-Step Verification needs to be enabled and you need to use an app password.<br/>Please follow <a href='https://www.ralvorix.com/knowledgebase/gmail-configuration' target='_blank'>this link</a> to learn more.<br/><br/><img width='600' alt='' src='" + LS.General.PathPrefix() + @"images/google-app-password.png'/>""/>
            <br/>
            <br class=""clear""/>

            <div style=""position: relative;"">
                <div id=""standardconfig"" style=""display: none;"">
                    <ul style=""list-style: none; padding: 0px; margin: 0px;"">
                        <li data-id=""1""><img alt="""" src=""" + LS.General.PathPrefix() + @"images/gmail.png"" align=""absbottom"" width=""16"" height=""16""/>&nbsp;Gmail</li>
                        <li data-id=""5""><img alt="""" src=""" + LS.General.PathPrefix() + @"images/Exchange.jpg"" align=""absbottom"" width=""16"" height=""16""/>&nbsp;Local Exchange (EWS)</li>
                        <li data-id=""4""><img alt="""" src=""" + LS.General.PathPrefix() + @"images/office365.png"" align=""absbottom"" width=""16"" height=""16""/>&nbsp;" + HttpUtility.HtmlEncode("Microsoft 365") + @" / Outlook.com</li>
                        <li data-id=""3""><img alt="""" src=""" + LS.General.PathPrefix() + @"images/yahoo.png"" align=""absbottom"" width=""16"" height=""16""/>&nbsp;Yahoo! Mail</li>
                        <li data-id=""6""><img alt="""" src=""" + LS.General.PathPrefix() + @"images/yahoo.png"" align=""absbottom"" width=""16"" height=""16""/>&nbsp;Yahoo! Mail Plus</li>
                    </ul>
                </div>
            </div>

            <table cellspacing=""0"" cellpadding=""1"">
                <tr>
                    <td valign=""top""><label>Protocol:</label></td>
                    <td valign=""top"">
                        <select id=""protocol"" name=""protocol"" style=""width: 180px;"">
                            <option value=""1"">POP3</option>
                            <option value=""2"" selected=""selected"">IMAP</option>
                            <option value=""3"">Exchange (EWS)</option>
                            <option value=""4"">Microsoft Graph (REST)</option>
                        </select>
                        <img id=""graphTooltipIncoming"" class=""graphTooltip""  width=""16"" height=""16"" align=""absmiddle"" title=""" + GraphTooltipContent + @""" src=""" + LS.General.PathPrefix() + @"images/unknown16.png"" style=""cursor: help; display: none"" >
                    </td>
                </tr>
                <tr id=""incomingMailServerRow"">
                    <td valign=""top""><label>Incoming mail server:</label></td>
                    <td valign=""top"">
                        " + RenderControlHtml(parameterContainer.Controls[2]) + @"
                        " + RenderControlHtml(parameterContainer.Controls[3]) + @"
                        <img align=""absmiddle"" class=""infoImageBalloon2"" id=""exchangeIMAP"" style=""cursor: help; margin-top: 2px; margin-left: 5px; display: none"" src=""" + LS.General.PathPrefix() + @"images/unknown16.png"" width=""16"" height=""16"" rel=""1This field requires one of these values:<ul><li>Server name</li><li>Server IP</li></ul>""/>
                    </td>
                </tr>
                <tr id=""securityRow"">
                    <td valign=""top""><label>Security:</label></td>
                    <td valign=""top"" style=""height: 30px"">
                        <select id=""ssl"" name=""ssl"">
                            <option value=""0"">No security</option>
                            <option value=""1"">Explicit TLS/SSL</option>
                            <option value=""2"">Implicit TLS/SSL</option>
                        </select>
                    </td>
                </tr>
                <tr class=""display-none msGraphEndpointRow"">
                    <td valign=""top""><label>Graph endpoint:</label></td>
                    <td valign=""top"" style=""height: 30px"">
                        " + RenderControlHtml(parameterContainer.Controls[4]) + @"
                    </td>
                </tr>
                <tr class=""basicAuthenticationIncomingRow"">
                    <td valign=""top"">Authentication:&nbsp;</td>
                    <td valign=""top"">" + RenderControlHtml(parameterContainer.Controls[5]) + @"</td>
                </tr>
                <tr class=""basicAuthenticationIncomingRow"">
                    <td valign=""top""></td>
                    <td valign=""top""><table border=""0"" cellspacing=""2"" cellpadding=""0"" id=""tblauth"">
                        <tr>
                            <td>User:</td>
                            <td>" + RenderControlHtml(parameterContainer.Controls[6]) + @"</td>
                            <td>&nbsp;</td>
                        </tr>
                        <tr>
                            <td>Password:&nbsp;</td>
                            <td>" + RenderControlHtml(parameterContainer.Controls[7]) + @"</td>
                            <td class=""frmerrorcontainer"" style=""display: none;"">
                                <input type=""checkbox"" class=""togglePasswordMode"" id=""togglepassword""/>
                                <label for=""togglepassword"">Show password</label>
                            </td>
                        </tr>
                    </table></td>
                </tr>
                <tr class=""display-none msGraphIncomingRow"">
                    <td valign=""top"" class=""padding-top-8"">Authentication:&nbsp;</td>
                    <td valign=""top"">
                        <table border=""0"" cellspacing=""2"" cellpadding=""0"">
                            <tr>
                                <td>Application (client) ID:&nbsp;</td>
                                <td><input type=""text"" name=""clientIdIncoming"" class=""required""/></td>
                                <td></td>
                            </tr>
                            <tr>
                                <td>Directory (tenant) ID:&nbsp;</td>
                                <td><input type=""text"" name=""tenantIdIncoming"" class=""required""/></td>
                                <td></td>
                            </tr>
                            <tr>
                                <td>Client Secret:&nbsp;</td>
                                <td><input type=""password"" id=""clientSecretIncoming"" name=""clientSecretIncoming"" class=""required"" autocomplete=""off""/></td>
                                <td>
                                    <input type=""checkbox"" class=""togglePasswordModeMsGraph"" id=""togglepassword""/>
                                    <label for=""togglepassword"">Show password</label>
                                </td>
                            </tr>
                        </table>
                    </td>
                </tr>
                <tr class=""extraimapconfig"">
                    <td valign=""top""><label>Inbox folders:&nbsp;<br/>(separated with ';')</label></td>
                    <td valign=""top"">
                        " + RenderControlHtml(parameterContainer.Controls[8]) + @"
                        <img id=""inboxFoldersInfo"" class=""infoImageBalloon2"" style=""cursor: help; margin-top: 2px; margin-left: 5px; display: none;"" src=""/images/unknown16.png"" rel=""1Use a normal slash to declare subfolders (not a backslash), ex: <b>Inbox/Subfolder</b>."" align=""absmiddle"" width=""16"" height=""16"">
                    </td>
                </tr>
                <tr class=""extraimapconfig"">
                    <td><label>Archive folder:&nbsp;</label></td>
                    <td>
                        " + RenderControlHtml(parameterContainer.Controls[9]) + @"
                    </td>
                </tr>
                <tr class=""extraimapconfig"">
                    <td valign=""top""><label>Ignored folder:&nbsp;</label></td>
                    <td valign=""top"">
                        " + RenderControlHtml(parameterContainer.Controls[10]) + @"
                    </td>
                </tr>
                <tr>
                    <td valign=""top"">
                        <label>Aliases:&nbsp;</label>
                        <br/>
                        <a href=""#"" class=""btn"" id=""addalias"" style=""margin-left: -3px; margin-top: 7px;""><img alt="""" src=""" + LS.General.PathPrefix() + @"images/plus.png"" align=""absbottom"" width=""10"" height=""10"" style=""padding-top: 2px;""/>&nbsp;Add</a>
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
                                        <input class=""emaildisplayname"" type=""text"" style=""width: 160px; float: left;"" name=""aliasemailname0"" id=""aliasemailname0""/>
                                    </td>
                                    <td>
                                        <input class=""email"" type=""text"" style=""width: 160px; float: left;"" name=""aliasemail0"" id=""aliasemail0""/>
                                    </td>
                                </tr>
                            </tbody>
                        </table>
                        <br class=""clear""/>
                        <input type=""hidden"" id=""aliasteller"" name=""aliasteller"" value=""0""/>
                    </td>
                </tr>
            </table>
        </div>
    </div>
    
    <div class=""emailacctabdiv"" id=""emailacctab3div"" rel=""emailacctab3"" style=""position: absolute; left: -9999px; margin-left: 10px;"">
        <table>
            <tr>
                <td><input type=""checkbox"" id=""nooutgoingmail"" name=""nooutgoingmail""/></td>
                <td><label for=""nooutgoingmail"">No outgoing mailserver</label></td>
            </tr>
        </table>
        <table id=""nooutgoingmailmsg"" style=""display: none; padding: 7px;"" class=""ui-state-highlight ui-corner-all"">
            <tr>
                <td><img alt="""" src=""" + LS.General.PathPrefix() + @"images/warning.gif"" width=""16"" height=""16""/></td>
                <td>No mails will be sent from this E-mail account.</td>
            </tr>
        </table>
        <br/>
        <div id=""outgoingmaildata"">
            <a href=""#"" id=""standardconfigparent2"" class=""btn""><img alt="""" src=""" + LS.General.PathPrefix() + @"images/spanner_email.png"" align=""absbottom"" width=""16"" height=""16""/>&nbsp;Select standard configuration</a>
            <br/>
            <br class=""clear""/>

            <div style=""position: relative;"">
                <div id=""standardconfig2"" style=""display: none;"">
                    <ul style=""list-style: none; padding: 0px; margin: 0px;"">
                        <li data-id=""1""><img alt="""" src=""" + LS.General.PathPrefix() + @"images/gmail.png"" align=""absbottom"" width=""16"" height=""16""/>&nbsp;Gmail</li>
                        <li data-id=""5""><img alt="""" src=""" + LS.General.PathPrefix() + @"images/Exchange.jpg"" align=""absbottom"" width=""16"" height=""16""/>&nbsp;Local Exchange (EWS)</li>
                        <li data-id=""4""><img alt="""" src=""" + LS.General.PathPrefix() + @"images/office365.png"" align=""absbottom"" width=""16"" height=""16""/>&nbsp;" + HttpUtility.HtmlEncode("Microsoft 365") + @" / Outlook</li>
                        <li data-id=""3""><img alt="""" src=""" + LS.General.PathPrefix() + @"images/yahoo.png"" align=""absbottom"" width=""16"" height=""16""/>&nbsp;Yahoo! Mail</li>
                        <li data-id=""6""><img alt="""" src=""" + LS.General.PathPrefix() + @"images/yahoo.png"" align=""absbottom"" width=""16"" height=""16""/>&nbsp;Yahoo! Mail Plus</li>
                    </ul>
                </div>
            </div>

            <table cellspacing=""0"" cellpadding=""1"">
                <tr>
                    <td valign=""top""><label>Protocol:</label></td>
                    <td valign=""top"">
                        <select id=""protocol2"" name=""protocol2"">
                            <option value=""1"">SMTP</option>
                            <option value=""2"">Exchange (EWS)</option>
                            <option value=""3"">Microsoft Graph (REST)</option>
                        </select>
                        <img id=""graphTooltipOutgoing"" class=""graphTooltip""  width=""16"" height=""16"" align=""absmiddle"" title=""" + GraphTooltipContent + @""" src=""" + LS.General.PathPrefix() + @"images/unknown16.png"" style=""cursor: help; display: none"" >
                    </td>
                </tr>
                <tr id=""smtpServerRow"">
                    <td valign=""top""><label>SMTP server:</label></td>
                    <td valign=""top"">
                        " + RenderControlHtml(parameterContainer.Controls[11]) + @"
                        " + RenderControlHtml(parameterContainer.Controls[12]) + @"
                        <img align=""absmiddle"" class=""infoImageBalloon2"" id=""exchangeSMTP"" style=""cursor: help; margin-top: 2px; margin-left: 5px; display: none"" src=""" + LS.General.PathPrefix() + @"images/unknown16.png"" width=""16"" height=""16"" rel=""1This field requires one of these values:<ul><li>Server name</li><li>Server IP</li></ul>""/>
                    </td>
                </tr>
                <tr id=""securityRow2"">
                    <td valign=""top""><label>Security:</label></td>
                    <td valign=""top"" style=""height: 30px"">
                        <select id=""ssl2"" name=""ssl2"">
                            <option value=""0"">No security</option>
                            <option value=""1"">Explicit TLS/SSL</option>
                            <option value=""2"">Implicit TLS/SSL</option>
                        </select>
                    </td>
                </tr>
                <tr class=""display-none msGraphEndpointOutgoingRow"">
                    <td valign=""top""><label>Graph endpoint:</label></td>
                    <td valign=""top"" style=""height: 30px"">
                        " + RenderControlHtml(parameterContainer.Controls[13]) + @"
                    </td>
                </tr>
                <tr class=""basicAuthenticationOutgoingRow"">
                    <td valign=""top"">Authentication:&nbsp;</td>
                    <td valign=""top"">" + RenderControlHtml(parameterContainer.Controls[14]) + @"</td>
                </tr>
                <tr class=""basicAuthenticationOutgoingRow"">
                    <td valign=""top""></td>
                    <td valign=""top""><table border=""0"" cellspacing=""2"" cellpadding=""0"" id=""tblauth2"">
                        <tr>
                            <td>User:</td>
                            <td>" + RenderControlHtml(parameterContainer.Controls[15]) + @"</td>
                            <td>&nbsp;</td>
                        </tr>
                        <tr>
                            <td>Password:&nbsp;</td>
                            <td>" + RenderControlHtml(parameterContainer.Controls[16]) + @"</td>
                            <td class=""frmerrorcontainer"" style=""display: none;"">
                                <input type=""checkbox"" class=""togglePasswordMode2"" id=""togglepassword2""/>
                                <label for=""togglepassword2"">Show password</label>
                            </td>
                        </tr>
                    </table></td>
                </tr>
                <tr class=""display-none msGraphOutgoingRow"">
                    <td valign=""top"" class=""padding-top-8""><label>Authentication:</label></td>
                    <td valign=""top"">
                        <table border=""0"" cellspacing=""2"" cellpadding=""0"">
                            <tr>
                                <td>Application (client) ID:&nbsp;</td>
                                <td><input type=""text"" name=""clientIdOutgoing"" class=""required""/></td>
                                <td></td>
                            </tr>
                            <tr>
                                <td>Directory (tenant) ID:&nbsp;</td>
                                <td><input type=""text"" name=""tenantIdOutgoing"" class=""required""/></td>
                                <td></td>
                            </tr>
                            <tr>
                                <td>Client Secret:&nbsp;</td>
                                <td><input type=""password"" id=""clientSecretOutgoing"" name=""clientSecretOutgoing"" class=""required"" autocomplete=""off""/></td>
                                <td>
                                    <input type=""checkbox"" class=""togglePasswordModeMsGraph"" id=""togglepassword2""/>
                                    <label for=""togglepassword2"">Show password</label>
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

    /// <summary>
    /// Marks the builder as non-user code, so the debugger steps over it by default and breakpoints
    /// inside behave accordingly.
    /// </summary>
    [System.Diagnostics.DebuggerNonUserCode()]
    private global::System.Web.UI.HtmlControls.HtmlForm BuildControlForm2()
    {
        // Assigns the Form2 field before returning, so other members of the class can reach the
        // same instance through the field and through the return value.
        Form2 = new global::System.Web.UI.HtmlControls.HtmlForm();
        // The ID is the control's server-side identifier and becomes the basis of its client id
        // when the form renders.
        Form2.ID = "Form2";
        // HtmlForm exposes arbitrary attributes through IAttributeAccessor. Setting class this way
        // emits it verbatim on the form tag, which is where the popup styling hooks in.
        global::System.Web.UI.IAttributeAccessor qaddemailaccountfrm = ((global::System.Web.UI.IAttributeAccessor)(Form2));
        ((global::System.Web.UI.IAttributeAccessor)(qaddemailaccountfrm)).SetAttribute("class", "frmConfigPopup");
        // The style attribute fixes the popup width at 520px and a minimum height of 450px, while
        // letting the height grow with the content of whichever tab is showing.
        global::System.Web.UI.IAttributeAccessor styleBuilder = ((global::System.Web.UI.IAttributeAccessor)(Form2));
        ((global::System.Web.UI.IAttributeAccessor)(styleBuilder)).SetAttribute("style", "width:520px; height: auto;  min-height: 450px;");
        // Registering a render delegate makes ASP.NET call RenderForm2 to produce the form's
        // children instead of rendering the Controls collection the usual way. RenderForm2 is what
        // decides the form's inner markup.
        Form2.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(RenderForm2));
        // The same instance stored in Form2 is returned, so the caller and the field share one
        // form object.
        global::System.Web.UI.HtmlControls.HtmlForm form = Form2;
        return form;
    }
}
