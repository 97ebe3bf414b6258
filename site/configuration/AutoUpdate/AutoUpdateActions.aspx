<%@ Page Language="C#" Inherits="configuration_AutoUpdate_AutoUpdateActions" %>
<%-- The form of the maintenance-period dialog (action=changemaintenanceperiod); the dialog posts it back here. --%>
<form id="frmAutoUpdateMaintenancePeriod">
    <table>
        <tr>
            <td style="vertical-align: top;">Days:</td>
            <td>
                <% foreach (System.DayOfWeek day in Days) { %>
                <input type="checkbox" name="days" id="maintenanceday<%= (int)day %>" value="<%= (int)day %>" <%= AutoUpdateConfig.MaintenanceDays.Contains(day) ? "checked=\"checked\"" : "" %> />
                <label for="maintenanceday<%= (int)day %>"><%= day %></label><br />
                <% } %>
            </td>
        </tr>
        <tr>
            <td>Hours:</td>
            <td>
                <select name="starthour" id="starthour">
                    <% for (int hour = 0; hour < 24; hour++) { %><option value="<%= hour %>" <%= hour == AutoUpdateConfig.MaintenanceStartHour ? "selected=\"selected\"" : "" %>><%= hour.ToString("00") %>:00</option><% } %>
                </select>
                to
                <select name="endhour" id="endhour">
                    <% for (int hour = 0; hour < 24; hour++) { %><option value="<%= hour %>" <%= hour == AutoUpdateConfig.MaintenanceEndHour ? "selected=\"selected\"" : "" %>><%= hour.ToString("00") %>:00</option><% } %>
                </select>
            </td>
        </tr>
    </table>
</form>
