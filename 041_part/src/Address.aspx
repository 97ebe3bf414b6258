<!DOCTYPE html>
<%@ Page Language="C#" ResponseEncoding="utf-8"  AutoEventWireup="True" Inherits="User_Tabs_AzureAd_Address" CodeFile="Address.aspx.cs" %>
<%@ Import Namespace="LS" %>
<%@ Import Namespace="LS.Controllers" %>
<%@ Import Namespace="LS.Enums" %>
<%@ Import Namespace="LS.Extensions" %>
<%@ Import Namespace="LS.Models.AzureAd.Widgets" %>

<div data-parent-id="2" data-id="2" class="userdataTab">
    <div class="cbar" style="margin-left: 0px; margin-bottom: 0px; margin-top: -1px;">
        <img src="<%=General.PathPrefix() %>images/<%=ExchangeUserDataType.BASIC.GetIcon()%>" alt="" width="16" height="16" hspace="1" align="absbottom" />&nbsp;
        <%=AzureAdText.TEXT%>
        Address Information
    </div>
    <% if (AzureAdUser == null)
    {%>
    <div style="margin: 10px; font-family: Arial; font-size: 8pt;">No data available. Could be this user is a member of an excluded AD container or contains no access to the <%=AzureAdText.TEXT%> this user belongs to</div>
    <%}
    else
    { %>
    <%
        LS.Models.AzureAd.AzureAdUserAddress userAddress = AzureAdUser.AzureAdUserAddress; 

        if (userAddress != null)
        {%>
    <div class="inline-block">
        <table width="100%" border="0" cellpadding="0" cellspacing="0" class="tabTable">
            <tr>
                <td width="555" valign="top">
                    <table width="100%" border="0" cellpadding="2" cellspacing="0" >
                        <% if (!string.IsNullOrEmpty(userAddress.StreetAddress))
                           {%>
                        <tr>
                            <td width="95" align="right" valign="top"><strong>Street:</strong>&nbsp;</td>
                            <td align="left" class="stippel"><%=userAddress.StreetAddress%></td>
                        </tr>
                        <%}%>
                        <% if (!string.IsNullOrEmpty(userAddress.City))
                           {%>
                        <tr>
                            <td width="95" align="right" valign="top"><strong>City:</strong>&nbsp;</td>
                            <td align="left" class="stippel"><%=userAddress.City%></td>
                        </tr>
                        <%}%>
                        <% if (!string.IsNullOrEmpty(userAddress.PostalCode))
                           {%>
                        <tr>
                            <td width="95" align="right" valign="top"><strong>Zip code:</strong>&nbsp;</td>
                            <td align="left" class="stippel"><%=userAddress.PostalCode%></td>
                        </tr>
                        <%}%>
                    </table>
                    <br />
                    <br />
                </td>
                <td valign="top" class="stipleft">
                    <table width="100%" border="0" cellpadding="2" cellspacing="0">
                        <% if (!string.IsNullOrEmpty(userAddress.State))
                           {%>
                        <tr>
                            <td width="95" align="right" valign="top"><strong>State:</strong>&nbsp;</td>
                            <td align="left" class="stippel"><%=userAddress.State%></td>
                        </tr>
                        <%}%>
                        <% if (!string.IsNullOrEmpty(userAddress.Country))
                           {%>
                        <tr>
                            <td width="95" align="right" valign="top"><strong>Country:</strong>&nbsp;</td>
                            <td align="left" class="stippel"><%=userAddress.Country%></td>
                        </tr>
                        <%}%>
                        <% if (!string.IsNullOrEmpty(userAddress.OfficeLocation))
                           {%>
                        <tr>
                            <td width="95" align="right" valign="top"><strong>Office Location:</strong>&nbsp;</td>
                            <td align="left" class="stippel"><%=userAddress.OfficeLocation%></td>
                        </tr>
                        <%}%>
                        <% if (!string.IsNullOrEmpty(userAddress.PreferredLanguage))
                           {%>
                        <tr>
                            <td width="95" align="right" valign="top"><strong>Preferred Language:</strong>&nbsp;</td>
                            <td align="left" class="stippel"><%=userAddress.PreferredLanguage%></td>
                        </tr>
                        <%}%>
                        <% if (!string.IsNullOrEmpty(userAddress.UsageLocation))
                           {%>
                        <tr>
                            <td width="95" align="right" valign="top"><strong>Usage Location:</strong>&nbsp;</td>
                            <td align="left" class="stippel"><%=userAddress.UsageLocation%></td>
                        </tr>
                        <%}%>
                        <% if (!string.IsNullOrEmpty(userAddress.MailboxSettings.TimeZone))
                           {%>
                        <tr>
                            <td width="95" align="right" valign="top"><strong>Time Zone:</strong>&nbsp;</td>
                            <td align="left" class="stippel"><%=userAddress.MailboxSettings.TimeZone%></td>
                        </tr>
                        <%}%>
                    </table>
                </td>
            </tr>
        </table>
    </div>
    <%}%>
    <%}%>
