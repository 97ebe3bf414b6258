<%@ Page Language="C#" AutoEventWireup="true" CodeFile="DashBoard.aspx.cs" Inherits="DashBoard"
    EnableViewState="false" ContentType="text/html" ResponseEncoding="utf-8" EnableEventValidation="false" %>
<%
    Response.CacheControl = "no-cache";
    Response.AddHeader("Pragma", "no-cache");
    Response.Expires = -1;
    LS.User.Current().CheckRoleRedirect(LS.Enums.Permission.general_LsOnline);
%>
<div class="dragbox-content">
    <div class="editpanel" style="display: none">
        <form>
        </form>
        <form id="WidgetForm" runat="server" target="frmwidget">
        Page:
        <asp:DropDownList ID="SelectPage" runat="server" DataTextField="pagename" DataValueField="pageid">
        </asp:DropDownList>
        <br />
        <br class="clear" />
        <asp:Button ID="save" runat="server" CssClass="widgetssavebutton" EnableViewState="false" />
        </form>
    </div>
    <table border="0" cellpadding="0" cellspacing="0" width="100%">
        <%
        bool bRecordSetOpen;
        int i = -1;
        string MyOldPriority = "0";
        string strError = "";
        int Total = 0;
        foreach (System.Data.DataRow row in dsreports.Rows)
        {
            if (MyOldPriority != row["priority"].ToString())
            {
                MyOldPriority = row["priority"].ToString();
        %>
        <tr>
            <td colspan="6">
                <table border="0" cellspacing="0" cellpadding="0" width="100%">
                    <% if (i != -1){%>
                    <tr>
                        <td>
                            <img src="<%=LS.General.PathPrefix() %>images/space.gif" width="5" height="14" />
                        </td>
                    </tr>
                    <% } %>
                    <tr class="lef">
                        <td>
                            <table width="100%" border="0" cellpadding="1" cellspacing="0">
                                <tr>
                                    <td>
                                        <table width="100%" border="0" cellspacing="0" cellpadding="0">
                                            <tr>
                                                <td class="lijntje">
                                                    <span class="grr">
                                                        <% switch (Convert.ToInt32(row["priority"])){
                                                            case 1:
                                                                Response.Write("High priority");
                                                                break;
                                                            case 2:
                                                                Response.Write("Important");
                                                                break;
                                                            case 3:
                                                                Response.Write("Informational");
                                                                break;
                                                        } %>
                                                    </span>
                                                </td>
                                            </tr>
                                        </table>
                                    </td>
                                </tr>
                            </table>
                        </td>
                    </tr>
                </table>
            </td>
        </tr>
        <%
            }

            %>
        <tr id="rep_<%=HttpUtility.HtmlEncode(row["HomepageQuery"].ToString()) %>">
            <%
                Total = 0;
                bRecordSetOpen = false;
                strError = "";
                try
                {
                    Total = (int)row["Total"];
                    if (Total == -1)
                    {
                        throw new Exception("Error while opening report");
                    }
                    if (strError != "")
                    {
                        bRecordSetOpen = true;
                    }
                }
                catch 
                {
                    bRecordSetOpen = true;
                }
                if (!bRecordSetOpen){
                    if ((bool)row["showcolor"]){
                        if (Total == 0){
            %>
            <td width="10">
                <img src="<%=LS.General.PathPrefix() %>images/ok.png" width="10" height="10" hspace="4" align="absbottom" />
            </td>
            <td>
                <a class="disabled" href="<%=LS.General.PathPrefix() %>Report/report.aspx?det=<%=HttpUtility.UrlEncode(row["HomepageQuery"].ToString()) + "&amp;title=" + HttpUtility.UrlEncode(row["HomepageTitle"].ToString()) %>">
                    <%=HttpUtility.HtmlEncode(row["HomepageTitle"])%>
                </a><span class="lg">(0)</span>
            </td>
            <% } else {
            %>
            <td width="10">
                <img src="<%=LS.General.PathPrefix() %>images/nok.png" width="10" height="10" hspace="4"
                    align="absbottom" />
            </td>
            <td>
                <a href="<%=LS.General.PathPrefix() %>Report/report.aspx?det=<%=HttpUtility.UrlEncode(row["HomepageQuery"].ToString()) + "&amp;title=" + HttpUtility.UrlEncode(row["HomepageTitle"].ToString()) %>"
                    class="errorr">
                    <%=HttpUtility.HtmlEncode(row["HomepageTitle"])%></a> <span class="lg">(<%=Total%>)</span>
            </td>
            <% }
                    } else {
            %>
            <td width="10">
                <img src="<%=LS.General.PathPrefix() %>images/button.gif" width="10" height="10" align="absbottom"
                    hspace="4" />
            </td>
            <td>
                <% if (Total == 0){ %>
                <a class="disabled" href="<%=LS.General.PathPrefix() %>Report/report.aspx?det=<%=HttpUtility.UrlEncode(row["HomepageQuery"].ToString()) +"&amp;title=" + HttpUtility.UrlEncode(row["HomepageTitle"].ToString()) %>">
                    <%=HttpUtility.HtmlEncode(row["HomepageTitle"])%></a> <span class="lg">(<%=Total%>)</span>
                <% } else { %>
                <a href="<%=LS.General.PathPrefix() %>Report/report.aspx?det=<%=HttpUtility.UrlEncode(row["HomepageQuery"].ToString()) + "&amp;title=" + HttpUtility.UrlEncode(row["HomepageTitle"].ToString())%>">
                    <%=HttpUtility.HtmlEncode(row["HomepageTitle"])%></a> <span class="lg">(<%=Total%>)</span>
                <% } %>
            </td>
            <% }
                } else { %>
            <td width="10">
                <img src="<%=LS.General.PathPrefix() %>images/nok.png" width="10" height="10" align="absbottom"
                    hspace="4" />
            </td>
            <td>
                <a class="errorr disabled" href="<%=LS.General.PathPrefix() %>Report/report.aspx?det=<%=HttpUtility.UrlEncode(row["HomepageQuery"].ToString()) + "&amp;title=" + HttpUtility.UrlEncode(row["HomepageTitle"].ToString())%>">
                    ##ERROR: Cannot open report
                    <%=HttpUtility.HtmlEncode(row["Homepagetitle"])%></a> <span class="lg"></span>
            </td>
            <% } %>
        </tr>
        <% } %>
    </table>
    <% if (LS.User.Current().IsInRole(LS.Enums.Permission.edit_report)){ %><div style="float: right">
          <a href="<%=LS.General.PathPrefix() %>configuration/Reports/" class="sml">config</a></div>
    <% } %>
</div>
<style type="text/css">
    a.errorr
    {
        color: light-dark(var(--global-red-100), var(--global-red-90));
    }
    a.errorr:hover
    {
        color: light-dark(var(--global-red-100), #ff4444);
    }
</style>
<script type="text/javascript">
    $('#WTitle<%=TabControlID %>', window.top.document).text(" Alert Report: <%=HttpUtility.HtmlEncode(SelectPage.SelectedItem.ToString()) %>");
</script>
<% if (AlertReportRefresh != -1){ %><%=AutoRefresh(AlertReportRefresh*60) %>
<% } %>
