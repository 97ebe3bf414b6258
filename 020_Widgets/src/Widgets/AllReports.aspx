<%@ Page Language="C#" AutoEventWireup="true" CodeFile="AllReports.aspx.cs" Inherits="Widgets_AllReports"
    EnableViewState="false" ContentType="text/html" ResponseEncoding="utf-8" EnableEventValidation="false" %>
<%
    Response.CacheControl = "no-cache";
    Response.AddHeader("Pragma", "no-cache");
    Response.Expires = -1;
%>
<script type="text/javascript">

    $(document).ready(function() {
  
    $(document).off('keyup', '#searchReport<%=TabControlID %>');
        $(document).on('keyup', '#searchReport<%=TabControlID %>', function (e) {
              var code = e.keyCode || e.which; 
              if (code  == 13) {
                  e.stopPropagation();
                  e.preventDefault();
                  e.cancelBubble = true;
                  return false;
           
              }
            clearTimeout(window.timeout);
            window.timeout = setTimeout(function () { getReports(<%=TabControlID %>); }, 500);
        
        });
         if(/chrome/.test(navigator.userAgent.toLowerCase())) $('#widgetReports<%=TabControlID%> a').css('display', 'inline-block');
    });
    
    function getReports(id) {
        var search = $('#searchReport' + id).val();
        
        if(search == '') $("#widgetReports" + id + " tbody tr").show();
        else {
            $("#widgetReports" + id + " tbody tr").hide();
            $("#widgetReports" + id + " tbody tr td:nth-child(2):Contains('" + search + "')").parent().show();
        }
    }
    
    jQuery.expr[':'].Contains = function (a, i, m) {
        return (a.textContent || a.innerText || "").toUpperCase().indexOf(m[3].toUpperCase()) >= 0;
    };
    
   
</script>

<div class="dragbox-content">
    <form id="WidgetForm" runat="server" target="frmwidget" submitdisabledcontrols="true">
        <div class="editpanel" style="display: none;padding:4px;">
            <table width="100%" style="margin-left: -3px;">
                <tr>
                    <td style="width: 50px;"><label for="allReportsHeight">Height:</label></td>
                    <td style="width: 30px;"><input class="number" type="text" style="width: 30px;" name="allReportsHeight" id="allReportsHeight" value="<%=HttpUtility.HtmlEncode(height)%>"/></td>
                    <td>(auto/px)</td>
                </tr>
            </table>
            <table width="100%" style="margin-left: -3px;">
                <tr>
                    <td>
                        <label style="margin-top: 1px;"><input type="checkbox" name="allReportsNoEmpty" id="allReportsNoEmpty" <% if (empty){%> checked="checked" <% } %>/>&nbsp;Display empty reports</label>
                    </td>
                </tr>
            </table>
            <br/>
            <asp:Button ID="save" runat="server" CssClass="widgetssavebutton" />
        </div>
    </form>
    <table width=100%>
        <tr>
            <td style="width: 50px;"><label for="searchReport">Search:</label></td>
            <td><input type="text" class="searchReportWidget" id="searchReport<%=TabControlID %>" rel="<%=TabControlID %>" style="width: 80%;"/></td>
        </tr>
    </table>
    <div style="overflow-y: scroll; height: <%=HttpUtility.HtmlEncode(height) %>px;">
        <table  class="widget2table" id="widgetReports<%=TabControlID %>" style="width: 100%;" border="0" cellpadding="0" cellspacing="0">
            <tbody>
            <% foreach (System.Data.DataRow row in reports.Rows){ %>
                 <tr>
                    <td width="15" align="left" ><img src="<%=LS.General.PathPrefix() %>images/report_edit.png" width="10" height="10" hspace="2" /></td>
                    <td align="left" class="allreportstd" style="text-overflow: ellipsis; overflow: hidden;"><a title="<%=HttpUtility.HtmlEncode(row["reporttitle"].ToString())%>" style="text-overflow: '...'; white-space: nowrap;" href="<%=LS.General.PathPrefix() + "Report/report.aspx?det=" + HttpUtility.UrlEncode(row["Reportquery"].ToString()) + "&amp;title=" + HttpUtility.UrlEncode(row["reporttitle"].ToString())%>"><%=HttpUtility.HtmlEncode(row["reporttitle"])%></a></td>
                   </tr>
               <% } %>
            </tbody>
        </table>
    </div>
    <% if (LS.User.Current().IsInRole(LS.Enums.Permission.report_builder)) { %><div style="float:right; margin-top: 3px;"><a href="<%=LS.General.PathPrefix() %>Report/report.aspx?det=all" class="sml">config</a></div><% } %>
</div>
