<%@ Page Language="C#" AutoEventWireup="true" CodeFile="Unresolved.aspx.cs" Inherits="Widgets_Unresolved" ResponseEncoding="utf-8" EnableViewState="false" EnableEventValidation="false" %>
<%@ Import Namespace="System.Data" %>
<%@ Import Namespace="LS" %>

<script type="text/javascript">
    $(document).ready(function () {
        $(document).off('click', '#slawidgettbl<%= TabControlID %> label');
        $(document).on('click', '#slawidgettbl<%= TabControlID %> label', function () {
            $(this).parent().parent().find('input').trigger('click');
        });

        $('#WTitle<%= TabControlID %>').html("<%= HttpUtility.JavaScriptStringEncode(HttpUtility.HtmlEncode(title)) %> (<%= tickets.Rows.Count %>)");

        $(document).off('change', '#slawidgettbl<%= TabControlID %> input');
        $(document).on('change', '#slawidgettbl<%= TabControlID %> input', function () {
            if (!$('#slawidgettbl<%= TabControlID %> #resolved').prop('checked') && !$('#slawidgettbl<%= TabControlID %> #initial').prop('checked')) $(this).prop('checked', true);
        });
    });
        
</script>
<style type="text/css">
    #unresolvedtbl<%= TabControlID %> p
    {
        border-bottom: 1px solid #D3D3D3;
        border-color: light-dark(#D3D3D3, var(--global-dark-50));
        font-size: 13px;
        font-weight: bold;
        margin: 0;
        padding: 5px;
    }

    #unresolvedtbl<%= TabControlID %> 
    {
        width: 100%;
    }
    #unresolvedtbl<%= TabControlID %>  a > span:first-child
    {
        padding-top: 5px;
        padding-bottom: 10px;
        width: 140px;
    }
    #unresolvedtbl<%= TabControlID %>  tbody tr td:first-child img
    {
        margin-left: 3px;
    }
    #unresolvedtbl<%= TabControlID %>  a:hover
    {
        text-decoration: none;
        user-select: none;
    }
    #unresolvedtbl<%= TabControlID %>  tr:hover
    {
        background-color: light-dark(#f5f5f5, var(--global-dark-50));
    }
</style>
<form id="WidgetForm" runat="server" target="frmwidget">
    <div class="dragbox-content"  style="padding: 0;">

        <div class="editpanel" style="display: none">
            <table id="slawidgettbl<%= TabControlID %>">
                <tr>
                    <td><input type="checkbox" id="initial" name="initial" runat="server" /></td>
                    <td><label><%= Tr.Do("Show initial response needed", Tr.TranslationEncoding.Html) %></label></td>
                </tr>
                <tr>
                    <td><input type="checkbox" id="resolved" name="resolved" runat="server" /></td>
                    <td><label><%= Tr.Do("Show resolution needed", Tr.TranslationEncoding.Html) %></label></td>
                </tr>
            </table>
            <table border="0" cellspacing="2" cellpadding="2">
                <tr>
                    <td><label><%= Tr.Do("Height", Tr.TranslationEncoding.Html) %>:</label></td>
                    <td><input type="text" id="slawidgetheight" name="slawidgetheight" runat="server" class="number" style="width: 50px;" />&nbsp;px</td>
                </tr>
                <tr>
                    <td>&nbsp;</td>
                    <td>
                        <asp:Button ID="save" runat="server" CssClass="widgetssavebutton" />      
                    </td>
                </tr>
            </table>
        </div>

        <div style="float: left; overflow-y: auto; overflow-x: hidden; height: <%: slawidgetheight.Value %>px; width: 100%;">
            <table id="unresolvedtbl<%= TabControlID %>" style="width: 100%; margin-top:5px;">
                <tbody>
                    <% foreach (DataRow ticket in tickets.Rows)
                       { %>
                        <tr class="popup" rel="hdi||<%= ticket["ticketid"] %>" data-tid="<%= ticket["ticketid"] %>">
                            <td width="100%" style="border-bottom: 1px solid #D3D3D3; border-color: light-dark(#D3D3D3, var(--global-dark-50));">
                                <a href="<%= General.PathPrefix() %>helpdesk/ticket.aspx?tid=<%= ticket["ticketid"] %>" style="color: light-dark(var(--global-dark-100), var(--global-white-80));">
                                    <table>
                                        <tr>
                                            <td valign="top"><img style="margin-top: 1px;" src="<%= General.PathPrefix() %>images/layout.png" alt=""></td>
                                            <td>
                                                <b>#<%= ticket["ticketid"] %>: <%: ticket["subject"] %></b>
                                                <br/>
                                                    <%
                                                        TimeSpan remaining = (DateTime)ticket["slatime"] - (DateTime)ticket["datenow"];
                                                        int sign = remaining.Ticks < 0 ? -1 : 1;
                                                        string color = (remaining.Days * sign == 0 && remaining.Hours * sign == 0 && remaining.Minutes * sign < 31) || sign == -1
                                                            ? "light-dark(var(--global-red-100), var(--global-red-90))"
                                                            : "light-dark(var(--global-dark-100), var(--global-white-80))";
                                                        bool resolveCalc = bool.Parse(ticket["resolvecalc"].ToString());
                                                    %>
                                                <span title="<%= resolveCalc ? Tr.Do("Resolve time", Tr.TranslationEncoding.Html) : Tr.Do("Initial response time", Tr.TranslationEncoding.Html) %>" style="color: <%= color %>;"><img style="margin-right: 5px;" align="absbottom" alt="" src="<%= General.PathPrefix() %>images/<%= resolveCalc ? "alarm-clock-select-remain" : "clock_green" %>.png"/><b style="margin-right: 2px;"><%= (sign < 0 ? "- " : "") + (remaining.Days * sign) + " " + Tr.Do("days", Tr.TranslationEncoding.Html) + ", " + (remaining.Hours * sign) + " " + Tr.Do("hours", Tr.TranslationEncoding.Html) + ", " + (remaining.Minutes * sign) + " " + Tr.Do("minutes", Tr.TranslationEncoding.Html) %></b><b style="font-weight: normal; font-size: 10px;">(<%: ticket["slaname"] %>)</b></span>
                                            </td>
                                        </tr>
                                    </table>
                                </a>
                            </td>
                        </tr>
                    <% } %>
                </tbody>
            </table>
        </div>
    </div>
</form>
