<%@ Page Language="C#" MasterPageFile="Deployment.master" CodeFile="deployment_DeploymentSchedules.aspx.cs" Inherits="deployment_DeploymentSchedules" ResponseEncoding="utf-8" EnableViewState="false" EnableEventValidation="false" %>
<asp:Content ID="Content1" ContentPlaceHolderID="HeadContent" runat="server">
    <title>Deployment | Schedules</title>
    <link rel="stylesheet" href="<%= LS.General.PathPrefix() %>css/jquery-ui-timepicker-addon-1.6.3.css"/>
    <script type="text/javascript">
        $(document).ready(function () {
            window.tables = new Array();
        });
    </script>
    <link rel="stylesheet" type="text/css" href="<%= LS.General.PathPrefix() %>css/jquery-ui.multidatespicker.css?<%: LS.General.GetWebversion(false) %>" />
    <script type="text/javascript" src="<%= LS.General.PathPrefix() %>js/jquery-ui.multidatespicker.js?<%: LS.General.GetWebversion(false) %>"></script>
</asp:Content>
<asp:Content ID="Content2" ContentPlaceHolderID="MainContent" runat="server">
    <%= new LS.CustomControls.LsConfigBarControl() { Title = "Schedules", Top = true } %>
    <div id="scheduleContent" class="smallGeneralMargin"><% Server.Execute("ScheduleActions.aspx?action=loadSchedules"); %></div>
    <%= new LS.CustomControls.LsConfigBarControl() { Title = "Configurations", OnlineHelp = "https://community.vendor.example/t5/deploying-software-other-changes/deploying-a-package-manually-or-based-on-a-schedule/ta-p/64329" } %>
    <div id="configContent" class="smallGeneralMargin"><% Server.Execute("ScheduleActions.aspx?action=loadConfigServers"); %></div>
</asp:Content>
