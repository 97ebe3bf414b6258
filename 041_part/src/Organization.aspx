<!DOCTYPE html>
<%@ Page Language="C#" ResponseEncoding="utf-8"  AutoEventWireup="True" Inherits="User_Tabs_AzureAd_Organization" CodeFile="Organization.aspx.cs" %>
<%@ Import Namespace="LS" %>
<%@ Import Namespace="LS.Controllers" %>
<%@ Import Namespace="LS.Enums" %>
<%@ Import Namespace="LS.Extensions" %>
<%@ Import Namespace="LS.Models.AzureAd.Widgets" %>


<div data-parent-id="2" data-id="3" class="userdataTab">
        <div class="cbar" style="margin-left: 0px; margin-bottom: 0px; margin-top: -1px;">
            <img src="<%=General.PathPrefix() %>images/<%=ExchangeUserDataType.BASIC.GetIcon()%>" alt="" width="16" height="16" hspace="1" align="absbottom" />&nbsp;
            <%=AzureAdText.TEXT%> Organization Information
        </div>
        <div class="inline-block">
            <% if (AzureAdUser != null && AzureAdUserTenantId != Guid.Empty)
                { %>
                <table width="100%" border="0" cellpadding="2" cellspacing="0" class="tabTable">
                    <tr>
                        <td width="95" align="right" valign="top" style="white-space: nowrap;"><strong>Tenant name:</strong>&nbsp;</td>
                        <td align="left" class="stippel"><%=Server.HtmlEncode(AzureAdUser.AzureAdTenantInfo.TenantName)%></td>
                    </tr>
                    <tr>
                        <td width="95" align="right" valign="top" style="white-space: nowrap;"><strong>Tenant Id:</strong>&nbsp;</td>
                        <td align="left" class="stippel"><%=Server.HtmlEncode(AzureAdUserTenantId.ToString())%></td>
                    </tr>
                    <tr>
                        <td width="95" align="right" valign="top" style="white-space: nowrap;"><strong>Tenant type:</strong>&nbsp;</td>
                        <td align="left" class="stippel"><%=Server.HtmlEncode(AzureAdUser.AzureAdTenantInfo.Type)%></td>
                    </tr>
                </table>
            <%}else{%>
                <div class="cbar" align="center"><%=AzureAdText.TEXT%> Tenant Info Not available</div>
            <%}%>
