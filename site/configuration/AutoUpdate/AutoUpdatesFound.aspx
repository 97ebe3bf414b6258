<%@ Page Language="C#" Inherits="configuration_AutoUpdate_AutoUpdatesFound" %>
<%-- The versions found to install, newest first: the settings page's "Install updates" names the first row's version. --%>
<% if (Updates.Count == 0) { %>
<span id="noAutoUpdatesFound">No updates found.</span>
<% } else { %>
<table id="autoUpdatesFoundTable">
    <thead><tr><th>Version</th><th>Released</th><th>Description</th></tr></thead>
    <tbody>
        <% foreach (var update in Updates) { %>
        <tr>
            <td class="autoUpdateLsVersion"><%= System.Web.HttpUtility.HtmlEncode(update.Version) %></td>
            <td><%= update.ReleaseDate.HasValue ? System.Web.HttpUtility.HtmlEncode(update.ReleaseDate.Value.ToString(LS.User.Current().DateFormat)) : "" %></td>
            <td><%= System.Web.HttpUtility.HtmlEncode(update.Description) %></td>
        </tr>
        <% } %>
    </tbody>
</table>
<% } %>
