<%@ Page Language="C#" Inherits="configuration_AutoUpdate_AutoUpdateHistory" %>
<%@ Import Namespace="System.Linq" %>
<%-- The update history, one row a version (newest first) that opens onto its steps; the settings page's script filters
     the versions (#versionFilter) and each version's steps by server, description and status. --%>
<% if (ViewModel.Entries.Count == 0) { %>
<span id="noAutoUpdateHistory">No updates yet.</span>
<% } else { %>
<table id="autoUpdateHistoryTable">
    <thead><tr><th>Version<br /><input type="text" id="versionFilter" /></th><th>Last change</th></tr></thead>
    <tbody>
        <% foreach (var version in ViewModel.Entries.GroupBy(entry => entry.Version)) {
               string id = System.Text.RegularExpressions.Regex.Replace(version.Key ?? "", "[^A-Za-z0-9_-]", "_"); %>
        <tr data-historyversion="<%= System.Web.HttpUtility.HtmlAttributeEncode(version.Key) %>">
            <td>
                <div class="historyVersionExpander"><img src="<%= LS.General.PathPrefix() %>images/expand.gif" />&nbsp;<span><%= System.Web.HttpUtility.HtmlEncode(version.Key) %></span></div>
                <table class="historyVersionDetails" data-version="<%= id %>" style="display: none;">
                    <thead>
                        <tr>
                            <th>Server<br />
                                <select class="historyDetailsServer" id="historyDetailsServer_<%= id %>">
                                    <option value="">All</option>
                                    <% foreach (string server in version.Select(entry => entry.Server).Distinct()) { %><option value="<%= System.Web.HttpUtility.HtmlAttributeEncode(server) %>"><%= System.Web.HttpUtility.HtmlEncode(server) %></option><% } %>
                                </select></th>
                            <th>Description<br /><input type="text" class="historyDetailsDescription" /></th>
                            <th>Status<br />
                                <select class="historyDetailsStatus" id="historyDetailsStatus_<%= id %>">
                                    <option value="">All</option>
                                    <% foreach (var status in Statuses) { %><option value="<%= System.Web.HttpUtility.HtmlAttributeEncode(status.Name) %>"><%= System.Web.HttpUtility.HtmlEncode(status.Name) %></option><% } %>
                                </select></th>
                            <th>Date</th>
                        </tr>
                    </thead>
                    <tbody>
                        <% foreach (var entry in version) {
                               var status = Statuses.FirstOrDefault(s => s.Id == entry.Status); %>
                        <tr>
                            <td class="autoUpdateServer"><%= System.Web.HttpUtility.HtmlEncode(entry.Server) %></td>
                            <td class="autoUpdateDescription" title="<%= System.Web.HttpUtility.HtmlAttributeEncode(entry.Description) %>"><%= System.Web.HttpUtility.HtmlEncode(entry.Description) %></td>
                            <td class="autoUpdateStatus" style="color: <%= status == null ? "" : System.Web.HttpUtility.HtmlAttributeEncode(status.Color) %>;"><%= System.Web.HttpUtility.HtmlEncode(status == null ? entry.Status : status.Name) %></td>
                            <td><%= entry.Date.ToString(LS.User.Current().DateTimeFormat) %></td>
                        </tr>
                        <% } %>
                    </tbody>
                </table>
            </td>
            <td class="historyTabletoTopTd"><span><%= version.Max(entry => entry.Date).ToString(LS.User.Current().DateTimeFormat) %></span></td>
        </tr>
        <% } %>
    </tbody>
</table>
<% } %>
