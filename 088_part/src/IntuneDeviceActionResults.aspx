<%@ Page Language="C#" AutoEventWireup="true" EnableViewState="false" Inherits="Asset_Intune_SummarySections_IntuneDeviceActionResults" CodeFile="IntuneDeviceActionResults.aspx.cs" %>
<%@ MasterType VirtualPath="~/asset.master" %>
<%@ Import Namespace="LS.Models.Intune" %>
<%@ Import Namespace="LS.Models" %>
<%@ Import Namespace="LS" %>

<!DOCTYPE html>
<% if (ActionResults != null && ActionResults.Count > 0) { %>
    <table width="100%" border="0" cellpadding="0" cellspacing="0">
        <tr>
            <td width="50%" valign="middle" class="compmenu" style="white-space: nowrap">
                <img src="<%= General.PathPrefix() %>images/intuneActionResultMain.png" alt="" width="16" height="16" hspace="1" align="absbottom" class="titleIcon" />
                <strong>Device Action Results</strong>
            </td>
        </tr>
        <tr>
            <td valign="top">
                <table width="100%" border="0" cellpadding="2" cellspacing="0">
                    <tr class="sml">
                        <td valign="middle" class="tblcell">&nbsp;</td>
                        <td valign="middle" class="tblcell" style="white-space: nowrap">Action Name</td>
                        <td valign="middle" class="tblcell" style="white-space: nowrap">Action State</td>
                        <td valign="middle" class="tblcell" style="white-space: nowrap">Start Action</td>
                        <td valign="middle" class="tblcell" style="white-space: nowrap">Last Updated</td>
                        <td valign="middle" class="tblcell" width="100%">&nbsp;</td>
                    </tr>
                    <% if (!License.HasAccessToFeatures()) { %>
                        </table>
                        <table width="100%" border="0" cellpadding="2" cellspacing="0">
                            <tr>
                                <td>
                                    <% Server.Execute(General.PathPrefix() + "FeatureError.aspx?assetpage=1&feature=" + (int)LS.Enums.Feature.IntuneMDM); %>
                                </td>
                            </tr>
                        </table>
                        <table width="100%" border="0" cellpadding="2" cellspacing="0">
                    <% } else { %>
                        <% int i = 0; %>
                        <% foreach (IntuneDeviceActionResult result in ActionResults) { %>
                 
                            <tr <% if (i % 2 == 0) { %>class="ne" <% } %>>
                                <%
                                    string startTime = result.StartDateTime.HasValue ? result.StartDateTime.Value.ToString(LS.User.Current().DateFormat + " HH:mm:ss") : "";
                                    string lastUpdatedTime = result.LastUpdatedDateTime.HasValue ? result.LastUpdatedDateTime.Value.ToString(LS.User.Current().DateFormat + " HH:mm:ss") : "";
                                %>
                                <td class="lef"><img src="<%= General.PathPrefix() %>images/intuneActionResultItem.png" alt="" width="16" height="16" /></td>
                                <td class="lef" style="white-space: nowrap"><%: Strings.UCaseFirst(Strings.CamelCaseSplit(result.ActionName)) %></td>
                                <td class="lef" style="white-space: nowrap"><%: result.ActionState %></td>
                                <td class="lef" style="white-space: nowrap"><%: startTime %></td>
                                <td class="lef" style="white-space: nowrap"><%: lastUpdatedTime %></td>
                                <td class="lef" style="white-space: nowrap"></td>
                            </tr>
                 
                            <% i++; %>
                        <% } %>
                    <% } %>
                </table>
            </td>
        </tr>
    </table>
<% } %>
