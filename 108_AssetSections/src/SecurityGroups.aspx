<%@ Page Language="C#" AutoEventWireup="true" CodeFile="SecurityGroups.aspx.cs" Inherits="Asset_Aws_SecurityGroups" EnableViewState="false" %>
<% if (InstanceSecurityGroups.Count > 0)
   { %>
<tr>
    <td valign="top">
        <table width="100%" border="0" cellpadding="2" cellspacing="0">
            <thead>
                <tr class="sml">
                    <% if (hasAwsSecurityGroupPermissions)
                       { %>
                    <td valign="middle" class="tblcell"></td>
                    <td valign="middle" class="tblcell"></td>
                    <% } %>
                    <td valign="middle" class="tblcell">ID</td>
                    <td valign="middle" class="tblcell">Name</td>
                    <td valign="middle" class="tblcell">Last Changed</td>
                    <td valign="middle" class="tblcell" width="100%">&nbsp;</td>

                </tr>
            </thead>
            <% if (!Licence.HasAccessToFeatures())
               { %>
        </table>
        <table width="100%" border="0" cellpadding="2" cellspacing="0">
            <tr>
                <td>
                    <% Server.Execute(LS.General.PathPrefix() + "FeatureError.aspx?assetpage=1&feature=" + 19.ToString()); %>
                </td>
            </tr>
        </table>
        <table width="100%" border="0" cellpadding="2" cellspacing="0">
            <% }
               else
               {
                   int rowIndex = 0;
                   foreach (LS.Models.AWS.AwsInstanceSecurityGroup instanceGroup in InstanceSecurityGroups)
                   {
                       foreach (LS.Models.AWS.AwsSecurityGroup group in instanceGroup.AwsSecurityGroups)
                       { %>
            <tr class="<% if (group.AwsSecurityGroupPermissions.Count > 0) { %>collapsableRow <% } %><% if (rowIndex % 2 == 0) { %>ne<% } %>">
                <% if (hasAwsSecurityGroupPermissions)
                   { %>
                <td class="lef">
                    <% if (group.AwsSecurityGroupPermissions.Count > 0)
                       { %>
                    <img src="<%= LS.General.PathPrefix() %>images/expand.gif" alt="" width="9" height="9" class="toggleBtn" data-expanded="0" />
                    <% } %>
                </td>
                <% } %>
                <td width="20" align="center" class="stippel">
                    <img src="<%= LS.General.PathPrefix() %>images/Security.png" alt="" width="16" height="16" />
                </td>
                <td class="lef" style="white-space: nowrap">
                    <a href="<%= LS.General.PathPrefix() %>Report/report.aspx?det=web50getassetsbyawssecuritygroupid&title=All%20assets%20with%20security%20group <%: group.GroupId %>&@AWSSecurityGroupId=<%: group.AwsSecurityGroupId %>"><%: group.GroupId %></a>
                </td>
                <td class="lef" style="white-space: nowrap"><%: group.Name %></td>
                <td class="lef" style="white-space: nowrap"><%: group.LastChanged.ToString(LS.User.Current().DateFormat + " HH:mm:ss") %></td>
                <td class="lef" style="white-space: nowrap">&nbsp;</td>
            </tr>
            <% if (group.AwsSecurityGroupPermissions.Count > 0)
               { %>
            <tr style="display: none;">
                <% if (hasAwsSecurityGroupPermissions)
                   { %>
                <td></td>
                <td></td>
                <% } %>
                <td colspan="100" style="padding: 0">
                    <table width="100%" border="0" cellpadding="0" cellspacing="0">
                        <tr>
                            <td width="50%" valign="middle" class="compmenu" style="white-space: nowrap" colspan="100">
                                <img src="<%= LS.General.PathPrefix() %>images/awsSecurityGroupPermissions.png" alt="" width="16" height="16" hspace="1" align="absbottom" class="titleIcon" /><strong>Permissions</strong>
                                <% bool hasIpRanges = group.AwsSecurityGroupPermissions.Sum(x => x.AwsSecurityGroupPermissionIpRanges.Count()) > 0;
                                   if (Licence.HasAccessToFeatures() && hasIpRanges)
                                   { %>
                                <a data-expanded="0" class="toggleAllBtn showdetails" style="margin-left: 3px;">
                                    <img src="<%= LS.General.PathPrefix() %>images/expand.gif" alt="" width="9" height="9" />&nbsp;
                                                        <span>Show all</span>
                                </a>
                                <% } %>
                            </td>
                        </tr>
                        <tr>
                            <td valign="top">
                                <table width="100%" border="0" cellpadding="2" cellspacing="0">
                                    <thead>
                                        <tr class="sml">
                                            <% if (hasIpRanges)
                                               { %>
                                            <td valign="middle" class="tblcell"></td>
                                            <% } %>
                                            <td valign="middle" class="tblcell"></td>
                                            <td valign="middle" class="tblcell">FromPort</td>
                                            <td valign="middle" class="tblcell">ToPort</td>
                                            <td valign="middle" class="tblcell">IP Protocol</td>
                                            <td valign="middle" class="tblcell">Last Changed</td>
                                            <td valign="middle" class="tblcell" width="100%">&nbsp;</td>
                                        </tr>
                                    </thead>
                                    <% if (!Licence.HasAccessToFeatures())
                                       { %>
                                </table>
                                <table width="100%" border="0" cellpadding="2" cellspacing="0">
                                    <tr>
                                        <td>
                                            <% Server.Execute(LS.General.PathPrefix() + "FeatureError.aspx?assetpage=1&feature=" + 19.ToString()); %>
                                        </td>
                                    </tr>
                                </table>
                                <table width="100%" border="0" cellpadding="2" cellspacing="0">
                                    <% }
                                       else
                                       {
                                           int permissionIndex = 0;
                                           foreach (LS.Models.AWS.AwsSecurityGroupPermission permission in group.AwsSecurityGroupPermissions)
                                           { %>
                                    <tr class="<% if (permission.AwsSecurityGroupPermissionIpRanges.Count > 0) { %>collapsableRow <% } %><% if (permissionIndex % 2 == 0) { %>ne<% } %>">
                                        <% if (hasIpRanges)
                                           { %>
                                        <td class="lef">
                                            <% if (permission.AwsSecurityGroupPermissionIpRanges.Count > 0)
                                               { %>
                                            <img src="<%= LS.General.PathPrefix() %>images/expand.gif" alt="" width="9" height="9" class="toggleBtn" data-expanded="0" />
                                            <% } %>
                                        </td>
                                        <% } %>
                                        <td class="lef">
                                            <img src="<%= LS.General.PathPrefix() %>images/shield.png" alt="" width="16" height="16" /></td>
                                        <td class="lef" style="white-space: nowrap"><%: permission.FromPort %></td>
                                        <td class="lef" style="white-space: nowrap"><%: permission.ToPort %></td>
                                        <td class="lef" style="white-space: nowrap"><%: permission.IpProtocol %></td>
                                        <td class="lef" style="white-space: nowrap"><%: permission.LastChanged.ToString(LS.User.Current().DateFormat + " HH:mm:ss") %></td>
                                        <td valign="middle" class="lef" width="100%">&nbsp;</td>
                                    </tr>
                                    <% if (permission.AwsSecurityGroupPermissionIpRanges.Count > 0)
                                       { %>
                                    <tr style="display: none;">
                                        <td></td>
                                        <td></td>
                                        <td colspan="100" style="padding: 0">
                                            <table width="100%" style="border-spacing: 0">
                                                <tr>
                                                    <td width="50%" valign="middle" class="compmenu" style="white-space: nowrap" colspan="100">
                                                        <img src="<%= LS.General.PathPrefix() %>images/ips.png" alt="" width="16" height="16" hspace="1" align="absbottom" class="titleIcon" />
                                                        <strong>Ip Ranges</strong>
                                                    </td>
                                                </tr>
                                                <tr class="sml">
                                                    <td valign="middle" class="tblcell">&nbsp;</td>
                                                    <td valign="middle" class="tblcell" style="white-space: nowrap">CIDR IP</td>
                                                    <td valign="middle" class="tblcell" style="white-space: nowrap">Description</td>
                                                    <td valign="middle" class="tblcell" style="white-space: nowrap">Last Changed</td>
                                                    <td valign="middle" class="tblcell" width="100%">&nbsp;</td>
                                                </tr>
                                                <% int rangeIndex = 0;
                                                   foreach (LS.Models.AWS.AwsSecurityGroupPermissionIpRange ipRange in permission.AwsSecurityGroupPermissionIpRanges)
                                                   { %>
                                                <tr class="<% if (rangeIndex % 2 == 0) { %>ne<% } %>">
                                                    <td class="lef">
                                                        <img src="<%= LS.General.PathPrefix() %>images/ip.png" alt="" width="16" height="16" />
                                                    </td>
                                                    <td class="lef" style="white-space: nowrap"><%: ipRange.CidrIp %></td>
                                                    <td class="lef" style="white-space: nowrap"><%: ipRange.Decription %></td>
                                                    <td class="lef" style="white-space: nowrap"><%: ipRange.LastChanged.ToString(LS.User.Current().DateFormat + " HH:mm:ss") %></td>
                                                    <td valign="middle" class="lef" width="100%">&nbsp;</td>
                                                </tr>
                                                <%     rangeIndex++;
                                                   } %>
                                            </table>
                                        </td>
                                    </tr>
                                    <% }
                                               permissionIndex++;
                                           } %>
                                </table>
                            </td>
                        </tr>
                        <% } %>
                    </table>
                </td>
            </tr>
            <% }
                           rowIndex++;
                       }
                   }
               } %>
        </table>
    </td>
</tr>
<% }
   else
   { %>
          <tr>
                <td>
                    <br />
                    &nbsp;No information found<br />
                    <br />
                </td>
            </tr>
<% } %>
