<%@ Page Language="C#" ResponseEncoding="utf-8"  AutoEventWireup="True" EnableViewState="false" Inherits="User_Tabs_AzureAd_General" CodeFile="General.aspx.cs" %>
<%@ Import Namespace="LS" %>
<%@ Import Namespace="LS.Controllers" %>
<%@ Import Namespace="LS.Enums" %>
<%@ Import Namespace="LS.Extensions" %>
<%@ Import Namespace="LS.Models.AzureAd.Widgets" %>

<div data-parent-id="2" data-id="1" class="userdataTab">
    <% if (!((LS.License)CacheController.GetFromCache(CacheItem.LICENSE)).HasAccessToFeatures())
        {
            Server.Execute(General.PathPrefix() + "FeatureError.aspx?assetpage=1&feature=" + 5);
        }
        else if (AzureAdUser != null)
        {%>
        <div class="cbar" style="margin-left: 0px; margin-bottom: 0px; margin-top: -1px;">
            <img src="<%=General.PathPrefix() %>images/<%= Server.HtmlEncode(ExchangeUserDataType.BASIC.GetIcon()) %>" alt="" width="16" height="16" hspace="1" align="absbottom" />&nbsp;
            Microsoft Entra ID (Azure Active Directory) Information
            <% if (AzureAdUser.LastChanged != null)
                {%>
                <span id="lastuserscan" class="lastuserscan">
                    &nbsp;-&nbsp;
                    Last scan attempt:&nbsp;<%=Server.HtmlEncode(AzureAdUser.LastChanged.Value.ToString(LS.User.Current().DateTimeFormat))%>
                </span>
            <%} %>
        </div>
        <table class="wrapa" border="0" cellspacing="0" cellpadding="2">
            <tr>
                <td valign="top">
                    <table width="100%" border="0" cellpadding="2" cellspacing="0" >
                        <% if (!string.IsNullOrEmpty(AzureAdUser.GivenName))
                            {%>
                                <tr>
                                    <td width="95" align="right" valign="top"><strong>First name:</strong>&nbsp;</td>
                                    <td align="left" class="stippel"><%=Server.HtmlEncode(AzureAdUser.GivenName)%></td>
                                </tr>
                            <%}%>
                        <% if (!string.IsNullOrEmpty(AzureAdUser.Surname))
                            {%>
                                <tr>
                                    <td width="95" align="right" valign="top"><strong>Last name:</strong>&nbsp;</td>
                                    <td align="left" class="stippel"><%=Server.HtmlEncode(AzureAdUser.Surname)%></td>
                                </tr>
                            <%}%>
                        <% if (!string.IsNullOrEmpty(AzureAdUser.DisplayName))
                            {%>
                                <tr>
                                    <td width="95" align="right" valign="top"><strong>Display name:</strong>&nbsp;</td>
                                    <td align="left" class="stippel"><%=Server.HtmlEncode(AzureAdUser.DisplayName)%></td>
                                </tr>
                            <%}%>
                        <% if (!string.IsNullOrEmpty(AzureAdUser.UserPrincipalName))
                            {%>
                                <tr>
                                    <td width="95" align="right" valign="top"><strong>UPN:</strong>&nbsp;</td>
                                    <td align="left" class="stippel"><%=Server.HtmlEncode(AzureAdUser.UserPrincipalName)%></td>
                                </tr>
                            <%}%>
                        <% if (!string.IsNullOrEmpty(AzureAdUser.Mail))
                            {%>
                                <tr>
                                    <td width="95" align="right" valign="top"><strong>Primary Email:</strong>&nbsp;</td>
                                    <td align="left" class="stippel">
                                        <a href="mailto:<%=Server.HtmlEncode(AzureAdUser.Mail)%>"><%=Server.HtmlEncode(AzureAdUser.Mail)%></a>
                                    </td>
                                </tr>
                            <%}%>
                           <% if (!string.IsNullOrEmpty(AzureAdUser.OtherMails))
                            {%>
                                <tr>
                                    <td width="95" align="right" valign="top"><strong>Secondary Emails:</strong>&nbsp;</td>
                                    <td align="left" class="stippel">
                                        <% foreach (var item in AzureAdUser.OtherMails.Split(','))
                                            { %>
                                            <a href="mailto:<%=Server.HtmlEncode(item)%>"><%=Server.HtmlEncode(item)%></a>
                                        <% } %>
                                    </td>
                                </tr>
                            <%}%>
                        <% if (!string.IsNullOrEmpty(AzureAdUser.ProxyAddresses))
                            {%>
                                <tr>
                                    <td width="95" align="right" valign="top"><strong>Proxy Addresses:</strong>&nbsp;</td>
                                    <td align="left" class="stippel">
                                        <% foreach (var item in AzureAdUser.ProxyAddresses.Split(','))
                                            { %>
                                            <a href="mailto:<%=Server.HtmlEncode(item)%>"><%=Server.HtmlEncode(item)%></a>
                                        <% } %>
                                    </td>
                                </tr>
                            <%}%>
                         <% if (!string.IsNullOrEmpty(AzureAdUser.ImAddresses))
                            {%>
                                <tr>
                                    <td width="95" align="right" valign="top"><strong>Instant Message Addresses:</strong>&nbsp;</td>
                                    <td align="left" class="stippel">
                                        <% foreach (var item in AzureAdUser.ImAddresses.Split(','))
                                           { %>
                                            <a href="mailto:<%=Server.HtmlEncode(item)%>"><%=Server.HtmlEncode(item)%></a>
                                        <% } %>
                                    </td>
                                </tr>
                            <%}%>
                        <tr>
                            <td width="95" align="right" valign="top"><strong>Azure Id:</strong>&nbsp;</td>
                            <td align="left" class="stippel"><%: AzureAdUser.AzureId %></td>
                        </tr>
                    </table>
                    <br />
                    <br />
                </td>
                <td valign="top" class="stipleft">
                    <table width="100%" border="0" cellpadding="2" cellspacing="0">
                        <% if (AzureAdUser.CreatedDateTime != null)
                            {%>
                            <tr>
                                <td width="95" align="right" valign="top"><strong>Created:</strong>&nbsp;</td>
                                <td align="left" class="stippel" style="word-break:break-all;max-width:300px;"><%=Server.HtmlEncode(AzureAdUser.CreatedDateTime.Value.ToString(LS.User.Current().DateTimeFormat))%></td>
                            </tr>
                        <%}%>
                    </table>
                </td>
            </tr>
        </table>
        
        <% if (AzureAdUser != null && AzureAdUser.AdGroups.Count > 0)
            { %>
            <div class="cbar" style="margin-left: 0px; margin-bottom: 0px;"><img src="<%=General.PathPrefix() %>images/group.png" alt="" width="16" height="16" hspace="1" align="absbottom" />&nbsp;Microsoft Entra ID (Azure Active Directory) Groups</div>
            <div>
                <table width="100%" cellspacing="0" cellpadding="2" border="0" >
                    <tr>
                        <td valign="middle" class="tblcell">&nbsp;</td>
                        <td valign="middle" class="tblcell">Name</td>
                        <td valign="middle" class="tblcell">Description</td>
                        <td valign="middle" class="tblcell">Azure Id</td>
                        <td width="100%" align="right" valign="middle" class="tblcell">&nbsp;</td>
                    </tr>
                    <% int shade = 0; %>
                    <% foreach (var item in AzureAdUser.AdGroups)
                        {
                            shade++;
                            %>
                        <tr <%if (shade%2!=0) {%>class="ne"<%}%> >
                            <td class="lef" style="white-space: nowrap;"><img src="<%=General.PathPrefix() %>images/adgroup.png" alt="" width="10" height="10" /></td>
                            <td class="lef" style="white-space: nowrap;">
                                <%=Server.HtmlEncode(item.DisplayName)%>
                                
                            </td>
                            <td class="lef" style="white-space: nowrap;"><%=Server.HtmlEncode(item.Description)%></td>
                            <td class="lef" style="white-space: nowrap;"><%: item.AzureId %></td>
                            <td class="lef" width="100%"> </td>
                        </tr>
                    <%} %>
                </table>
            </div>
            <br class="clear"/>
        <% }
        Server.Execute(General.PathPrefix() + "User/Tabs/SubPages/Relations.aspx?Username=" + Request["username"] + "&Userdomain=" + Request["userdomain"] + "&Email=" + Request["email"] + "&Upn=" + Request["upn"]);
    }
    else
    {%>
        <div style="margin: 10px;">No data found.</div>
   <%}%>
</div>
