<%@ Page Language="C#" AutoEventWireup="true" CodeFile="scanstatus.aspx.cs" Inherits="Widgets_scanstatus" ResponseEncoding="utf-8" EnableViewState="false" EnableEventValidation="false" %>
<%@ Import Namespace="System.Data" %>
<%@ Import Namespace="LS" %>
<%
    Response.CacheControl = "no-cache";
    Response.AddHeader("Pragma", "no-cache");
    Response.Expires = -1;
%>
<div class="dragbox-content">
    <div style="display: inline-block; vertical-align: top;">
    <table border="0" cellpadding="1" cellspacing="0" style="margin-right: 10px; margin-bottom: 5px;">
        <tr>
            <td class="lijntje">&nbsp;
                
            </td>
            <td class="lijntje">
                <strong>Server</strong>
            </td>
            <td align="right" class="lijntje">
                <img src="<%= General.PathPrefix() %>images/comp.gif" alt="" width="16" height="16" hspace="4" />
            </td>
            <td align="right" class="lijntje">
                <img src="<%= General.PathPrefix() %>images/network16.png" alt="" width="16" height="16" hspace="4" />
            </td>
        </tr>
        <%
            bool anyServerDown = false;
            foreach (DataRow server in DsScanqueue.Rows)
            {
                Serverdown = General.ServiceDown(server["servername"].ToString());
                if (Serverdown)
                {
                    anyServerDown = true;
                }
        %>
        <tr>
            <td width="18" align="center">
                <% if (Serverdown)
                   { %>
                <img src="<%= General.PathPrefix() %>images/nok.png" width="10" height="10" />
                <% }
                   else if (server["cpuInprocess"].ToString() != "0" || server["IPInprocess"].ToString() != "0")
                   { %>
                <img src="<%= General.PathPrefix() %>images/scanning.gif" alt="" width="16" height="11" align="absbottom" class="scanimage"/>
                <% }
                   else
                   { %><img src="<%= General.PathPrefix() %>images/idle.png" alt="" width="16" height="11" align="absbottom" class="scanimage"/>
                <% } %>
            </td>
            <td>
                <%: server["servername"].ToString() %>&nbsp;
            </td>
            <% if (Serverdown)
               { %><td class="lef2" colspan="2">
                  <span class="rred">Unavailable</span>
              </td>
            <% }
               else
               { %>
            <td class="lef2">
                &nbsp;<%: server["cpuInprocess"].ToString() %>
                <span class="lgr">(<%: server["cpuinqueue"].ToString() %>)</span>&nbsp;
            </td>
            <td class="lef2">
                &nbsp;<%: server["IPInprocess"].ToString() %>
                <span class="lgr">(<%: server["IPInqueue"].ToString() %>)</span>&nbsp;
            </td>
            <% } %>
        </tr>
        <% } %>
        <% if (Used != 0)
           { %>
        </table>
        </div>
        <div style="padding-left: 5px; margin-bottom: 5px;display: inline-block">
            <p style="margin: 0px;"><b>Database size:</b></p>
            <% if (Totalsize > 0)
               { %>
            <table border="0" cellpadding="1" cellspacing="0" style="margin-left: 5px;">
                <tr>
                    <td width="18" align="center">
                        <img src="<%= General.PathPrefix() %>images/database_SQL.png" width="16" height="16" />
                    </td>
                    <td colspan="5">
                        <table width="140" cellspacing="0" cellpadding="0" border="0">
                            <tbody>
                                <tr>
                                    <td style="border-top: solid 1px #b2b2b2; border-bottom: solid 1px #8c8c8c; border-left: solid 1px #b2b2b2;
                                        border-right: solid 1px #b2b2b2;">
                                        <img height="9" width="<%: Barsize %>" src="<%= General.PathPrefix() %>images/<%= Barcolor %>.png">
                                    </td>
                                </tr>
                            </tbody>
                        </table>
                    </td>
                </tr>
                <tr>
                    <td align="center">&nbsp;
                
                    </td>
                    <td colspan="5">
                        <%: Free %>
                        MB free of
                        <%: Totalsize %>
                        MB
                    </td>
                </tr>
            </table>
            <% }
               else
               { %><%: Used %>MB  
               <% } %>
        </div>
        <% }
           else
           { %>
            </table>
        <% } %>
    <div>
        <% if (LS.User.Current().IsInRole(LS.Enums.Permission.Configuration))
           {
               if (license.Status != LicenseStatus.Valid)
               { %>
                <span class="rred">Free version: </span>
                <img src="<%= General.PathPrefix() %>images/hand.png" align="absbottom" />
                <a href="https://www.vendor.example/pricing" target="_blank">Upgrade now</a>   
            <% }
               else if (license.Validto <= DateTime.Now.AddDays(7))
               { %>
                    <br />
                    <%= license.DisplayName %>
                    Version.<br />
                    License expires:
                    <% if (license.Validto <= DateTime.Now.AddDays(7))
                       { %>
                        <span class="rred">
                            <%= license.Validto.ToString(LS.User.Current().DateFormat) %>
                        </span><br />
                        <% if (license.Validto.AddDays(10) < DateTime.Now)
                           { %>
                            <span class="rred"><b>License disabled<br /></b></span>
                        <% }
                           else
                           { %>
                            Working till:
                            <%= license.Validto.AddDays(10).ToString(LS.User.Current().DateFormat) %>
                        <% }
                       }
                       else
                       { %><%= license.Validto.ToString(LS.User.Current().DateFormat) %>
                    <% }
               }
           } %>
        <% if (ShowSizeWarning)
           { %><br /><br />
        <em><strong><span style="color:#F00">Your database has nearly reached your database server's built-in size limit.</span></strong> SQL LocalDB and SQL Express databases are limited in size by Microsoft.<br />
            Information on resolving this issue can be found in <a href="https://community.vendor.example/t5/troubleshooting-your/clearing-tables-to-free-up-space-and-improve-performance/ta-p/64359" target="_blank">this knowledge base article</a>.</em>
        <% } %>
        <% if (AssetRecommedation)
           { %><br /><br />
        <em>Your database has over 1,000 assets. We recommend moving your database to the free SQL Server Express for better performance.
            Migration steps can be found in <a href="https://community.vendor.example/t5/maintenance/move-your-database-from-sql-compact-to-sql-server/ta-p/64307" target="_blank">this knowledge base article</a>.</em>
        <% } %>
        <% if (anyServerDown)
           { %><br /><br />
        <div><em>Not sure why your server is unavailable? Check out <a href="https://community.vendor.example/t5/troubleshooting-your/scanserver-down-unavailable-or-scanning-server-not-listed-in-web-console/ta-p/64405" target="_blank">this knowledge base article</a>.</em></div>
        <% } %>
    </div>
    <%= AutoRefresh(10) %>
</div>
