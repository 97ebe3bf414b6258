<%@ Page Language="C#" AutoEventWireup="true" CodeFile="General.aspx.cs" Inherits="User_Tabs_Office365_General" EnableViewState="false" %>
<%@ Import Namespace="System.Collections.Generic" %>
<%@ Import Namespace="System.Linq" %>
<%@ Import Namespace="System.Reflection" %>
<%@ Import Namespace="LS.Controllers" %>
<%@ Import Namespace="LS.Enums" %>
<%@ Import Namespace="LS.Models.Office365" %>

<div data-parent-id="<%: (int)UserDataType.Office365 %>" data-id="<%: (int)Office365UserDataType.General %>" class="userdataTab">
    <div class="cbar" style="margin-left: 0px; margin-bottom: 0px; margin-top: -1px;">
        <img src="<%= LS.General.PathPrefix() %>images/<%: Office365UserDataTypeMethods.GetIcon(Office365UserDataType.General) %>" alt="" width="16" height="16" hspace="1" align="absbottom" />&nbsp;
        <%: "Microsoft 365" %> Information
        <span id="lastuserscan" class="lastuserscan">
            <% if (Office365UserData != null)
               { %>
                    &nbsp;-&nbsp;
                    Last scan attempt:&nbsp;<%: Office365UserData.Organization.LastScan.ToString(LS.User.Current().DateTimeFormat) %>
            <% } %>
        </span>
    </div>
    <% if (!((LS.License)CacheController.GetFromCache(CacheItem.License)).HasAccessToFeatures())
       {
           Server.Execute(LS.General.PathPrefix() + "FeatureError.aspx?assetpage=1&feature=" + (int)Feature.Office365);
       }
       else if (Office365UserData != null)
       {
           int k = 0; %>
        <div class="cbar" style="margin: -1px 0px 0px 0px;"><img src="<%= LS.General.PathPrefix() %>images/user.png" alt="" width="16" height="16" hspace="1" align="absbottom" />&nbsp;User Information</div>
        <% List<PropertyInfo> userProperties = Office365UserData.GetType().GetProperties().OrderBy(x => x.Name).ToList(); %>
        <table class="wrapa" border="0" cellspacing="0" cellpadding="2">
            <tr>
                <td valign="top">
                    <table width="100%" border="0" cellpadding="2" cellspacing="0" >
                        <% foreach (PropertyInfo property in userProperties)
                           {
                               object value = property.GetValue(Office365UserData, null);
                               string name = property.Name;
                               if (value == null || string.IsNullOrEmpty(value.ToString()) || name == "UserId" || name == "Groups" || name == "Licenses" || name == "AssignedPlans" || name == "Domain" || name == "Mailboxes" || name == "Organization" || name == "ManagerUserdomain" || name == "ManagerUsername" || name == "OrganizationId")
                                   continue;
                               if (name == "ManagerUpn" && !string.IsNullOrEmpty(Office365UserData.ManagerDisplayName))
                                   continue;
                               if (name == "IsGlobalAdministrator" && !(bool)value)
                                   continue;
                               if (name == "RefreshTokensValidFromDateTime")
                                   name = "RefreshTokensValidFrom";
                               if (k++ % 10 == 0)
                               { %>
                    </table>
                </td>
                <td valign="top" class="stipleft">
                    <table width="100%" border="0" cellpadding="2" cellspacing="0" >   
                            <% } %>
                            <tr>
                                <td width="95" align="right" valign="top" style="white-space: nowrap;">
                                    <strong><%: name == "ManagerUpn" || name == "ManagerDisplayName" ? "Manager" : LS.Strings.CamelCaseSplit(name) %>:</strong>&nbsp;
                                </td>
                                <td align="left" class="stippel" style="<% if (name == "DistinguishedName") { %>white-space: normal; max-width: 400px; word-wrap: break-word;<% } else { %>white-space: nowrap;<% } %>">
                                    
                                       <% if (name == "IsGlobalAdministrator")
                                          { %>
                                        <img alt="" src="<%= LS.General.PathPrefix() %>images/administrator.png" width="16" height="16" align="absbottom"/>&nbsp;
                                    <% }
                                          else if (name == "PasswordPolicies" && value.ToString() == "DisableStrongPassword")
                                          { %>
                                        <img alt="" src="<%= LS.General.PathPrefix() %>images/sign_error.png" width="16" height="16" align="absbottom"/>&nbsp;
                                    <% }
                                          else if (name == "AccountEnabled" && (bool)value)
                                          { %>
                                        <img alt="" src="<%= LS.General.PathPrefix() %>images/check-circle.png" width="16" height="16" align="absbottom"/>&nbsp;
                                    <% }
                                          if (property.PropertyType == typeof(bool?) || property.PropertyType == typeof(bool))
                                          { %><%: (bool)value ? "yes" : "no" %>
                                    <% }
                                          else if (property.PropertyType == typeof(DateTime?) || property.PropertyType == typeof(DateTime))
                                          { %><%: ((DateTime)value).ToString(LS.User.Current().DateTimeFormat) %>
                                    <% }
                                          else if (name == "Mail")
                                          { %>
                                        <a href="mailto:<%: value %>"><%: value %></a>
                                    <% }
                                          else if (name == "Department")
                                          { %>
                                        <a href="<%= LS.General.PathPrefix() %>Report/report.aspx?det=web50Office365Department&title=Office365%20Department:%20<%= HttpUtility.UrlEncode(value.ToString()) %>&@tenantid=<%= HttpUtility.UrlEncode(Office365UserData.Organization.TenantId.ToString()) %>&@department=<%= HttpUtility.UrlEncode(value.ToString()) %>" title="<%: value %>"><%: value %></a>
                                    <% }
                                          else if (name == "ManagerDisplayName")
                                          {
                                              if (!string.IsNullOrEmpty(Office365UserData.ManagerUserdomain) && !string.IsNullOrEmpty(Office365UserData.ManagerUsername))
                                              { %>
                                            <a href="<%= LS.General.PathPrefix() %>User.aspx?username=<%= HttpUtility.UrlEncode(Office365UserData.ManagerUsername) %>&userdomain=<%= HttpUtility.UrlEncode(Office365UserData.ManagerUserdomain) %>" class="popup" rel="u||<%= HttpUtility.UrlEncode(Office365UserData.ManagerUserdomain) %>||<%= HttpUtility.UrlEncode(Office365UserData.ManagerUsername) %>" style="color: light-dark(var(--global-blue-60), var(--global-cyan-40));"><%: Office365UserData.ManagerDisplayName %></a>
                                        <% }
                                              else
                                              { %><%: Office365UserData.ManagerDisplayName %>
                                        <% }
                                          }
                                          else if (name == "PasswordProfile")
                                          {
                                              string[] parts = value.ToString().Split(',');
                                              string lastPart = parts.Last();
                                              foreach (string part in parts)
                                              {
                                                  if (part.Equals(lastPart))
                                                  { %><%: part %> <br/>

                                            <% }
                                                  else
                                                  { %><%: part %>, <br/>
                                            <% }
                                              }
                                          }
                                          else
                                          { %><%: value %>    
                                <% } %>
                                </td>
                            </tr>
                        <% } %>
                    </table>
                </td>
            </tr>
        </table>
        <br/>
        <% if (Office365UserData.Organization != null || Office365UserData.Domain != null)
           { %>
            <table width="100%" border="0" cellspacing="0" cellpadding="0">
                <tr>
                    <td valign="top">
                        <% if (Office365UserData.Organization != null)
                           {
                               k = 0; %>
                            <div class="cbar" style="margin-left: 0px; margin-bottom: 0px;"><img src="<%= LS.General.PathPrefix() %>images/office365_16.png" alt="" width="16" height="16" hspace="1" align="absbottom" />&nbsp;Organization</div>
                            <table class="wrapa" border="0" cellspacing="0" cellpadding="2">
                                <tr>
                                    <td align="right" valign="top"><strong>Display Name:</strong>&nbsp;</td>
                                    <td align="left" class="stippel">
                                        <a href="<%= LS.General.PathPrefix() %>Software/OrganizationOffice365.aspx?tenantid=<%= HttpUtility.UrlEncode(Office365UserData.Organization.TenantId.ToString()) %>"><%: Office365UserData.Organization.Displayname %></a>
                                    </td>
                                </tr>
                                <tr>
                                    <td align="right" valign="top"><strong>Tenant Id:</strong>&nbsp;</td>
                                    <td align="left" class="stippel"><%: Office365UserData.Organization.TenantId %></td>
                                </tr>
                                <% if (!string.IsNullOrEmpty(Office365UserData.Organization.Country))
                                   { %>
                                    <tr>
                                        <td align="right" valign="top"><strong>Country:</strong>&nbsp;</td>
                                        <td align="left" class="stippel"><%: Office365UserData.Organization.Country %></td>
                                    </tr>
                                <% }
                                   if (!string.IsNullOrEmpty(Office365UserData.Organization.CountryName))
                                   { %>
                                    <tr>
                                        <td align="right" valign="top"><strong>Country Name:</strong>&nbsp;</td>
                                        <td align="left" class="stippel"><%: Office365UserData.Organization.CountryName %></td>
                                    </tr>
                                <% }
                                   if (!string.IsNullOrEmpty(Office365UserData.Organization.City))
                                   { %>
                                    <tr>
                                        <td align="right" valign="top"><strong>City:</strong>&nbsp;</td>
                                        <td align="left" class="stippel"><%: Office365UserData.Organization.City %></td>
                                    </tr>
                                <% }
                                   if (Office365UserData.Organization.PostalCode.HasValue)
                                   { %>
                                    <tr>
                                        <td align="right" valign="top"><strong>Postal Code:</strong>&nbsp;</td>
                                        <td align="left" class="stippel"><%: Office365UserData.Organization.PostalCode %></td>
                                    </tr>
                                <% }
                                   if (!string.IsNullOrEmpty(Office365UserData.Organization.State))
                                   { %>
                                    <tr>
                                        <td align="right" valign="top"><strong>State:</strong>&nbsp;</td>
                                        <td align="left" class="stippel"><%: Office365UserData.Organization.State %></td>
                                    </tr>
                                <% }
                                   if (!string.IsNullOrEmpty(Office365UserData.Organization.Street))
                                   { %>
                                    <tr>
                                        <td align="right" valign="top"><strong>Street:</strong>&nbsp;</td>
                                        <td align="left" class="stippel"><%: Office365UserData.Organization.Street %></td>
                                    </tr>
                                <% }
                                   if (!string.IsNullOrEmpty(Office365UserData.Organization.TelephoneNumber))
                                   { %>
                                    <tr>
                                        <td align="right" valign="top"><strong>Telephone Number:</strong>&nbsp;</td>
                                        <td align="left" class="stippel"><%: Office365UserData.Organization.TelephoneNumber %></td>
                                    </tr>
                                <% }
                                   if (Office365UserData.Organization.DirSyncEnabled.HasValue)
                                   { %>
                                    <tr>
                                        <td align="right" valign="top"><strong>Directory Sync:</strong>&nbsp;</td>
                                        <td align="left" class="stippel"><%: Office365UserData.Organization.DirSyncEnabled.Value ? "Enabled" : "Disabled" %></td>
                                    </tr>
                                <% }
                                   if (Office365UserData.Organization.CompanyLastDirSyncTime.HasValue)
                                   { %>
                                    <tr>
                                        <td align="right" valign="top"><strong>Last Directory Sync:</strong>&nbsp;</td>
                                        <td align="left" class="stippel"><%: Office365UserData.Organization.CompanyLastDirSyncTime.Value.ToString(LS.User.Current().DateTimeFormat) %></td>
                                    </tr>
                                <% } %>
                            </table>
                            <br/>
                        <% } %>
                    </td>
                    <td valign="top">
                        <% if (Office365UserData.Domain != null)
                           {
                               k = 0; %>
                            <div class="cbar" style="margin-left: 0px; margin-bottom: 0px;"><img src="<%= LS.General.PathPrefix() %>images/domain.gif" alt="" width="16" height="16" hspace="1" align="absbottom" />&nbsp;Domain</div>
                            <% List<PropertyInfo> domainProperties = Office365UserData.Domain.GetType().GetProperties().OrderBy(x => x.Name).ToList(); %>
                            <table class="wrapa" border="0" cellspacing="0" cellpadding="2">
                                <tr>
                                    <td valign="top">
                                        <table width="100%" border="0" cellpadding="2" cellspacing="0" >
                                            <% foreach (PropertyInfo domainProperty in domainProperties)
                                               {
                                                   object domainValue = domainProperty.GetValue(Office365UserData.Domain, null);
                                                   string domainName = domainProperty.Name;
                                                   if (domainValue == null || string.IsNullOrEmpty(domainValue.ToString()) || domainName == "OrganizationId" || domainName == "DomainId")
                                                       continue;
                                                   if (k++ % 10 == 0)
                                                   { %>
                                        </table>
                                    </td>
                                    <td valign="top" class="stipleft">
                                        <table width="100%" border="0" cellpadding="2" cellspacing="0" >   
                                                <% } %>
                                                <tr>
                                                    <td width="95" align="right" valign="top" style="white-space: nowrap;"><strong><%: LS.Strings.CamelCaseSplit(domainName) %>:</strong>&nbsp;</td>
                                                    <td align="left" class="stippel" style="white-space: nowrap;">
                                                        <% if (domainProperty.PropertyType == typeof(bool?) || domainProperty.PropertyType == typeof(bool))
                                                           { %><%: (bool)domainValue ? "yes" : "no" %>
                                                        <% }
                                                           else
                                                           { %><%: domainValue %>    
                                                        <% } %>   
                                                    </td>
                                                </tr>
                                            <% } %>
                                        </table>
                                    </td>
                                </tr>
                            </table>
                            <br/>
                        <% } %>
                    </td>
                </tr>
            </table>
        <% }
           if (Office365UserData.Mailboxes.Count > 0)
           {
               k = 0; %>
            <div class="cbar" style="margin-left: 0px; margin-bottom: 0px;"><img src="<%= LS.General.PathPrefix() %>images/mail.png" alt="" width="16" height="16" hspace="1" align="absbottom" />&nbsp;Mailbox<%: Office365UserData.Mailboxes.Count > 1 ? "es" : "" %></div>
            <% if (Office365UserData.Mailboxes.Count == 1)
               {
                   List<PropertyInfo> mailboxProperties = Office365UserData.Mailboxes[0].GetType().GetProperties().OrderBy(x => x.Name).ToList(); %>
                <table class="wrapa" border="0" cellspacing="0" cellpadding="2">
                    <tr>
                        <td valign="top">
                            <table width="100%" border="0" cellpadding="2" cellspacing="0" >
                                <% foreach (PropertyInfo mailboxProperty in mailboxProperties)
                                   {
                                       object mailboxValue = mailboxProperty.GetValue(Office365UserData.Mailboxes[0], null);
                                       string mailboxName = mailboxProperty.Name;
                                       if (mailboxValue == null || string.IsNullOrEmpty(mailboxValue.ToString()) || mailboxName == "OrganizationId" || mailboxName == "MailboxId" || mailboxName == "UserPrincipalName")
                                           continue;
                                       if (k++ % 10 == 0)
                                       { %>
                            </table>
                        </td>
                        <td valign="top" class="stipleft">
                            <table width="100%" border="0" cellpadding="2" cellspacing="0" >   
                                    <% } %>
                                    <tr>
                                        <td width="95" align="right" valign="top" style="white-space: nowrap;"><strong><%: LS.Strings.CamelCaseSplit(mailboxName) %>:</strong>&nbsp;</td>
                                        <td align="left" class="stippel" style="white-space: nowrap;">
                                            <% if (mailboxProperty.PropertyType == typeof(bool?) || mailboxProperty.PropertyType == typeof(bool))
                                               { %><%: (bool)mailboxValue ? "yes" : "no" %>
                                            <% }
                                               else if (mailboxName == "PrimaryEmail")
                                               { %>
                                                <a href="mailto:<%: mailboxValue.ToString() %>"><%: mailboxValue.ToString() %></a>
                                            <% }
                                               else
                                               { %><%: mailboxValue %>    
                                            <% } %>   
                                        </td>
                                    </tr>
                                <% } %>
                            </table>
                        </td>
                    </tr>
                </table>
            <% }
               else
               { %>
                <div>
                    <table width="100%" cellspacing="0" cellpadding="2" border="0">
                        <thead>
                            <th class="tblcell" valign="middle" align="left" style="width: 10px;">&nbsp;</th>
                            <th class="tblcell" valign="middle" align="left">Displayname</th>
                            <th class="tblcell" valign="middle" align="left">Alias</th>
                            <th class="tblcell" valign="middle" align="left">Primary Email</th>
                            <th class="tblcell" valign="middle" align="left">Email Addresses</th>
                            <th class="tblcell" valign="middle" align="left">Recipient Type</th>
                            <th class="tblcell" valign="middle" align="left">Recipient Type Details</th>
                            <th width="100%" class="tblcell">&nbsp;</th>
                        </thead>
                        <tbody>
                            <% int mailboxRow = 0;
                               foreach (Office365Mailbox mailbox in Office365UserData.Mailboxes)
                               { %>
                                <tr <% if (++mailboxRow % 2 != 0) { %>class="ne"<% } %>>
                                    <td class="lef" style="white-space: nowrap;"><img alt="" src="<%= LS.General.PathPrefix() %>images/globe-green.png" width="10" height="10"/></td>
                                    <td class="lef" style="white-space: nowrap;"><%: mailbox.DisplayName %></td>
                                    <td class="lef" style="white-space: nowrap;"><%: mailbox.Alias %></td>
                                    <td class="lef" style="white-space: nowrap;"><a href="mailto:<%: mailbox.PrimaryEmail %>"><%: mailbox.PrimaryEmail %></a></td>
                                    <td class="lef" style="white-space: nowrap;"><%: mailbox.EmailAddresses %></td>
                                    <td class="lef" style="white-space: nowrap;"><%: mailbox.RecipientType %></td>
                                    <td class="lef" style="white-space: nowrap;"><%: mailbox.RecipientTypeDetails %></td>
                                    <td width="100%" class="lef">&nbsp;</td>
                                </tr>
                            <% } %>
                        </tbody>
                    </table>
                </div>
            <% } %>
            <br/>
        <% }
           if (Office365UserData.Groups.Count > 0)
           { %>
            <div class="cbar" style="margin-left: 0px; margin-bottom: 0px;"><img src="<%= LS.General.PathPrefix() %>images/group.png" alt="" width="16" height="16" hspace="1" align="absbottom" />&nbsp;Groups</div>
            <div>
                <table width="100%" cellspacing="0" cellpadding="2" border="0">
                    <thead>
                        <th class="tblcell" valign="middle" align="left" style="width: 10px;">&nbsp;</th>
                        <th class="tblcell" valign="middle" align="left">Name</th>
                        <th class="tblcell" valign="middle" align="left">Description</th>
                        <th class="tblcell" valign="middle" align="left">Type</th>
                        <th class="tblcell" valign="middle" align="left">Mail</th>
                        <th class="tblcell" valign="middle" align="left">Nickname</th>
                        <th class="tblcell" valign="middle" align="left">Proxy Addresses</th>
                        <th width="100%" class="tblcell">&nbsp;</th>
                    </thead>
                    <tbody>
                        <% int groupRow = 0;
                           foreach (Office365Group group in Office365UserData.Groups)
                           { %>
                            <tr <% if (++groupRow % 2 != 0) { %>class="ne"<% } %>>
                                <td class="lef" style="white-space: nowrap;"><img alt="" src="<%= LS.General.PathPrefix() %>images/adgroup.png" width="10" height="10"/></td>
                                <td class="lef" style="white-space: nowrap;">
                                    <a href="<%= LS.General.PathPrefix() %>Report/report.aspx?det=web50Office365Group&title=Office365%20Group:%20<%= HttpUtility.UrlEncode(group.DisplayName) %>&@groupid=<%= HttpUtility.UrlEncode(group.GroupId.ToString()) %>" title="<%: group.DisplayName %>"><%: group.DisplayName %></a>
                                </td>
                                <td class="lef" style="white-space: nowrap;"><%: group.Description %></td>
                                <td class="lef" style="white-space: nowrap;"><%: group.GroupType %></td>
                                <td class="lef" style="white-space: nowrap;"><a href="mailto:<%: group.Mail %>"><%: group.Mail %></a></td>
                                <td class="lef" style="white-space: nowrap;"><%: group.MailNickname %></td>
                                <td class="lef" style="white-space: nowrap;"><%: group.ProxyAddresses %></td>
                                <td width="100%" class="lef">&nbsp;</td>
                            </tr>
                        <% } %>
                    </tbody>
                </table>
            </div>
            <br/>
        <% }
           if (Office365UserData.Licenses.Count > 0)
           { %>
            <div class="cbar" style="margin-left: 0px; margin-bottom: 0px;"><img src="<%= LS.General.PathPrefix() %>images/license.png" alt="" width="16" height="16" hspace="1" align="absbottom" />&nbsp;Assigned Licenses</div>
            <div>
                <table width="100%" cellspacing="0" cellpadding="2" border="0">
                    <thead>
                        <th class="tblcell" valign="middle" align="left" style="width: 10px;">&nbsp;</th>
                        <th class="tblcell" valign="middle" align="left">Display Name</th>
                        <th class="tblcell" valign="middle" align="left">Sku Part Number</th>
                        <th class="tblcell" valign="middle" align="left">Capability Status</th>
                        <th class="tblcell" valign="middle" align="left">Consumed Units</th>
                        <th class="tblcell" valign="middle" align="left">Prepaid Units Enabled</th>
                        <th class="tblcell" valign="middle" align="left">Prepaid Units Suspended</th>
                        <th class="tblcell" valign="middle" align="left">Prepaid Units Warning</th>
                        <th class="tblcell" valign="middle" align="left">Applies To</th>
                        <th width="100%" class="tblcell">&nbsp;</th>
                    </thead>
                    <tbody>
                        <% int licenseRow = 0;
                           foreach (Office365License license in Office365UserData.Licenses)
                           { %>
                            <tr <% if (++licenseRow % 2 != 0) { %>class="ne"<% } %>>
                                <td class="lef" style="white-space: nowrap;"><img alt="" src="<%= LS.General.PathPrefix() %>images/licensesm.gif" width="10" height="10"/></td>
                                <td class="lef" style="white-space: nowrap;">
                                    <a href="<%= LS.General.PathPrefix() %>Report/report.aspx?det=web50Office365LicenseUsers&title=Office365%20Users%20With%20License:%20<%= HttpUtility.UrlEncode(license.DisplayName) %>&@id=<%: license.LicenseId %>" title="<%: license.DisplayName %>"><%: license.DisplayName %></a>
                                </td>
                                <td class="lef" style="white-space: nowrap;"><%: license.SkuPartNumber %></td>
                                <td class="lef" style="white-space: nowrap;"><%: license.CapabilityStatus %></td>
                                <td class="lef" style="white-space: nowrap; text-align: right;"><%: license.ConsumedUnits %></td>
                                <td class="lef" style="white-space: nowrap; text-align: right;"><%: license.PrepaidUnitsEnabled %></td>
                                <td class="lef" style="white-space: nowrap; text-align: right;"><%: license.PrepaidUnitsSuspended %></td>
                                <td class="lef" style="white-space: nowrap; text-align: right;"><%: license.PrepaidUnitsWarning %></td>
                                <td class="lef" style="white-space: nowrap;"><%: license.AppliesTo %></td>
                                <td width="100%" class="lef">&nbsp;</td>
                            </tr>
                        <% } %>
                    </tbody>
                </table>
            </div>
            <br/>
        <% }
           if (Office365UserData.AssignedPlans.Count > 0)
           { %>
            <div class="cbar" style="margin-left: 0px; margin-bottom: 0px;"><img src="<%= LS.General.PathPrefix() %>images/license.png" alt="" width="16" height="16" hspace="1" align="absbottom" />&nbsp;Assigned Plans</div>
            <div>
                <table width="100%" cellspacing="0" cellpadding="2" border="0">
                    <thead>
                        <th class="tblcell" valign="middle" align="left" style="width: 10px;">&nbsp;</th>
                        <th class="tblcell" valign="middle" align="left">Service</th>
                        <th class="tblcell" valign="middle" align="left">Capability Status</th>
                        <th class="tblcell" valign="middle" align="left">Assigned Time Stamp</th>
                        <th width="100%" class="tblcell">&nbsp;</th>
                    </thead>
                    <tbody>
                        <% int planRow = 0;
                           foreach (Office365AssignedPlan plan in Office365UserData.AssignedPlans)
                           { %>
                            <tr <% if (++planRow % 2 != 0) { %>class="ne"<% } %>>
                                <td class="lef" style="white-space: nowrap;"><img alt="" src="<%= LS.General.PathPrefix() %>images/licensesm.gif" width="10" height="10"/></td>
                                <td class="lef" style="white-space: nowrap;"><%: plan.Service %></td>
                                <td class="lef" style="white-space: nowrap;"><%: plan.CapabilityStatus %></td>
                                <td class="lef" style="white-space: nowrap;"><%: plan.AssignedTimeStamp.ToString(LS.User.Current().DateTimeFormat) %></td>
                                <td width="100%" class="lef">&nbsp;</td>
                            </tr>
                        <% } %>
                    </tbody>
                </table>
            </div>
            <br/>
        <% }
       }
       else
       { %><%: "Microsoft 365" %> user data missing.
    <% } %>
</div>
