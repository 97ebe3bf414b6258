<%@ Page Language="C#" ResponseEncoding="utf-8"  AutoEventWireup="True" EnableViewState="false" Inherits="User_Tabs_AzureAd_Phones" CodeFile="Phones.aspx.cs" %>
<%@ Import Namespace="LS" %>
<%@ Import Namespace="LS.Controllers" %>
<%@ Import Namespace="LS.Enums" %>
<%@ Import Namespace="LS.Extensions" %>
<%@ Import Namespace="LS.Models.AzureAd.Widgets" %>

<div data-parent-id="2" data-id="3" class="userdataTab">
    <div class="cbar" style="margin-left: 0px; margin-bottom: 0px; margin-top: -1px;">
        <img src="<%=General.PathPrefix() %>images/<%=OnPremisesAdUserDataType.PHONES.GetIcon()%>" alt="" width="16" height="16" hspace="1" align="absbottom" />&nbsp;
        Microsoft Entra ID (Azure Active Directory) Phone Information
        <span id="lastuserscan" class="lastuserscan">
            <% if (AzureAdUser != null) { 
                if (AzureAdUser.LastChanged != null)
                {%>
                &nbsp;-&nbsp;
                Last scan attempt:&nbsp;<%=AzureAdUser.LastChanged.Value.ToString(LS.User.Current().DateTimeFormat)%>
            <%} }%>
        </span>
    </div>
    <% if(AzureAdUser != null)
        { %>
        <div class="inline-block">
            <table width="100%" border="0" cellpadding="2" cellspacing="0" class="tabTable">
                <% if (!string.IsNullOrEmpty(AzureAdUser.BusinessPhones))
                    {%>
                    <tr>
                        <td width="95" align="right" valign="top" style="white-space: nowrap;"><strong>Bussiness Phone(s):</strong>&nbsp;</td>
                        <td align="left" class="stippel">
                            <% foreach (var item in AzureAdUser.BusinessPhones.Split(','))
                                {%>
                                <%=Server.HtmlEncode(item)%>
                                    <br/>  
                                <% } %>
                        </td>
                    </tr>
                <%} %>
                <% if (!string.IsNullOrEmpty(AzureAdUser.MobilePhone))
                    {%>
                    <tr>
                        <td width="95" align="right" valign="top" style="white-space: nowrap;"><strong>Mobile Phone:</strong>&nbsp;</td>
                        <td align="left" class="stippel"><%=Server.HtmlEncode(AzureAdUser.MobilePhone)%></td>
                    </tr>
                <%} %>
                 <% if (!string.IsNullOrEmpty(AzureAdUser.FaxNumber))
                    {%>
                    <tr>
                        <td width="95" align="right" valign="top" style="white-space: nowrap;"><strong>Fax Number:</strong>&nbsp;</td>
                        <td align="left" class="stippel"><%=Server.HtmlEncode(AzureAdUser.FaxNumber)%></td>
                    </tr>
                <%} %>
            </table>
        </div>
    <%} %>
    
</div>
