<!DOCTYPE html>
<%@ Page Language="C#" ResponseEncoding="utf-8"  AutoEventWireup="True" Inherits="User_Tabs_AzureAd_Audit" CodeFile="Audit.aspx.cs" %>
<%@ Import Namespace="LS" %>
<%@ Import Namespace="LS.Controllers" %>
<%@ Import Namespace="LS.Enums" %>
<%@ Import Namespace="LS.Extensions" %>
<%@ Import Namespace="LS.Models.AzureAd.Widgets" %>

<div data-parent-id="2" data-id="4" class="userdataTab">
    <div class="cbar" style="margin-left: 0px; margin-bottom: 0px; margin-top: -1px;font-family: Arial; font-size: 8pt;"><img src="<%=General.PathPrefix() %>images/<%=AssetType.EXCHANGE.GetIcon()%>" alt="" width="16" height="16" hspace="1" align="absbottom" />&nbsp;<%=AzureAdText.TEXT%> Sign-ins</div>
    <table width="100%" cellspacing="0" cellpadding="2" border="0" >
        <tr>
            <td valign="middle" class="tblcell" width="25%">Date & Time [UTC]</td>
            <% if (_exchangeSetting.HasArgs(ExchangeSetting.SettingArg.P)) { %> <td valign="middle" class="tblcell" width="25%">Source</td> <%} %>
            <td valign="middle" class="tblcell" width="15%">Mobile</td>
            <td valign="middle" class="tblcell" width="10%">Result</td>
            <td valign="middle" class="tblcell" width="20%">Failure Details</td>
            <td valign="middle" class="tblcell" width="15%">Location</td>
            <td valign="middle" class="tblcell" width="15%">Application Name</td>
        </tr>
        <% if (AzureAdUser != null)
            { %>
            <% int shade = 0; %>
            <% foreach (var item in AzureAdLogs)
                {
                    shade++;
                    %>
                <tr <%if (shade%2==0) {%>class="ne"<%}%> >
                    <td class="lef" ><%=Server.HtmlEncode(item.DateTimeUtc.ToString(LS.User.Current().DateTimeFormat))%></td>
                    <% if (_exchangeSetting.HasArgs(ExchangeSetting.SettingArg.P)) { %>
                        <td class="lef">
                            <div style="white-space: normal;">
                               <%=Server.HtmlEncode(item.IpAddress)%>
                                <br />
                                <%=Server.HtmlEncode((!string.IsNullOrWhiteSpace(item.CityName)? item.CityName + ", ": "") + item.CountryName)%>
                                <br />
                                <%=Server.HtmlEncode(item.Summary+(!string.IsNullOrWhiteSpace(item.OperatingSystem)? ", " + item.OperatingSystem:""))%>
                            </div>
                        </td>
                        <% } %>
                    <td class="lef">
                        <div <%if(item.IsMobileOrIpBlocked(_exchangeSetting)){%> style="color:red" <%}%>>
                            <%=Server.HtmlEncode(item.Mobile?yesText:noText)%>
                        </div>
                    </td>
                    <td class="lef">
                        <div style="white-space: normal;">
                            <% bool success = item.IsSuccess();
                                if(success){%>
                                    <div style="color: lime"><%=Server.HtmlEncode(Messages.SUCCESS)%></div>
                                <%}else{%>
                                    <div style="color: red; ">
                                        <%=Server.HtmlEncode(Messages.FAILURE)%>
                                        <% 
                                            if (_exchangeSetting.IsInExcludedFailureList(item) || _exchangeSetting.IsInExcludedFailureTypeList(item))
                                            {%>
                                                <div style="color: white;">(<%=Server.HtmlEncode(Messages.EXCLUDED)%>)</div>
                                        <%}%>
                                    </div>
                                <%}%>
                        </div>
                    </td>
                    <td class="lef">
                        <div style="white-space: normal;">
                            <%=Server.HtmlEncode(!success ? item.FailureDetails : "")%>
                            
                        </div>
                    </td>
                    <td class="lef">
                        <div style="white-space: normal;">
                            <%=Server.HtmlEncode(item.Location)%>
                        </div>
                    </td>
                    <td class="lef">
                        <div style="white-space: normal;">
                            <%=Server.HtmlEncode(item.AppDisplayName)%>
                        </div>
                    </td>
                </tr>
            <%} %>
        <%}else{%>
            <tr>
                <td class="lef" align="center" colspan="<%if (_exchangeSetting.HasArgs(ExchangeSetting.SettingArg.P)) { %>9<%}else{%>7<%}%>"><%=Server.HtmlEncode(Messages.NO_SIGNINS_FOUND)%></td>
            </tr>
        <%} %>
    </table>
    <div class="pag">
        <% int firstItem = ((PageNumberUp / MaxPageNumberUp) * 10) + 1;%>
        <% if (AzureAdLogsPageCountUp > 1) { %>
            <span class="prfix"><a style="<%if (PageNumberUp == 0){ %> color: grey;<%}%>" href="?page=0&username=<%=Server.UrlEncode(Request["username"])%>&userdomain=<%=Server.UrlEncode(Request["userdomain"])%>&email=<%=Server.UrlEncode(Request["email"])%>&upn=<%=Server.UrlEncode(Request["upn"])%>"><<</a></span>
            <% if (PageNumberUp != 0) {%><span class="prfix"><a href="?page=<%=PageNumberUp - 1%>&username=<%=Server.UrlEncode(Request["username"])%>&userdomain=<%=Server.UrlEncode(Request["userdomain"])%>&email=<%=Server.UrlEncode(Request["email"])%>&upn=<%=Server.UrlEncode(Request["upn"])%>"><</a></span><% } %>
            <% for (int i = firstItem; i < firstItem + 10; i++) { %>
                <% if (AzureAdLogsPageCountUp >= i) { %>
                    <span class="prfix"><a style="<%if (PageNumberUp == i - 1){ %> color: grey;<%}%>" href="?page=<%=i - 1%>&username=<%=Server.UrlEncode(Request["username"])%>&userdomain=<%=Server.UrlEncode(Request["userdomain"])%>&email=<%=Server.UrlEncode(Request["email"])%>&upn=<%=Server.UrlEncode(Request["upn"])%>"><%=i%></a></span>
                <% } %>
            <% } %>
            <% if (PageNumberUp != AzureAdLogsPageCountUp - 1) { %><span class="prfix"><a href="?page=<%=PageNumberUp + 1%>&username=<%=Server.UrlEncode(Request["username"])%>&userdomain=<%=Server.UrlEncode(Request["userdomain"])%>&email=<%=Server.UrlEncode(Request["email"])%>&upn=<%=Server.UrlEncode(Request["upn"])%>">></a></span><% } %>
            <span class="prfix"><a style="<%if (PageNumberUp == AzureAdLogsPageCountUp - 1){ %> color: grey;<%}%>" href="?page=<%=AzureAdLogsPageCountUp - 1%>&username=<%=Server.UrlEncode(Request["username"])%>&userdomain=<%=Server.UrlEncode(Request["userdomain"])%>&email=<%=Server.UrlEncode(Request["email"])%>&upn=<%=Server.UrlEncode(Request["upn"])%>">>></a></span>
        <% } %>
